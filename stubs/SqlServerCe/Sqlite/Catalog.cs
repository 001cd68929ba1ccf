// Stand-in for SQL Server's catalog views (INFORMATION_SCHEMA.*, sys.*, sysdatabases) on SQLite: temp tables
// filled from the tables' definitions whenever a statement reads them and the schema has changed.
using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;

namespace TSqlOnSqlite
{
    static class Catalog
    {
        const string Ddl = @"
CREATE TEMP TABLE IF NOT EXISTS __is_tables (TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128) COLLATE NOCASE, TABLE_TYPE varchar(10));
CREATE TEMP TABLE IF NOT EXISTS __is_columns (TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128) COLLATE NOCASE, COLUMN_NAME nvarchar(128) COLLATE NOCASE, ORDINAL_POSITION int, COLUMN_DEFAULT nvarchar(4000), IS_NULLABLE varchar(3), DATA_TYPE nvarchar(128), CHARACTER_MAXIMUM_LENGTH int, NUMERIC_PRECISION tinyint, NUMERIC_SCALE int);
CREATE TEMP TABLE IF NOT EXISTS __is_table_constraints (CONSTRAINT_CATALOG nvarchar(128), CONSTRAINT_SCHEMA nvarchar(128), CONSTRAINT_NAME nvarchar(128) COLLATE NOCASE, TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128) COLLATE NOCASE, CONSTRAINT_TYPE varchar(11));
CREATE TEMP TABLE IF NOT EXISTS __is_key_column_usage (CONSTRAINT_CATALOG nvarchar(128), CONSTRAINT_SCHEMA nvarchar(128), CONSTRAINT_NAME nvarchar(128) COLLATE NOCASE, TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128) COLLATE NOCASE, COLUMN_NAME nvarchar(128), ORDINAL_POSITION int);
CREATE TEMP TABLE IF NOT EXISTS __sys_objects (name nvarchar(128) COLLATE NOCASE, object_id int, parent_object_id int, type char(2), type_desc nvarchar(60));
CREATE TEMP TABLE IF NOT EXISTS __sys_tables (name nvarchar(128) COLLATE NOCASE, object_id int);
CREATE TEMP TABLE IF NOT EXISTS __sys_columns (object_id int, name nvarchar(128) COLLATE NOCASE, column_id int, is_nullable bit, is_identity bit);
CREATE TEMP TABLE IF NOT EXISTS __sys_identity_columns (object_id int, name nvarchar(128) COLLATE NOCASE, column_id int);
CREATE TEMP TABLE IF NOT EXISTS __sys_foreign_key_columns (constraint_object_id int, constraint_column_id int, parent_object_id int, parent_column_id int, referenced_object_id int, referenced_column_id int);
CREATE TEMP TABLE IF NOT EXISTS __sys_databases (name nvarchar(128) COLLATE NOCASE, database_id int, is_broker_enabled bit, owner_sid varbinary(85));
CREATE TEMP TABLE IF NOT EXISTS __sys_database_principals (name nvarchar(128) COLLATE NOCASE, sid varbinary(85), type char(1));
DELETE FROM __is_tables; DELETE FROM __is_columns; DELETE FROM __is_table_constraints; DELETE FROM __is_key_column_usage;
DELETE FROM __sys_objects; DELETE FROM __sys_tables; DELETE FROM __sys_columns; DELETE FROM __sys_identity_columns;
DELETE FROM __sys_foreign_key_columns; DELETE FROM __sys_databases; DELETE FROM __sys_database_principals;";

        public static List<TableDef> Tables(SqliteConnection conn)
        {
            var defs = new List<TableDef>();
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT sql FROM main.sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite\\_%' ESCAPE '\\' AND name NOT LIKE '\\_\\_%' ESCAPE '\\' ORDER BY name";
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) defs.Add(TableDef.Parse(Lexer.Lex(r.GetString(0))));
            }
            return defs;
        }

        public static void Refresh(SqliteSession s)
        {
            long version = Convert.ToInt64(s.Scalar("PRAGMA main.schema_version"));
            if (version == s.CatalogVersion) return;
            s.Exec(Ddl);
            string db = s.DatabaseName;
            var tables = Tables(s.Connection);
            var ids = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            // Object ids follow the tables' order by name (first 1000, next 1016, and so on), so
            // adding or dropping a table can shift the ids of others, while SQL Server's object_id
            // stays with its object.
            for (int i = 0; i < tables.Count; i++) ids[tables[i].Name] = 1000 + i * 16;
            int next = 100000;
            s.Exec("SAVEPOINT __catalog");
            {
                foreach (var t in tables)
                {
                    int tid = ids[t.Name];
                    Insert(s, "__is_tables", db, "dbo", t.Name, "BASE TABLE");
                    Insert(s, "__sys_objects", t.Name, tid, 0, "U", "USER_TABLE");
                    Insert(s, "__sys_tables", t.Name, tid);
                    for (int c = 0; c < t.Columns.Count; c++)
                    {
                        var col = t.Columns[c];
                        string b = col.Identity ? "int" : SqlTypeMap.Base(col.Type);
                        // NUMERIC_PRECISION and NUMERIC_SCALE are always null here, where SQL
                        // Server fills them for numeric columns, and every table is listed under
                        // schema dbo.
                        Insert(s, "__is_columns", db, "dbo", t.Name, col.Name, c + 1, col.Default == null ? null : "(" + col.Default + ")",
                               col.NotNull || col.Identity ? "NO" : "YES", b, MaxLength(col.Type), null, null);
                        Insert(s, "__sys_columns", tid, col.Name, c + 1, col.NotNull || col.Identity ? 0 : 1, col.Identity ? 1 : 0);
                        if (col.Identity) Insert(s, "__sys_identity_columns", tid, col.Name, c + 1);
                    }
                    int n = 0;
                    foreach (var k in t.Constraints)
                    {
                        n++;
                        // A constraint without a name gets PK_Table, or the first two letters of
                        // its kind, the table and its ordinal (FO_Orders_2 for a second, unnamed
                        // foreign key); SQL Server makes up other names.
                        string name = k.Name ?? (k.Kind == "PRIMARY KEY" ? "PK_" + t.Name : k.Kind.Substring(0, 2) + "_" + t.Name + "_" + n);
                        int kid = next++;
                        string type = k.Kind == "FOREIGN KEY" ? "F" : k.Kind == "PRIMARY KEY" ? "PK" : k.Kind == "UNIQUE" ? "UQ" : "C";
                        Insert(s, "__sys_objects", name, kid, tid, type, k.Kind.Replace(' ', '_') + "_CONSTRAINT");
                        Insert(s, "__is_table_constraints", db, "dbo", name, db, "dbo", t.Name, k.Kind);
                        for (int c = 0; c < k.Columns.Count; c++)
                        {
                            Insert(s, "__is_key_column_usage", db, "dbo", name, db, "dbo", t.Name, k.Columns[c], c + 1);
                            TableDef rt = k.RefTable == null ? null : tables.FirstOrDefault(x => x.Name.Equals(k.RefTable, StringComparison.OrdinalIgnoreCase));
                            if (rt != null)
                                Insert(s, "__sys_foreign_key_columns", kid, c + 1, tid, 1 + t.Columns.FindIndex(x => x.Name.Equals(k.Columns[c], StringComparison.OrdinalIgnoreCase)),
                                       ids[rt.Name], 1 + rt.Columns.FindIndex(x => c < k.RefColumns.Count && x.Name.Equals(k.RefColumns[c], StringComparison.OrdinalIgnoreCase)));
                        }
                    }
                    foreach (var col in t.Columns.Where(x => x.DefaultName != null))
                        Insert(s, "__sys_objects", col.DefaultName, next++, tid, "D", "DEFAULT_CONSTRAINT");
                }
                int dbid = 1;
                // A server's databases have its query notifications (Service Broker on); each is owned by dbo.
                foreach (var name in s.Host == null ? new[] { db } : s.Host.Databases)
                    Insert(s, "__sys_databases", name, dbid++, s.Host == null ? 0 : 1, new byte[] { 1 });
                // sys.database_principals holds only dbo here, while SQL Server also lists
                // principals such as guest, public, sys and INFORMATION_SCHEMA.
                Insert(s, "__sys_database_principals", "dbo", new byte[] { 1 }, "S");
                s.Exec("RELEASE __catalog");
            }
            s.CatalogVersion = Convert.ToInt64(s.Scalar("PRAGMA main.schema_version"));
        }

        static object MaxLength(string type)
        {
            string b = SqlTypeMap.Base(type);
            if (b == "ntext") return 1073741823;
            if (b == "text" || b == "image") return 2147483647;
            int p = type.IndexOf('(');
            if (p < 0 || !(b.Contains("char") || b.Contains("binary"))) return null;
            string n = type.Substring(p + 1).TrimEnd(')').Trim();
            int len;
            return int.TryParse(n, out len) ? (object)len : -1;
        }

        static void Insert(SqliteSession s, string table, params object[] values)
        {
            using (var cmd = s.Connection.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO temp." + table + " VALUES (" + string.Join(", ", values.Select((v, i) => "@v" + i)) + ")";
                for (int i = 0; i < values.Length; i++) cmd.Parameters.Add(new SqliteParameter("@v" + i, values[i] ?? DBNull.Value));
                cmd.ExecuteNonQuery();
            }
        }
    }
}
