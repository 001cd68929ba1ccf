/*
 * Binds an ArchiveJobDBDataContext to the connection and transaction of a ConnectionContext
 * supplied by the caller. It also lazily builds a type converter and a table wrap set over that
 * data context. Callers read and write through DB or ArchJDbTableWraps, then finish with Commit or
 * Rollback. Disposal disposes the data context and then the supplied ConnectionContext, so this
 * object takes ownership of it.
 */
using Solletra.IncuCyte.Models.Data.LinqToSql.Archiving;
using System.Data.Common;


namespace Solletra.IncuCyte.Models.Data
{
    public class ArchiveJobDbContext : DisposableBase
    {
        private ConnectionContext ConnectionContext;
        
        private ArchiveJobDbTypeConverter _TypeConverter;
        private ArchiveJobDbTableWrapSet _ArchJDbTableWraps;

        public ArchiveJobDbContext(ConnectionContext aConnectionContext)
        {
            ConnectionContext = aConnectionContext;
            DB = new ArchiveJobDBDataContext(ConnectionContext.Connection);
            // The cast requires the context's transaction to be a DbTransaction; binding it makes
            // SubmitChanges run inside the same transaction that Commit and Rollback end.
            DB.Transaction = (DbTransaction)ConnectionContext.Transaction;
        }

        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed)
                return;
            base.Dispose(userCalled);
            // Managed members are released only on an explicit Dispose, not on the finalizer path.
            if (userCalled)
            {
                if (DB != null)
                {
                    DB.Dispose();
                    DB = null;
                }
                if (ConnectionContext != null)
                {
                    ConnectionContext.Dispose();
                    ConnectionContext = null;
                }
            }
        }

        public ArchiveJobDBDataContext DB { get; private set; }

        public ArchiveJobDbTypeConverter TypeConverter
        {
            get
            {
                if (_TypeConverter == null) _TypeConverter = new ArchiveJobDbTypeConverter();
                return _TypeConverter;
            }
        }


        public ArchiveJobDbTableWrapSet ArchJDbTableWraps
        {
            get
            {
                // Built on first use from the current DB and TypeConverter, and then reused for
                // the life of this object.
                if (_ArchJDbTableWraps == null) _ArchJDbTableWraps = new ArchiveJobDbTableWrapSet(DB, TypeConverter);
                return _ArchJDbTableWraps;
            }
        }


        public void Commit()
        {
            // Pending changes must be submitted before the commit so that they become part of the
            // transaction being committed.
            DB.SubmitChanges();
            ConnectionContext.CommitTransaction();
        }

        public void Rollback()
        {
            // Only the database transaction is rolled back; nothing here clears the changes the
            // data context is still tracking.
            ConnectionContext.RollbackTransaction();
        }

    }
}
