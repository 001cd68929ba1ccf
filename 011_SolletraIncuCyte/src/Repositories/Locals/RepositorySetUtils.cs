/*
 * Base for the per-set measuring helpers. Subclasses supply the database size and the disk usage;
 * this class adds table listings and a percent-free figure measured against the session type's
 * maximum database size. Identity-column tables are found through INFORMATION_SCHEMA, counted in
 * one UNION query, and dropped when they hold no rows. Each query opens and disposes its own
 * connection built from the set's main connection string.
 */
using Solletra.IO;
using Solletra.OSes.IO;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Solletra.Log;

namespace Solletra.IncuCyte.Repositories.Locals
{
    public abstract class RepositorySetUtils
    {

        public RepositorySetUtils(LocalRepositorySet aSet)
        {
            SnAssert.NotNull(aSet);
            this.RepoSet = aSet;
        }

        protected LocalRepositorySet RepoSet { get; private set; }

        public abstract long IncuCyteDbSize_bytes { get; }

        /// <summary>
        /// Returns a list of table names, with an IDENTITY column, except for those we don't care about.
        /// </summary>
        public IEnumerable<string> GetFixedIncuCyteDbTableNamesWithIdentityColumn()
        {
            // A fixed pair of names; no database is queried here.
            return new[]
            {
                "AlysJobs",
                "Vessels"
            };
        }

        /// <summary>
        /// Returns a list of table names, with an IDENTITY column, that have data
        /// </summary>
        public List<string> GetNonEmptyIncuCyteDbTableNamesWithIdentityColumn()
        {
            List<string> tableNames = GetIncuCyteDbTableNamesWithIdentityColumn();

            // Returning early avoids building an empty query string, which would not be valid SQL.
            if (tableNames.Count == 0)
                return tableNames;

            Dictionary<string, int> counts = GetRowCountsForTable(tableNames);

            // Removal works on the list while the loop walks the dictionary, so nothing is
            // modified during enumeration. A table whose count row could not be read has no entry
            // and stays in the list.
            foreach (KeyValuePair<string, int> count in counts)
            {
                if (count.Value == 0)
                    tableNames.Remove(count.Key);
            }

            return tableNames;
        }

        private List<string> GetIncuCyteDbTableNamesWithIdentityColumn()
        {
            var tableNames = new List<string>();
            // COLUMNPROPERTY returns 1 only for the identity column, and SQL Server allows one per
            // table, so each table name appears once, sorted by name; schema names are not
            // returned.
            const string query = @"select TABLE_NAME from INFORMATION_SCHEMA.COLUMNS where COLUMNPROPERTY(object_id(TABLE_SCHEMA + '.' + TABLE_NAME), COLUMN_NAME, 'IsIdentity') = 1 order by TABLE_NAME";

            using (var conn = new SqlConnection(RepoSet.MainDbConnectionString))
            {
                conn.Open();

                using (var cmd = new SqlCommand(query, conn))
                {
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        tableNames.Add((string)reader["TABLE_NAME"]);
                    }
                }
            }
            return tableNames;
        }

        private Dictionary<string, int> GetRowCountsForTable(List<string> tablesNames)
        {
            var sb = new StringBuilder();

            for (int i = 0; i < tablesNames.Count; i++)
            {
                var tableName = tablesNames[i];

                // For ["A","B"] this builds "SELECT 'A' AS tablename, COUNT(*) as cnt FROM [A]" +
                // newline + " UNION SELECT 'B' ... FROM [B]" + newline + ";". Single quotes are
                // doubled inside the literal and ] inside the brackets. UNION merges no rows
                // because each tablename differs.
                sb.AppendLine("SELECT '" + tableName.Replace("'", "''") + "' AS tablename, COUNT(*) as cnt FROM [" + tableName.Replace("]", "]]") + "]");

                if (i != tablesNames.Count - 1)
                    sb.Append(" UNION ");
                else
                    sb.Append(";");
            }
            string query = sb.ToString();

            var results = new Dictionary<string, int>();

            using (var conn = new SqlConnection(RepoSet.MainDbConnectionString))
            {
                conn.Open();

                using (var cmd = new SqlCommand(query, conn))
                {
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // A row that fails to cast is logged and skipped, so that table is missing
                        // from the result instead of aborting all counts.
                        try
                        {
                            var cnt = (int)reader["cnt"];
                            var table = (string)reader["tablename"];

                            results[table] = cnt;
                        }
                        catch (Exception e)
                        {
                            GUILogger.Instance.WriteLog("Error getting table count", e);
                        }
                    }
                }
            }

            return results;
        }

        public long IncuCyteDbMaxSize_bytes
        {
            get { return RepoSet.SessionType.IncuCyteDbMaxSize_bytes; }
        }

        public double IncuCyteDbPercentFree
        {
            get
            {
                long maxSize = IncuCyteDbMaxSize_bytes;
                long actualSize = IncuCyteDbSize_bytes;
                // The free amount passed is the maximum minus the current size, so a size of
                // 2,500,000 against a maximum of 10,000,000 passes 7,500,000 and 10,000,000.
                return IcCalc.GetPercentFree(maxSize - actualSize, maxSize);
            }
        }

        public abstract DiskUsage GetDiskUsage();

    }
}
