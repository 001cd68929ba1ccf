/*
 * A SQL Server CE ConnectionContext that gets its connection from SnSqlCeConnection, either cached
 * or fresh. It records which kind it got, so base disposal knows whether to close the connection.
 * Transaction and command creation is serialized across all instances by a static lock, so
 * contexts sharing one cached connection begin their transactions one at a time. Each read of the
 * adapter or command builder returns a new object.
 */
using System.Data.SqlServerCe;
using System.Data.Common;

namespace Solletra.IncuCyte.Models.Data
{
    public class SqlCeConnectionContext : ConnectionContext
    {
        private static readonly object CreateLock = new object();

        private bool _UsesCachedConnection;

        public SqlCeConnectionContext(bool aUsesCachedConnections, string aConnectionString) 
            : this(SnSqlCeConnection.GetOpenConnection(aUsesCachedConnections, aConnectionString))
        {
            // Set after the chained constructor has finished, so the flag is still false while the
            // private constructor runs.
            _UsesCachedConnection = aUsesCachedConnections;
        }

        /// <summary>
        /// Uses the base's parameterless constructor and repeats its setup here, but inside
        /// CreateLock.
        /// </summary>
        private SqlCeConnectionContext(System.Data.IDbConnection aOpenConnection)
        {
            SnAssert.NotNull(aOpenConnection);
            DebugID = 0;
            Connection = aOpenConnection;
            lock (CreateLock)
            {
                Transaction = Connection.BeginTransaction();
                Command = Connection.CreateCommand();
                Command.Transaction = Transaction;
            }
        }

        public override bool UsesCachedConnection { get { return _UsesCachedConnection;  } }

        public override DbDataAdapter DataAdapter
        {
            get { return new SqlCeDataAdapter(); }
        }


        public override DbCommandBuilder DataAdapterCommandBuilder
        {
            get { return new SqlCeCommandBuilder(); }
        }
        
    }
}
