/*
 * Builds a SQL Server Compact (.sdf) archive file from a SQL Server source database, and estimates
 * how large such an archive would be. Create opens a server connection and hands it to Archive.
 * Archive deletes any existing file, reads table metadata and validates it, then creates the .sdf.
 * For each table it creates the table, inserts default rows and copies source rows. It then runs
 * post-copy cleanup and adds primary and foreign keys once the data is in. Which rows are copied
 * depends on a predicate container chosen by the constructor. The private steps share _tables,
 * _predicates and _validator, so they depend on the order Archive calls them in.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using Solletra.DateTimeManagement;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.MdfMetas;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

#endregion

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
    public abstract class ArchiveDbCreator
    {
        /// <summary>
        /// Table metadata read from the source in the GetSchema stage; it stays null until Archive
        /// reaches that stage, and every later stage iterates it in the same order.
        /// </summary>
        private List<MdfDbTable> _tables;

        /// <summary>
        /// Set once by a constructor and handed to the table objects to build filtered copy
        /// queries, cleanup commands and row-estimate queries.
        /// </summary>
        private PredicateContainer _predicates;

        /// <summary>
        /// Assigned at the start of Archive and used only by ValidateTables.
        /// </summary>
        private ArchiveTableValidation _validator;

        /// <summary>
        /// Supplied by the subclass; Create passes it to ArchiveTableValidation to build the
        /// validator used on the source tables.
        /// </summary>
        protected abstract Type TableType { get; }

        /// <summary>
        /// The connection string and every ID collection are checked with SnAssert first. The
        /// collections then feed IncuCyteDbPredicateContainer, which decides which rows filtered
        /// tables copy and which rows the size estimate counts.
        /// </summary>
        protected ArchiveDbCreator(string aSourceConnectionString,
                                 IEnumerable<int> customPlotGroupIDs,
                                 IEnumerable<int> vesselTypeIDs,
                                 IEnumerable<int> layoutIDs,
                                 IEnumerable<int> metricIDs,
                                 IEnumerable<int> aVesselIDs,
                                 IEnumerable<int> scanOpticsConfigIDs,
                                 IEnumerable<int> vesselDocumentationIDs,
                                 IEnumerable<int> scanPatternIDs,
                                 IEnumerable<int> plateMapInfoIDs,
                                 IEnumerable<int> jobIDs,
                                 IEnumerable<DateTime> scanDateTimes)
        {
            SnAssert.NotNullOrEmpty(aSourceConnectionString);
            SnAssert.NotNull(
                             customPlotGroupIDs,
                             vesselTypeIDs,
                             layoutIDs,
                             metricIDs,
                             aVesselIDs,
                             scanOpticsConfigIDs,
                             vesselDocumentationIDs,
                             scanPatternIDs,
                             plateMapInfoIDs,
                             jobIDs,
                             scanDateTimes);

            SnAssert.IsUnique(
                              customPlotGroupIDs,
                              vesselTypeIDs,
                              layoutIDs,
                              metricIDs,
                              aVesselIDs,
                              scanOpticsConfigIDs,
                              vesselDocumentationIDs,
                              scanPatternIDs,
                              plateMapInfoIDs,
                              jobIDs,
                              scanDateTimes);

            SourceConnectionString = aSourceConnectionString;
            _predicates = new IncuCyteDbPredicateContainer(
                                                           customPlotGroupIDs,
                                                           vesselTypeIDs,
                                                           layoutIDs,
                                                           metricIDs,
                                                           aVesselIDs,
                                                           scanOpticsConfigIDs,
                                                           vesselDocumentationIDs,
                                                           scanPatternIDs,
                                                           plateMapInfoIDs,
                                                           jobIDs,
                                                           scanDateTimes);
        }

        /// <summary>
        /// Same checks as the other constructor, but rows are selected by archive job IDs through
        /// ArchiveJobDbPredicateContainer.
        /// </summary>
        protected ArchiveDbCreator(string aSourceConnectionString,
                                       IEnumerable<int> archiveJobIDs
                                       )
        {
            SnAssert.NotNullOrEmpty(aSourceConnectionString);
            SnAssert.NotNull(archiveJobIDs);

            SnAssert.IsUnique(archiveJobIDs);

            SourceConnectionString = aSourceConnectionString;
            _predicates = new Domain.Archiving.Jobs.Processing.ArchiveJobDBs.ArchiveJobDbPredicateContainer(archiveJobIDs);
        }

        public string SourceConnectionString { get; private set; }
        /// <summary>
        /// The server connection is not opened here; each stage opens and closes it. The using
        /// block disposes it after Archive returns or throws.
        /// </summary>
        public void Create(string sdfPath, string sdfPwd, bool isDemo)
        {
            using (SqlConnection connection = new SqlConnection(SourceConnectionString))
            {
                Archive(sdfPath, sdfPwd, connection, new ArchiveTableValidation(TableType), isDemo);
            }
        }

        protected void Archive(string sdfPath, string sdfPwd, SqlConnection serverConn, ArchiveTableValidation validator, bool isDemo)
        {
            // Stored in a field because ValidateTables reads it rather than taking a parameter.
            _validator = validator;

            // The target directory is created if missing. A leftover file is removed, because
            // SqlCeEngine.CreateDatabase cannot create over an existing file.
            FileInfo info = new FileInfo(sdfPath);
            DirectoryInfo dirInfo = info.Directory;
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }
            if (info.Exists)
            {
                try
                {
                    // Clearing the attributes first lets a read-only file be deleted.
                    info.Attributes = FileAttributes.Normal;
                    info.Delete();
                }
                catch (Exception aEx)
                {
                    throw new IncuCyteDbArchiveSdfException(aEx, "Failed to cleanup unexpectedly existing DB about to be created ({0}).", sdfPath);
                }
            }

            // Holds the name of the last stage started, so the wrapped exception reports where the
            // archive stopped.
            string stage = "";
            string connectString = IcConnectionString.SqlCe.IncuCyteDB(sdfPath, sdfPwd);
            try
            {
                using (SqlCeConnection clientConn = new SqlCeConnection(connectString))
                {
                    // ElapsedSinceLastCheck measures from the previous check, so each duration
                    // covers only its own stage; ApplySchemaDuration covers both key steps
                    // together.
                    SnStopwatch timer = new SnStopwatch();

                    stage = "GetSchema";
                    _tables = GetTables(serverConn);
                    GetSchemaDuration = timer.ElapsedSinceLastCheck;

                    stage = "ValidateTables";
                    ValidateTables();
                    ValidateTablesDuration = timer.ElapsedSinceLastCheck;

                    stage = "CreateSDF";
                    // The file must exist before CopyData can create tables in it through
                    // clientConn.
                    CreateSdf(connectString);
                    CreateSdfDuration = timer.ElapsedSinceLastCheck;

                    stage = "CopyData";
                    CopyData(serverConn, clientConn, isDemo);
                    CopyDataDuration = timer.ElapsedSinceLastCheck;

                    stage = "PostCopyCleanup";
                    // Cleanup runs only after every table is copied, so its commands see the full
                    // copied data.
                    PostCopyCleanupTables(clientConn);
                    PostCopyCleanupDuration = timer.ElapsedSinceLastCheck;
                    
                    // Keys are added only after all rows are loaded, so tables can be filled one
                    // by one without ordering rules between them. Primary keys come first because
                    // a foreign key must reference a key on the referenced table.
                    stage = "Apply Keys: CreatePrimaryKeys";
                    CreatePrimaryKeys(clientConn);
                    stage = "Apply Keys: CreateForeignKeys";
                    CreateForeignKeys(clientConn);
                    ApplySchemaDuration = timer.ElapsedSinceLastCheck;
                }
                // Runs after the SqlCe connection is disposed but still inside the try, so
                // failures in an override are wrapped too. The ref parameter lets the override
                // report its own stage name.
                OnArchived(ref stage, sdfPath, sdfPwd, isDemo);
            }
            catch (Exception aEx)
            {
                // Any failure in the stages, including SQL errors and validation exceptions, is
                // wrapped once with the stage name and the full report of the inner exception.
                throw new IncuCyteDbArchiveSdfException(
                                                  aEx,
                                                  "Archive of Database failed (stage=" + stage + "):" + Environment.NewLine +
                                                  aEx.GetFullReport());
            }

        }

        /// <summary>
        /// Hook for subclasses; the base does nothing.
        /// </summary>
        protected virtual void OnArchived(ref string stage, string sdfPath, string archiveDbPassword, bool isDemo)
        { }

        /// <summary>
        /// Each duration stays null until its stage has completed.
        /// </summary>
        public TimeSpan? GetSchemaDuration { get; private set; }

        public TimeSpan? ValidateTablesDuration { get; private set; }

        public TimeSpan? CreateSdfDuration { get; private set; }

        public TimeSpan? CopyDataDuration { get; private set; }

        public TimeSpan? ApplySchemaDuration { get; private set; }

        public TimeSpan? PostCopyCleanupDuration { get; private set; }

        private void CreateSdf(string connectString)
        {
            SqlCeEngine engine = new SqlCeEngine(connectString);
            engine.CreateDatabase();
        }

        /// <summary>
        /// Only tables whose ArchiveTable implements IRequiresPostCopyCleanupTable are touched. The
        /// client connection is opened and closed around each such table. The first failing command
        /// is traced and rethrown as IncuCyteException with its command text, and the rest of that
        /// table's commands are not run.
        /// </summary>
        private void PostCopyCleanupTables(SqlCeConnection clientConn)
        {
            foreach (MdfDbTable table in _tables)
            {
                IRequiresPostCopyCleanupTable rpcTable = table.ArchiveTable as IRequiresPostCopyCleanupTable;
                if (rpcTable == null)
                {
                    continue;
                    
                }

                clientConn.Open();
                using (SqlCeCommand comm = clientConn.CreateCommand())
                {
                    foreach (string cmdStr in rpcTable.GetCleanUpCommandStrings(_predicates))
                    {
                        try
                        {
                            comm.CommandText = cmdStr;
                            comm.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string msg = "ERROR: Caught exception executing IRequiresPostCopyCleanupTable.GetCleanUPCommandString: cmd=" + comm.CommandText + " ex=" + ex.Message;
                            SnTrace.WriteLine(msg);
                            throw new IncuCyteException(ex,
                                                  msg);
                        }
                    }
                }
                clientConn.Close();
            }
        }

        /// <summary>
        /// The server connection stays open across all tables, while each helper opens and closes
        /// the client connection itself. Tables are processed in _tables order. A failure in any
        /// step is traced and rethrown with throw;, which keeps the original stack trace, and stops
        /// the whole copy.
        /// </summary>
        private void CopyData(SqlConnection serverConnection, SqlCeConnection clientConnection, bool isDemo)
        {
            serverConnection.Open();
            foreach (MdfDbTable table in _tables)
            {
                try
                {
                    CreateTableInSdf(clientConnection, table);
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex.Message);
                    throw;
                }

                try
                {
                    InsertDefaultData(clientConnection, table);
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex.Message);
                    throw;
                }

                try
                {
                    CopyTable(serverConnection, clientConnection, table, isDemo);
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex.Message);
                    throw;
                }
            }
            serverConnection.Close();
        }

        /// <summary>
        /// An empty DefaultData list returns before the connection is opened. Identity insert is
        /// switched on when the table has identity columns, so the statements can supply explicit
        /// identity values.
        /// </summary>
        private void InsertDefaultData(SqlCeConnection clientConnection, MdfDbTable table)
        {
            List<string> defaultData = table.ArchiveTable.DefaultData;

            if (defaultData.Count == 0)
            {
                return;

            }

            clientConnection.Open();
            using (SqlCeCommand comm = clientConnection.CreateCommand())
            {
                if (table.IdentityColumns.Count > 0)
                {
                    comm.CommandText = "SET IDENTITY_INSERT " + table + " ON";
                    comm.ExecuteNonQuery();
                }

                foreach (string statement in defaultData)
                {
                    comm.CommandText = statement;
                    comm.ExecuteNonQuery();
                }
            }
            clientConnection.Close();
        }

        private void CreateTableInSdf(SqlCeConnection clientConnection, MdfDbTable table)
        {
            clientConnection.Open();
            using (SqlCeCommand comm = clientConnection.CreateCommand())
            {
                comm.CommandText = GetCreateTableString(table);
                comm.ExecuteNonQuery();
            }
            clientConnection.Close();
        }

        /// <summary>
        /// Builds the column list without any constraints, since keys are added after the copy.
        /// Example: table T with Id int not nullable and an identity column, and Name nvarchar(50)
        /// nullable, gives "CREATE TABLE T (Id int NOT NULL IDENTITY(seed,1), Name nvarchar(50)
        /// NULL )". The seed is IncuCyteConstants.ArchiveDemo.ArchiveDbAppendSeed and the increment
        /// is 1; a non-identity column leaves a trailing space.
        /// </summary>
        private string GetCreateTableString(MdfDbTable table)
        {
            string str = "CREATE TABLE {0} (".FormatSafe(table.TableName);

            for (int i = 0; i < table.Columns.Count; i++)
            {
                MdfDbColumn column = table.Columns[i];
                string nodestr = "NOT NULL";
                if (column.IsNullable) nodestr = "NULL";
                string ident = "";
                if (table.IdentityColumns.Contains(column.ColumnName)) ident = "IDENTITY({0},1)".FormatSafe(IncuCyteConstants.ArchiveDemo.ArchiveDbAppendSeed);
                str += "{0} {1} {2} {3}".FormatSafe(column.ColumnName, column.DataType, nodestr, ident);
                if (i < table.Columns.Count - 1) str += ", ";
            }
            str += ")";
            return str;
        }

        /// <summary>
        /// Tables that are not archived, or whose ArchiveTable is not an IDbArchivedTable, end up
        /// holding only their default data. A demo run with IsCopyAllOnDemo takes the unfiltered
        /// path even for a filtered table.
        /// </summary>
        private void CopyTable(SqlConnection serverConnection, SqlCeConnection clientConnection, MdfDbTable table, bool isDemo)
        {
            if (!table.ArchiveTable.IsArchived)
            {
                return;
            }

            IDbArchivedTable dbArchivedTable = table.ArchiveTable as IDbArchivedTable;
            if (dbArchivedTable == null)
            {
                return;
            }

            if (!dbArchivedTable.IsFiltered || (isDemo && dbArchivedTable.IsCopyAllOnDemo))
            {
                CopyUnfilteredTable(serverConnection, clientConnection, table, isDemo);
            }
            else
            {
                CopyTableFiltered(serverConnection, clientConnection, table);
            }
        }

        /// <summary>
        /// In the demo copy-all case a plain Select * replaces the table's own command. Otherwise
        /// the table builds its command with a null predicate.
        /// </summary>
        private void CopyUnfilteredTable(SqlConnection serverConnection, SqlCeConnection clientConnection, MdfDbTable table, bool isDemo)
        {
            string cmd = "";
            if (isDemo && ((IDbArchivedTable)table.ArchiveTable).IsCopyAllOnDemo)
            {
                cmd = "Select * From {0}".FormatSafe(table.TableName);
            }
            else
            {
                cmd = ((IDbArchivedTable)table.ArchiveTable).GetArchiveCommandString(null);
            }

            CopyTable(serverConnection, clientConnection, table, cmd);
        }

        /// <summary>
        /// Each predicate the table derives from _predicates runs its own query, and all the rows
        /// are appended to the same .sdf table.
        /// </summary>
        private void CopyTableFiltered(SqlConnection serverConnection, SqlCeConnection clientConnection, MdfDbTable table)
        {
            IDbArchivedTable dbArchivedTable = (IDbArchivedTable)table.ArchiveTable;
            foreach (IArchivePredicate predicate in dbArchivedTable.GetPredicates(_predicates))
            {
                CopyTable(serverConnection, clientConnection, table, dbArchivedTable.GetArchiveCommandString(predicate));
            }
        }

        /// <summary>
        /// Source rows are streamed from the reader into a TableDirect updatable result set on the
        /// .sdf table. Values are mapped by ordinal, reader field i to record column i, so the
        /// query must return columns in the same order as the CREATE TABLE built from the metadata.
        /// </summary>
        private void CopyTable(SqlConnection serverConnection, SqlCeConnection clientConnection, MdfDbTable table, string copyCommand)
        {
            using (SqlCommand command = serverConnection.CreateCommand())
            {
                command.CommandText = copyCommand;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    clientConnection.Open();
                    using (SqlCeCommand comm = clientConnection.CreateCommand())
                    {
                        // With identity columns present, identity insert must be on so copied rows
                        // keep their source key values.
                        if (table.IdentityColumns.Count > 0)
                        {
                            ToggleIdentityON(comm, table.TableName);
                            comm.CommandText = "SET IDENTITY_INSERT {0} ON".FormatSafe(table);
                            comm.ExecuteNonQuery();
                        }

                        comm.CommandText = table.TableName;
                        comm.CommandType = CommandType.TableDirect;
                        using (SqlCeResultSet rs = comm.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
                        {
                            while (reader.Read())
                            {
                                SqlCeUpdatableRecord rec = rs.CreateRecord();
                                for (int i = 0; i < reader.VisibleFieldCount; i++)
                                {
                                    // Fields whose provider type is SqlBinary are never set on the
                                    // record, so binary data is not carried into the archive.
                                    if (reader.GetProviderSpecificFieldType(i) == typeof(System.Data.SqlTypes.SqlBinary))
                                    {
                                        continue;
                                    }
                                    object val = reader.GetValue(i);
                                    rec.SetValue(i, val);
                                }
                                rs.Insert(rec);
                            }
                        }
                    }
                    clientConnection.Close();
                }
            }
        }

        /// <summary>
        /// Uses the passed command, overwriting its CommandText, so the caller must set CommandText
        /// again before reusing it.
        /// </summary>
        private void ToggleIdentityON(SqlCeCommand comm, string table)
        {
            comm.CommandText = "SET IDENTITY_INSERT {0} ON".FormatSafe(table);
            comm.ExecuteNonQuery();
        }

        /// <summary>
        /// Same pattern as ToggleIdentityON, but turns identity insert off for the named table.
        /// </summary>
        private void ToggleIdentityOFF(SqlCeCommand comm, string table)
        {
            comm.CommandText = "SET IDENTITY_INSERT {0} OFF".FormatSafe(table);
            comm.ExecuteNonQuery();
        }

        private void ValidateTables()
        {
            _validator.ValidateTableNames(_tables);
        }

        /// <summary>
        /// One client connection is held open for all tables.
        /// </summary>
        private void CreatePrimaryKeys(SqlCeConnection clientConn)
        {
            clientConn.Open();
            foreach (MdfDbTable table in _tables)
            {
                CreatePrimaryKey(clientConn, table.PrimaryKeyColumns, table.TableName);
            }
            clientConn.Close();
        }

        /// <summary>
        /// Tables with no primary key entries are skipped. The constraint name comes from the first
        /// entry, and the columns are sorted by name. Example: entries B and A under PK_T give
        /// "ALTER TABLE T ADD CONSTRAINT PK_T PRIMARY KEY ([A], [B])".
        /// </summary>
        private void CreatePrimaryKey(SqlCeConnection clientConn, List<MdfDbPrimaryKey> keyCols, string tableName)
        {
            if (keyCols.Count < 1)
            {
                return;
            }

            string alterString = "ALTER TABLE {0} ADD CONSTRAINT {1} PRIMARY KEY (".FormatSafe(tableName, keyCols[0].KeyName);

            List<string> colNames = (from k in keyCols
                                     orderby k.KeyColumnName
                                     select k.KeyColumnName).ToList();

            for (int i = 0; i < colNames.Count(); i++)
            {
                alterString += "[{0}]".FormatSafe(colNames[i]);
                if (i + 1 < colNames.Count())
                {
                    alterString += ", ";
                }
            }

            alterString += ")";

            using (SqlCeCommand comm = clientConn.CreateCommand())
            {
                comm.CommandText = alterString;
                comm.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Every foreign key of every table is added over one open client connection, after all
        /// primary keys exist.
        /// </summary>
        private void CreateForeignKeys(SqlCeConnection clientConn)
        {
            clientConn.Open();
            foreach (MdfDbTable table in _tables)
            {
                foreach (MdfDbForeignKey key in table.ForeignKeys)
                {
                    CreateForeignKey(clientConn, key);
                }
            }
            clientConn.Close();
        }

        /// <summary>
        /// Column pairs are sorted by foreign column name, and both lists are built from the same
        /// sorted pairs, so each local column stays aligned with its referenced column. Example:
        /// pairs (L1→F2) and (L2→F1) give "FOREIGN KEY ([L2], [L1]) REFERENCES Ref ([F1], [F2])".
        /// </summary>
        private void CreateForeignKey(SqlCeConnection clientConn, MdfDbForeignKey key)
        {
            string localCols = "(";
            string foreignCols = "REFERENCES {0} (".FormatSafe(key.ForeignTableName);

            var sorted = from k in key.columns
                         orderby k.ForeignColumnName
                         select k;

            List<ForeignKeyColumnPair> columns = sorted.ToList();

            for (int i = 0; i < columns.Count; i++)
            {
                ForeignKeyColumnPair col = columns[i];

                localCols += "[{0}]".FormatSafe(col.LocalColumnName);
                foreignCols += "[{0}]".FormatSafe(col.ForeignColumnName);

                if (i + 1 < columns.Count)
                {
                    localCols += ", ";
                    foreignCols += ", ";
                }
            }

            localCols += ")";
            foreignCols += ")";

            using (SqlCeCommand comm = clientConn.CreateCommand())
            {
                comm.CommandText =
                    "ALTER TABLE {0} ADD CONSTRAINT {1} FOREIGN KEY {2} {3}".FormatSafe(key.LocalTableName, key.KeyName,
                                                                                        localCols,
                                                                                        foreignCols);
                comm.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The connection is opened only for the metadata read and then closed, so CopyData can
        /// open it again later.
        /// </summary>
        private List<MdfDbTable> GetTables(SqlConnection connection)
        {
            connection.Open();
            MdfMetaProvider provider = new MdfMetaProvider(connection);
            List<MdfDbTable> tables = provider.GetTables();
            connection.Close();
            return tables;
        }

        private ArchiveEstimateTablesResult GetArchivedTablesForEstimate(ArchiveTableEstimation est)
        {
            return est.GetEstimateTables();
        }

        /// <summary>
        /// Opens its own connection from IcConnectionString.SqlServer.IncuCyteDB rather than
        /// SourceConnectionString. Any failure, including one while building predicates, becomes
        /// IncuCyteDbArchiveEstimateException.
        /// </summary>
        private int GetRowCountForTable(IncuCyteDbArchivedTable table)
        {
            try
            {
                IEnumerable<IArchivePredicate> predicates = table.GetPredicates(_predicates);

                using (SqlConnection connection = new SqlConnection(IcConnectionString.SqlServer.IncuCyteDB))
                {
                    return GetRowEstimateForTable(connection, table, predicates);
                }
            }
            catch (Exception aEx)
            {
                throw new IncuCyteDbArchiveEstimateException(aEx,
                                                       "Estimate of Incucyte Database failed");
            }
        }

        /// <summary>
        /// Sums the first column of every row returned by each predicate's estimate query; the cast
        /// requires that column to be an int. Example: two predicates returning 120 and 30 give
        /// 150, and no predicates give 0.
        /// </summary>
        private int GetRowEstimateForTable(SqlConnection serverConnection, IncuCyteDbArchivedTable table,
                                           IEnumerable<IArchivePredicate> predicates)
        {
            serverConnection.Open();
            int rowCount = 0;
            foreach (IArchivePredicate predicate in predicates)
            {
                using (SqlCommand command = serverConnection.CreateCommand())
                {
                    command.CommandText = table.GetRowEstimateCommandString(predicate);
                    SqlDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        rowCount += (int)reader[0];
                    }
                    reader.Dispose();
                }
            }
            serverConnection.Close();

            return rowCount;
        }

        /// <summary>
        /// For each filtered table, the used size from sp_spaceused is scaled by the share of rows
        /// the predicates select. Unfiltered tables count at their full used size, and only when
        /// includeUnfiltered is true; otherwise Calculated_UnfilteredTablesSize_bytes is not set
        /// here.
        /// </summary>
        protected CreateIncuCyteDbSdfSizeEstimate EstimateSize(bool includeUnfiltered, ArchiveTableEstimation est)
        {
            ArchiveEstimateTablesResult tables = GetArchivedTablesForEstimate(est);
            CreateIncuCyteDbSdfSizeEstimate result = new CreateIncuCyteDbSdfSizeEstimate();
            sp_spaceused_result used;
            sp_spaceused sp = new sp_spaceused();
            using (SqlConnection connection = new SqlConnection(IcConnectionString.SqlServer.IncuCyteDB))
            using (SqlCommand command = new SqlCommand("", connection))
            {
                connection.Open();
                //Perform estimate of Filtered Table Sizes
                foreach (IncuCyteDbArchivedTable table in tables.Filtered)
                {
                    used = sp.Execute(command, table.Name);
                    int tableTotalRows = GetRowCountForTable(table);

                    // A table whose predicates select no rows adds nothing, although sp_spaceused
                    // has already been run for it.
                    if (0 == tableTotalRows)
                        continue;

                    // A fraction of the table's rows rather than a percentage. Example: 250
                    // selected of 1000 gives 0.25. If the used size is 4,096,000 bytes, that gives
                    // 1,024,000 bytes, which ToBestMultipleL then adjusts against 8192.
                    double exportRowsOverTablePercentage = tableTotalRows / (double)used.TypedValues.RowCount;
                    var tableSize_bytes = SnBinMath.KbToBytesL(used.TypedValues.UsedTotal_kb);
                    var tableSizeOnDevice_bytes = SnMath.ToBestMultipleL(
                        (long) (exportRowsOverTablePercentage*tableSize_bytes), 8192);
                    result.Calculated_FilteredTablesSize_bytes += tableSizeOnDevice_bytes;
                }

                if (includeUnfiltered)
                {
                    result.Calculated_UnfilteredTablesSize_bytes = 0;
                    foreach (IncuCyteDbArchivedTable table in tables.UnFiltered)
                    {
                        used = sp.Execute(command, table.Name);
                        var tableSize_Bytes = SnBinMath.KbToBytesL(used.TypedValues.UsedTotal_kb);
                        result.Calculated_UnfilteredTablesSize_bytes += tableSize_Bytes;
                    }
                }
            }

            return result;
        }
    }
}
