/*
 * Reads the schema of a SQL Server database through a caller-supplied connection and turns it into
 * table descriptions. GetTables drives the work: table names come from INFORMATION_SCHEMA.TABLES
 * minus the skipped list, and each table then gets its foreign keys, primary keys, identity
 * columns and columns read. Every lookup creates its own command and reader on the shared
 * connection and finishes reading before the next command runs, since a connection without
 * multiple active result sets allows one open reader at a time. The connection is never opened or
 * closed here, so it must already be open.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.MdfMetas
{
    public class MdfMetaProvider
    {
        /// <summary>
        /// Belongs to the caller; the provider runs every query on it but never disposes it.
        /// </summary>
        private readonly SqlConnection Connection;
        public MdfMetaProvider(SqlConnection aConnection)
        {
            SnAssert.NotNull(aConnection);
            Connection = aConnection;
        }

        /// <summary>
        /// Issues several queries per table, and more per foreign key, so the cost grows with table
        /// and key counts. A failed lookup, such as a name missing from sys.objects, throws, and no
        /// list is returned.
        /// </summary>
        public List<MdfDbTable> GetTables()
        {
            var tables = new List<MdfDbTable>();
            var tableNames = GetTableNames();
            foreach (var tableName in tableNames)
            {
                var foreignKeys = GetForeignKeys(tableName);
                var primaryKeys = GetPrimaryKeys(tableName);
                var identityColumns = GetIdentityColumns(tableName);
                var columnDtos = GetTableColumns(tableName);
                tables.Add(new MdfDbTable
                {
                    ForeignKeys = foreignKeys,
                    IdentityColumns = identityColumns,
                    PrimaryKeyColumns = primaryKeys,
                    TableName = tableName,
                    Columns = columnDtos,
                });
            }

            return tables;
        }

        /// <summary>
        /// Builds the declared type text for each column. Examples: decimal with precision 18 and
        /// scale 2 gives decimal(18,2), nvarchar with length 50 gives nvarchar(50), varbinary with
        /// -1 gives image, and int with no length gives int.
        /// </summary>
        public List<MdfDbColumn> GetTableColumns(string tableName)
        {
            var returnValue = new List<MdfDbColumn>();
            using (var columnNamesCommand = Connection.CreateCommand())
            {
                columnNamesCommand.CommandText =
                    "SELECT COLUMN_NAME, IS_NULLABLE, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @tableName";
                // A null name is sent as DBNull, because SqlClient treats a parameter whose value
                // is null as not supplied and fails the command.
                columnNamesCommand.Parameters.AddWithValue("@tableName", (object)tableName ?? DBNull.Value);
                using (var dataReader = columnNamesCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        var columnName = dataReader.GetString(0);
                        var isNullable = dataReader.GetString(1).Equals("YES", StringComparison.CurrentCultureIgnoreCase);
                        var dataTypeBase = dataReader.GetString(2);
                        // Read as objects because these columns are NULL where they do not apply;
                        // int, for instance, has no character length, so that value is DBNull.
                        var maximumLen = dataReader.GetValue(3);
                        var numericPrecision = dataReader.GetValue(4);
                        var numericScale = dataReader.GetValue(5);
                        var isExactNumeric = dataTypeBase.Equals("decimal", StringComparison.CurrentCultureIgnoreCase) || dataTypeBase.Equals("numeric", StringComparison.CurrentCultureIgnoreCase);
                        // The cases are checked in order: exact numeric first, then no length or a
                        // type that takes none, then -1, then the plain length.
                        returnValue.Add(new MdfDbColumn
                        {
                            ColumnName = columnName,
                            IsNullable = isNullable,
                            DataType = isExactNumeric
                                ? dataTypeBase + "(" + numericPrecision + "," + numericScale + ")"
                                : (maximumLen is DBNull || !CanSetPrecisionForType(dataTypeBase)) ? dataTypeBase
                                // A length of -1 is a (max) type, which the archive database takes as ntext or image.
                                : Convert.ToInt32(maximumLen) == -1 ? (dataTypeBase.EndsWith("binary", StringComparison.CurrentCultureIgnoreCase) ? "image" : "ntext")
                                : dataTypeBase + "(" + maximumLen + ")",
                        });
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// text, ntext and image report a character length but do not accept one in a type declaration,
        /// so no length is appended for them.
        /// </summary>
        private bool CanSetPrecisionForType(string typeName)
        {
            return !typeName.Equals("text", StringComparison.CurrentCultureIgnoreCase) && !typeName.Equals("ntext", StringComparison.CurrentCultureIgnoreCase) && !typeName.Equals("image", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Column 2 of INFORMATION_SCHEMA.TABLES is TABLE_NAME. Views are listed there too and are
        /// kept unless skipped. The schema is not read, so equal names in two schemas appear twice.
        /// </summary>
        public List<string> GetTableNames()
        {
            var returnValue = new List<string>();
            using (var getTablesCommand = Connection.CreateCommand())
            {
                getTablesCommand.CommandText = "SELECT * FROM INFORMATION_SCHEMA.TABLES";
                using (var dataReader = getTablesCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        var tableName = dataReader.GetString(2);
                        // Names in the skipped list are left out of every later lookup in
                        // GetTables.
                        if (!IncuCyteConstants.SkippedDbCreatorTables.Contains(tableName))
                        {
                            returnValue.Add(tableName);
                        }
                    }
                    getTablesCommand.Dispose();
                    dataReader.Close();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns one entry per foreign key constraint on the table, or an empty list when it has
        /// none.
        /// </summary>
        public List<MdfDbForeignKey> GetForeignKeys(string tableName)
        {
            var fkeys = new List<MdfDbForeignKey>();
            var fkeyNames = new List<string>();
            using (var getFKeyNameCommand = Connection.CreateCommand())
            {
                getFKeyNameCommand.CommandText =
                    "SELECT CONSTRAINT_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE TABLE_NAME = @tableName AND CONSTRAINT_TYPE = 'FOREIGN KEY'";
                getFKeyNameCommand.Parameters.AddWithValue("@tableName", (object)tableName ?? DBNull.Value);
                using (var dataReader = getFKeyNameCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        fkeyNames.Add(dataReader.GetString(0));
                    }
                }
            }

            // Details are read only after the name reader is disposed, because each detail lookup
            // runs its own commands on the same connection.
            foreach (var fkeyName in fkeyNames)
            {
                fkeys.Add(GetForeignKeyValues(fkeyName));
            }

            return fkeys;
        }

        /// <summary>
        /// Resolves the constraint to its object id and reads one row per column pair from
        /// sys.foreign_key_columns. It then turns those ids into table and column names, so a key
        /// over two columns yields two pairs.
        /// </summary>
        public MdfDbForeignKey GetForeignKeyValues(string fKeyName)
        {
            var objectId = GetObjectIDForObjectName(fKeyName);
            var parentObjectIds = new List<int>();
            var parentColumnIds = new List<int>();
            var referencedObjectIds = new List<int>();
            var referencedColumnIds = new List<int>();
            var sizeOfRows = 0;
            var returnValue = new MdfDbForeignKey();
            // Dots are removed from the stored name, so FK.A becomes FKA; the object id lookup
            // above still uses the original name.
            returnValue.KeyName = fKeyName.Replace(".", "");
            using (var getParentObjectIDCommand = Connection.CreateCommand())
            {
                getParentObjectIDCommand.CommandText =
                    "SELECT parent_object_id, parent_column_id, referenced_object_id, referenced_column_id FROM sys.foreign_key_columns where constraint_object_id = {0}".FormatSafe(objectId);
                using (var dataReader = getParentObjectIDCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        if (dataReader.FieldCount != 4)
                        {
                            throw new IncuCyteException("can't find specifics");
                        }

                        // Counts the rows read, which equals the length of each of the four lists.
                        sizeOfRows++;
                        parentObjectIds.Add(dataReader.GetInt32(0));
                        parentColumnIds.Add(dataReader.GetInt32(1));
                        referencedObjectIds.Add(dataReader.GetInt32(2));
                        referencedColumnIds.Add(dataReader.GetInt32(3));
                    }
                }
            }

            // Names are resolved after the reader closes, so the extra queries never overlap it.
            // All rows of one constraint share the same two tables, so overwriting the table names
            // on each pass keeps them unchanged. With no rows, they stay unset and no pairs are
            // added.
            for (int i = 0; i < sizeOfRows; i++)
            {
                var localTableName = GetObjectNameForObjectID(parentObjectIds[i]);
                var localColumnName = GetColumnNameForTableAndColumnID(parentObjectIds[i], parentColumnIds[i]);
                var foreignTableName = GetObjectNameForObjectID(referencedObjectIds[i]);
                var foreignColumnName = GetColumnNameForTableAndColumnID(referencedObjectIds[i], referencedColumnIds[i]);
                returnValue.ForeignTableName = foreignTableName;
                returnValue.LocalTableName = localTableName;
                returnValue.columns.Add(new ForeignKeyColumnPair
                {
                    LocalColumnName = localColumnName,
                    ForeignColumnName = foreignColumnName
                });
            }

            return returnValue;
        }

        /// <summary>
        /// Looks the name up in sys.objects. When several objects share the name, the last row read
        /// wins; when none matches, it throws.
        /// </summary>
        private int GetObjectIDForObjectName(string objectName)
        {
            int? returnValue = null;
            using (var getObjectIdCommand = Connection.CreateCommand())
            {
                getObjectIdCommand.CommandText = "SELECT object_id FROM sys.Objects where name = @objectName";
                getObjectIdCommand.Parameters.AddWithValue("@objectName", (object)objectName ?? DBNull.Value);
                using (var dataReader = getObjectIdCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        returnValue = dataReader.GetInt32(0);
                    }
                }
            }

            if (returnValue is null)
            {
                throw new IncuCyteException("Couldn't find object");
            }

            return (int) returnValue;
        }

        /// <summary>
        /// Returns an empty string when no column matches the table and column id.
        /// </summary>
        private string GetColumnNameForTableAndColumnID(int tableId, int columnId)
        {
            var returnValue = "";
            using (var getColumnNameCommand = Connection.CreateCommand())
            {
                getColumnNameCommand.CommandText =
                    "SELECT name FROM sys.columns where object_id = {0} AND column_id = {1}".FormatSafe(tableId, columnId);
                using (var dataReader = getColumnNameCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        returnValue = dataReader.GetString(0);
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns an empty string when no object has the id.
        /// </summary>
        private string GetObjectNameForObjectID(int objectId)
        {
            var returnValue = "";
            using (var getObjectNameCommand = Connection.CreateCommand())
            {
                getObjectNameCommand.CommandText = "SELECT name FROM sys.Objects where object_id = {0}".FormatSafe(objectId);
                using (var dataReader = getObjectNameCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        returnValue = dataReader.GetString(0);
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns one entry per key column, so a primary key over two columns gives two entries
        /// with the same key name. The join matches constraints by name alone.
        /// </summary>
        public List<MdfDbPrimaryKey> GetPrimaryKeys(string tableName)
        {
            var returnValue = new List<MdfDbPrimaryKey>();
            using (var getPrimaryKeysCommand = Connection.CreateCommand())
            {
                getPrimaryKeysCommand.CommandText =
                    "SELECT  kc.CONSTRAINT_NAME, kc.COLUMN_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS tc JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE kc ON tc.CONSTRAINT_NAME = kc.CONSTRAINT_NAME WHERE tc.CONSTRAINT_TYPE = 'PRIMARY KEY' AND kc.TABLE_NAME = @tableName";
                getPrimaryKeysCommand.Parameters.AddWithValue("@tableName", (object)tableName ?? DBNull.Value);
                using (var dataReader = getPrimaryKeysCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        var pKey = new MdfDbPrimaryKey();
                        // Dots are stripped from the key name, as for foreign keys.
                        pKey.KeyName = dataReader.GetString(0).Replace(".", "");
                        pKey.KeyColumnName = dataReader.GetString(1);
                        returnValue.Add(pKey);
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Resolves the table to its object id first, which throws if sys.objects has no object of
        /// that name. It then lists the table's identity columns, and a table without one gives an
        /// empty list.
        /// </summary>
        private List<string> GetIdentityColumns(string tableName)
        {
            var identityColumns = new List<string>();
            var tableId = GetObjectIDForObjectName(tableName);
            using (var getIdentityColumnsCommand = Connection.CreateCommand())
            {
                getIdentityColumnsCommand.CommandText =
                    "SELECT name FROM sys.identity_columns WHERE object_id = {0}".FormatSafe(tableId);
                using (var dataReader = getIdentityColumnsCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        identityColumns.Add(dataReader.GetString(0));
                    }
                }
            }

            return identityColumns;
        }
    }
}
