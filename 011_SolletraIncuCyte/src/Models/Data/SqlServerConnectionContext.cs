/*
 * A ConnectionContext for full SQL Server that opens a new SqlConnection for each context. It
 * passes that connection to the base constructor, which begins the transaction and creates the
 * command. The connection is never cached, so disposal always closes it. The adapter and command
 * builder getters return new instances on each read.
 */
using System.Data.SqlClient;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.Data.Common;

namespace Solletra.IncuCyte.Models.Data
{
    public class SqlServerConnectionContext : ConnectionContext
    {
        /// <summary>
        /// The connection must already be open before the base constructor runs, because that
        /// constructor begins a transaction on it.
        /// </summary>
        private static SqlConnection CreateOpenConnection(string aConnectionString)
        {
            var conn = new SqlConnection(aConnectionString);
            conn.Open();
            return conn;

        }
        public SqlServerConnectionContext(string aConnectionString) : 
            base(CreateOpenConnection(aConnectionString))
        {
        }

        public override bool UsesCachedConnection { get { return false; } }

        public override DbDataAdapter DataAdapter
        {
            get { return new SqlDataAdapter(); }
        }

        public override System.Data.Common.DbCommandBuilder DataAdapterCommandBuilder
        {
            get { return new SqlCommandBuilder(); }
        }
    }
}
