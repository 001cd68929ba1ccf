using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
    /// <summary>
    /// Runs SQL Server's sp_spaceused for one table on the command's open connection.
    /// </summary>
    public class sp_spaceused
    {
        public sp_spaceused_result Execute(SqlCommand command, string tableName)
        {
            command.CommandText = "sp_spaceused";
            command.CommandType = CommandType.StoredProcedure;
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@objname", tableName);
            using (IDataReader reader = command.ExecuteReader())
            {
                if (!reader.Read())
                    throw new InvalidOperationException("sp_spaceused returned no row for table " + tableName);
                return new sp_spaceused_result(Convert.ToString(reader["rows"]), Convert.ToString(reader["data"]),
                    Convert.ToString(reader["index_size"]));
            }
        }
    }

    /// <summary>
    /// One row of sp_spaceused: the figures as the procedure reports them ("128 KB") and as numbers.
    /// </summary>
    public class sp_spaceused_result
    {
        public sp_spaceused_result(string rows, string data, string indexSize)
        {
            Rows = rows;
            Data = data;
            IndexSize = indexSize;
            TypedValues = new Typed
            {
                RowCount = ToLong(rows),
                UsedTotal_kb = ToLong(data) + ToLong(indexSize)
            };
        }

        public string Rows { get; }
        public string Data { get; }
        public string IndexSize { get; }
        public Typed TypedValues { get; }

        public class Typed
        {
            public long RowCount;
            /// <summary>Space used by the table's data and indexes.</summary>
            public long UsedTotal_kb;
        }

        private static long ToLong(string figure)
        {
            return long.Parse(new string(figure.Where(char.IsDigit).ToArray()));
        }
    }
}
