using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Linq;
using Solletra.IncuCyte.Models.Data.AdoNets.IncuCyteDBs.EmbeddedSqls;
using Solletra.IncuCyte.Models.Data.Management.DBs.Reflections;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters
{
    /// <summary>
    /// Applies each missing update in its own transaction and records its name in DbUpdates,
    /// refusing databases that hold updates this code lacks.
    /// </summary>
    public abstract class DbUpdater : DisposableBase
    {
      
        private IDbConnection _SqlServerMasterDBConnection = null; //only used for the transfer between formats.

        /// <summary>
        /// The connection to the database being updated
        /// </summary>
        private IDbConnection _UpdateConnection;


        public IDbConnection UpdateConnection
        {
            get
            {
                // Created lazily on first use and kept open until Dispose.
                if (_UpdateConnection == null)
                    _UpdateConnection = MakeUpdateConnection();
                return _UpdateConnection;
            }

        }
        protected abstract string LoggingDescription { get; }


        /// <summary>
        /// Performs updates by performing those that are absent.
        /// </summary>
        public UpdateDoSkipSet DoAllAbsentUpdates()
        {
            // Discovery runs once, before any update, so the refusal check and the to-do list both
            // see the same pre-update state.
            string[] appliedUpdates = DiscoverAppliedUpdates();

            //Check for possible issue: we are being asked to update something that already exists--but we can't apply this
            //because there are newer updates in the db that wouldn't be applied.
            this.RefuseToUpdateNewerThanMe(appliedUpdates);


            var dbUpdateSpecs = GetUpdateSpecs().ToArray();
            DbUpdaterHelper.AssertUpdateNamesAreUnique(dbUpdateSpecs);

            DbUpdateSpec[] neededUpdates = DbUpdaterHelper.GetSpecsNotInAppliedUpdates(dbUpdateSpecs, appliedUpdates);
            // Built from all specs, so the returned set also lists updates skipped because they
            // already existed.
            UpdateDoSkipSet doSkips = DbUpdaterHelper.GetUpdateDoSkips(dbUpdateSpecs, appliedUpdates);

            doSkips.Skips.ToList().ForEach(vds => { SnTrace.Db.WriteLine("Skipping code update:{0}", vds.UpdateName); });

            // Each part commits separately, so a failure leaves earlier parts applied and
            // recorded, and a rerun resumes at the failed one.
            foreach (var part in neededUpdates)
            {
                DoUpdate(part);
            }

            return doSkips;
        }



        /// <summary>
        /// This is the list for the DB, before any updates happen.
        /// </summary>
        public string[] DiscoverAppliedUpdates()
        {
            var result = GetDiscoveryResult();
            return result.Updates;
        }


        /// <summary>
        /// Here are the specs that *will* be applied, IF "DoAllAbsentUpdates" is called.
        /// </summary>
        /// <returns></returns>
        public List<DbUpdateSpec> GetSpecsNotInAppliedUpdates()
        {
            string[] appliedUpdates = DiscoverAppliedUpdates();
            return DbUpdaterHelper.GetSpecsNotInAppliedUpdates(GetUpdateSpecs().ToArray(), appliedUpdates).ToList();
        }


        /// <summary>
        /// Here are the updates in the DB currently, that *do not yet* have specs. 
        /// Rolling an update means there will be at least one of these, because 
        /// we are converting *to* the new format. If this is simply an auto update forward
        /// (ie, no format change), then these updates represent a problem. They need to be removed
        /// by erasing the dbupdates entries that make them.
        /// </summary>
        /// <returns></returns>
        public List<string> GetAppliedUpdatesNotInSpecs()
        {
            string[] appliedUpdates = DiscoverAppliedUpdates();
            return GetAppliedUpdatesNotInSpecs(appliedUpdates);
        }

        public List<string> GetAppliedUpdatesNotInSpecs(string[] appliedUpdates)
        {
            //We ignore the old versions that had default specs.
            string[] cleanedUpdates = DbUpdaterHelper.GetDbUpdatesWithoutPre17BVersions(appliedUpdates);
            return DbUpdaterHelper.GetAppliedUpdatesNotInSpecs(GetUpdateSpecs().ToArray(), cleanedUpdates).ToList();
        }


        /// <summary>
        /// Returns a reader over the results of the formatted command.
        /// </summary>
        public static IDataReader ExecuteQuery(IDbCommand cmd, string cmdTextFormat, params object[] cmdTextFormatArgs)
        {
            // Arguments are formatted into the text, not bound as parameters, so they must be
            // identifiers or literals the caller controls.
            string cmdText = cmdTextFormat.FormatSafe(cmdTextFormatArgs);
            cmd.CommandText = cmdText;
            // Clears parameters left on the shared command by an earlier helper.
            cmd.Parameters.Clear();
            IDataReader reader = cmd.ExecuteReader();
            return reader;
        }


        public static void ExecuteNonQuery(IDbCommand cmd, string cmdTextFormat, params object[] cmdTextFormatArgs)
        {
            string cmdText = cmdTextFormat.FormatSafe(cmdTextFormatArgs);
            cmd.CommandText = cmdText;
            cmd.Parameters.Clear();
            cmd.ExecuteNonQuery();
        }

        protected void ExecuteNonQueryWithCeParams(IDbCommand cmd, string cmdText, params SqlCeParameter[] sparams)
        {
            cmd.CommandText = cmdText;
            cmd.Parameters.Clear();
            foreach (var param in sparams)
            {
                cmd.Parameters.Add(param);
            }
            cmd.ExecuteNonQuery();
        }

        private static void AddParameter(IDbCommand cmd, string name, string value)
        {
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            // A null value is stored as an empty string.
            param.Value = value ?? string.Empty;
            cmd.Parameters.Add(param);
        }

        protected abstract IDbConnection MakeUpdateConnection();

        protected IDbConnection MakeSqlServerMasterDBConnection()
        {
            var sqlServerConn = new SqlConnection(IcConnectionString.SqlServer.MasterDB);
            sqlServerConn.Open();
            return sqlServerConn;
        }

        /// <summary>
        /// sdf = SqlServer CE file
        /// </summary>
        /// <returns></returns>
        protected IDbConnection MakeCeUpdateConnection(UpdateFileName fname, Func<string, string> getCeConnStrFromSdfFullFileName)
        {
            // Overwrites any earlier in-place copy, so each run starts from the current source
            // file and the source stays untouched until FinalizeInPlaceUpdate.
            fname.CreateInPlaceUpdateFile();
            SqlCeConnection _CeUpdateConnection = new SqlCeConnection(getCeConnStrFromSdfFullFileName(fname.InPlaceUpdateFileName.FullName));
            _CeUpdateConnection.Open();
            return _CeUpdateConnection;
        }


        protected IDbConnection SqlServerMasterDBConnection
        {
            get
            {
                if (_SqlServerMasterDBConnection == null)
                    _SqlServerMasterDBConnection = MakeSqlServerMasterDBConnection();
                return _SqlServerMasterDBConnection;
            }

        }

        protected abstract DbUpdatesDiscoveryResult GetDiscoveryResult();

        protected abstract IEnumerable<DbUpdateSpec> GetUpdateSpecs();

        protected bool HasSqlServerDB(string dbName)
        {
            IDbCommand cmd = this.SqlServerMasterDBConnection.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = "SELECT * FROM [sysdatabases] WHERE [name] = @dbName";
            cmd.Parameters.Clear();
            AddParameter(cmd, "@dbName", dbName);
            using (IDataReader rdr = cmd.ExecuteReader())
            {
                // True if at least one row matches.
                return rdr.Read();
            }
        }

        public static bool HasTable(IDbCommand cmd, string tableName)
        {
            cmd.CommandText = "select * from information_schema.tables where table_name = @tableName";
            cmd.Parameters.Clear();
            AddParameter(cmd, "@tableName", tableName);
            using (IDataReader rdr = cmd.ExecuteReader())
            {
                return rdr.Read();
            }
        }

        protected static bool HasColumn(IDbCommand cmd, string tableName, string columnName)
        {
            cmd.CommandText = "select * from information_schema.columns where table_name = @tableName and column_name = @columnName";
            cmd.Parameters.Clear();
            AddParameter(cmd, "@tableName", tableName);
            AddParameter(cmd, "@columnName", columnName);
            using (IDataReader rdr = cmd.ExecuteReader())
            {
                return rdr.Read();
            }
        }

        protected void DropTable(IDbCommand cmd, string tableName)
        {
            ExecuteNonQuery(cmd, "DROP TABLE {0}".FormatSafe(tableName));
        }

        protected void AddNullableColumn(IDbCommand cmd, string tableName, string column, string dataType)
        {
            string query = "ALTER TABLE {0} ADD {1} {2}".FormatSafe(tableName, column, dataType);
            ExecuteNonQuery(cmd, query);
        }

        protected void AddNotNullColumn(IDbCommand cmd, string tableName, string column, string dataType)
        {
            string query = "ALTER TABLE {0} ADD {1} {2} NOT NULL".FormatSafe(tableName, column, dataType);
            ExecuteNonQuery(cmd, query);
        }

        /// <summary>
        /// In order to add a NOT NULL column, it apparently *must* have a default value constraint.
        /// We know what we "want" that value to be (given some tests). So we start by
        /// adding a Not Null column with no default value, and then update the column value
        /// to be what we want (as a regular parameteried cmd); and then we remove the unneeded 
        /// default value constraint. 
        /// </summary>
        protected void AddNonNullColumnNoDefaultValueConstraint(IDbCommand cmd, string tableName, string column, string dataType, object defaultValue)
        {
            ExecuteNonQuery(cmd, "ALTER TABLE {0} ADD {1} {2}".FormatSafe(tableName, column, dataType));
            SetNewColumnValue(cmd, tableName, column, defaultValue);
            // The column is added nullable, filled, then made NOT NULL, so existing rows never
            // violate the constraint.
            ExecuteNonQuery(cmd, "ALTER TABLE {0} ALTER COLUMN {1} {2} NOT NULL".FormatSafe(tableName, column, dataType));
        }

        private void SetNewColumnValue(IDbCommand cmd, string tableName, string column, object defaultValue)
        {
            string paramName = "@{0}".FormatSafe(column);
            string cmdText = "UPDATE {0} SET {1} = {2}";
            //This appears to require SqlCeParameters, not just SqlParameters...
            SqlCeParameter param = new SqlCeParameter(paramName, defaultValue);
            string query = cmdText.FormatSafe(tableName, column, paramName);
            ExecuteNonQueryWithCeParams(cmd, query, param);
        }

        protected void DropColumn(IDbCommand cmd, string tableName, string column)
        {
            ExecuteNonQuery(cmd, "ALTER TABLE {0} DROP column [{1}]".FormatSafe(tableName, column));
        }


        protected void DropConstraint(string tableName, IDbCommand cmd, string constraint)
        {
            ExecuteNonQuery(cmd, "ALTER TABLE {0} DROP constraint {1}".FormatSafe(tableName, constraint));
        }

        protected void RenameColumn(IDbCommand cmd, string tableName, string oldColumnName, string newColumnName, string dataType)
        {
            AddNullableColumn(cmd, tableName, newColumnName, dataType);
            // Copies values before the drop; the new column stays nullable whatever the old one
            // was.
            ExecuteNonQuery(cmd, "UPDATE {0} SET {1} = {2}".FormatSafe(tableName, newColumnName, oldColumnName));
            DropColumn(cmd, tableName, oldColumnName);
        }

        /// <summary>
        /// Note: this doesn't "rename" the default entries, which appear in other tables--and are referred by name.
        /// </summary>
        protected void RenameNonNullColumn(IDbCommand cmd, string tableName, string oldColumnName, string newColumnName, string dataType, object defaultValue)
        {
            AddNonNullColumnNoDefaultValueConstraint(cmd, tableName, newColumnName, dataType, defaultValue);
            ExecuteNonQuery(cmd, "UPDATE {0} SET [{1}] = [{2}]".FormatSafe(tableName, newColumnName, oldColumnName));
            DropColumn(cmd, tableName, oldColumnName);
        }

        protected void AddForeignKey(IDbCommand cmd, string foreignKeyTableName, string primaryKeyTableName, string joiningColumnName)
        {
            AddForeignKey(cmd, foreignKeyTableName, joiningColumnName, primaryKeyTableName, joiningColumnName);
        }

        protected void AddForeignKey(IDbCommand cmd, string foreignKeyTableName, string foreignKeyTableColumnName, string primaryKeyTableName, string primaryKeyTableColumnName, string foreignKeyNameOverride = null)
        {
            // Default constraint name joins both table names, e.g. "Wells" and "Plates" give
            // FK_Wells_Plates.
            string foreignKeyConstraintName = string.IsNullOrWhiteSpace(foreignKeyNameOverride)
                ? "FK_{0}_{1}".FormatSafe(foreignKeyTableName, primaryKeyTableName)
                : foreignKeyNameOverride;

            string sql = @"ALTER TABLE [{0}] ADD CONSTRAINT [{4}] FOREIGN KEY ([{2}]) REFERENCES [{1}] ([{3}])";

            ExecuteNonQuery(cmd, sql, foreignKeyTableName, primaryKeyTableName, foreignKeyTableColumnName, primaryKeyTableColumnName, foreignKeyConstraintName);
        }


        /// <summary>
        /// Different from the DBAssureEx.HasAnyRecords because it is static (called for non-first
        /// ctor activity).
        /// Determines whether there are any records from a query, and leaves the record(s)--useful for exceptions.
        /// </summary>
        /// <returns></returns>
        public static bool HasAnyRecords(IDbCommand cmd, string query)
        {
            cmd.CommandText = query;
            cmd.Parameters.Clear();
            using (IDataReader reader = cmd.ExecuteReader())
            {
                return reader.Read();
            }
        }


        /// <summary>
        ///  is this a demo database?
        /// </summary>
        public static bool GetIsDemo(IDbCommand cmd)
        {
            bool result;
            if (HasTable(cmd, "AppSettings"))
            {
                var sqls = new IncuCyteDbSql();

                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sqls.SelectValueFromAppSettingsWhereNameEqualsArchiveIsDemo;
                cmd.Parameters.Clear();
                // The result is null when no AppSettings row matches; a value that is not
                // "true"/"false" is logged and treated as false.
                var stringValue = cmd.ExecuteScalar();
                if (stringValue == null)
                {
                    result = false;
                }
                else
                {
                    try
                    {
                        result = bool.Parse(stringValue.ToString());
                    }
                    catch (Exception ex)
                    {
                        SnTrace.WriteLine(ex);
                        result = false;
                    }
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        ///  is this an archive database?
        /// </summary>
        public static bool GetIsArchiveOrDemo(IDbCommand cmd)
        {
            bool result;
            if (HasTable(cmd, "AppSettings"))
            {
                var sqls = new IncuCyteDbSql();

                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sqls.SelectValueFromAppSettingsWhereNameEqualsArchiveUniqueIdentifier;
                cmd.Parameters.Clear();
                var stringValue = cmd.ExecuteScalar();
                if (stringValue == null)
                {
                    result = false;
                }
                else
                {
                    // Any matching row, whatever its value, marks the database as archive or demo.
                    result = true;
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// The first step when we create an updatable database that didn't have versions previously (2.0.1 and earlier) is
        /// to create the DbUpdates table, and to document the version at whiich the table was crated
        /// 
        /// this creates the DbUpdates table to replace it. 
        /// 
        /// Optionally it can be set to a new value.
        /// </summary>
        protected void CreateDbUpdatesTable(IDbCommand cmd, string dbUpdatesTableVersionAtCreation)
        {
            // UpdateName holds at most 200 characters; insert fails beyond that.
            ExecuteNonQuery(cmd, "CREATE TABLE [DbUpdates] ([DbUpdateID] [int] IDENTITY(1,1) NOT NULL CONSTRAINT [PK_DbUpdates] PRIMARY KEY, [UpdateName] [nvarchar](200) NOT NULL, [UpdatedAt] [datetime] NOT NULL)");
            InsertDbUpdatesTableVersion(cmd, dbUpdatesTableVersionAtCreation);
        }

        public static void InsertDbUpdatesTableVersion(IDbCommand cmd, string version)
        {
            // UpdatedAt uses the database server clock.
            cmd.CommandText = "INSERT INTO DbUpdates (UpdateName, UpdatedAt) VALUES (@version, getdate())";
            cmd.Parameters.Clear();
            AddParameter(cmd, "@version", version);
            cmd.ExecuteNonQuery();
        }


        /// <summary>
        /// Checks if the current updates are already greater than the "current" version. If so, it is an error.
        /// </summary>
        protected void RefuseToUpdateNewerThanMe(string[] appliedUpdates)
        {
            // Kept in a variable so the exception carries the exact unknown names.
            var unexpectedAppliedUpdates = GetAppliedUpdatesNotInSpecs(appliedUpdates);
                //Calculate rightaway, so it can accessible from the exception
            if (unexpectedAppliedUpdates.Any())
            {
                throw new CantUpdateNewerThanMeDbException(unexpectedAppliedUpdates);
            }
        }

        protected void DoUpdate(DbUpdateSpec part)
        {
            string name = part.Name;
            Action<IDbCommand>[] actions = part.Actions;

            using (IDbTransaction tran = this.UpdateConnection.BeginTransaction())
            {
                using (IDbCommand cmd = this.UpdateConnection.CreateCommand())
                {
                    cmd.Transaction = tran;
                    cmd.CommandType = CommandType.Text;
                    foreach (var action in actions)
                    {
                        action(cmd);
                    }
                    //Update the list after successful completion
                    InsertDbUpdatesTableVersion(cmd, name);
                    // Any exception before here disposes the transaction uncommitted, rolling back
                    // the actions and the record.
                    tran.Commit();
                }
            }
        }

        protected override void Dispose(bool userCalled)
        {
            if (!this.IsDisposed)
            {
                if (userCalled)
                {
                    // Only the update connection is disposed here; the master connection is not.
                    if (_UpdateConnection != null)
                    {
                        _UpdateConnection.Dispose();
                        _UpdateConnection = null;
                    }
                }
            }

            base.Dispose(userCalled);
        }
    }


    /// <summary>
    /// Holds the do/skip result of an update run for derived types.
    /// </summary>
    public abstract class DbUpdateNoFail
    {
        protected DbUpdateNoFail(UpdateDoSkipSet aVersionDoSkips)
        {
            DoSkips = aVersionDoSkips;
        }


        public UpdateDoSkipSet DoSkips { get; private set; }
    }
}
