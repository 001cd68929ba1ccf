/*
 * Abstract base that pairs an open IDbConnection with a single transaction begun on it and a
 * single command enlisted in that transaction. Subclasses supply the provider-specific data
 * adapter and command builder, and report whether the connection comes from a cache. Commit and
 * rollback both act on that one transaction. Disposal releases the transaction and the command,
 * but closes the connection only when it is not cached, so a shared cached connection stays open
 * for later contexts.
 */
using System.Data;
using System.Data.Common;

namespace Solletra.IncuCyte.Models.Data
{
    public abstract class ConnectionContext : DisposableBase
    {
        protected int DebugID;

        /// <summary>
        /// Lets subclasses assign Connection, Transaction and Command themselves instead of going
        /// through the setup below.
        /// </summary>
        protected ConnectionContext() { }

        protected ConnectionContext(System.Data.IDbConnection aOpenConnection)
        {
            SnAssert.NotNull(aOpenConnection);
            DebugID = 0;
            Connection = aOpenConnection;
            // The transaction begins at construction, so every context starts with one open
            // transaction, and the command is tied to it.
            Transaction = Connection.BeginTransaction();
            Command = Connection.CreateCommand();
            Command.Transaction = Transaction;
        }

        public string ConnectionString
        {
            get
            {
                if (Connection == null) return null;
                return Connection.ConnectionString;
            }
        }

        public IDbConnection Connection { get; protected set; }
        public IDbTransaction Transaction { get; protected set; }
        public IDbCommand Command { get; protected set; }

        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed)
                return;
            base.Dispose(userCalled);
            if (userCalled)
            {
                if (Transaction != null)
                {
                    Transaction.Dispose();
                    Transaction = null;
                }
                if (Command != null)
                {
                    Command.Dispose();
                    Command = null;
                }
                // UsesCachedConnection is the subclass's answer; a cached connection is left open
                // for the cache to close.
                if (!UsesCachedConnection && Connection!=null)
                {
                    Connection.Dispose();
                    Connection = null;
                }
            }
        }

        public void CommitTransaction()
        {
            Transaction.Commit();
        }

        public void RollbackTransaction()
        {
            Transaction.Rollback();
        }

        public abstract System.Data.Common.DbDataAdapter DataAdapter { get;  }

        public abstract DbCommandBuilder DataAdapterCommandBuilder { get; }

        public abstract bool UsesCachedConnection { get; }
    }
}
