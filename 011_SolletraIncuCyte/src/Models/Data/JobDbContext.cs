/*
 * Opens the per-job database for one job ID and binds a JobDbDataContext to it. It first checks
 * that the job's database file exists. If the file is missing, it asks the Jobs table whether the
 * job is deleted and throws one of three JobDbNotFound exceptions accordingly. Otherwise it builds
 * a JobDbConnectionContext from the job's connection string and attaches the data context to that
 * context's transaction. Callers work through DB or TableWraps and finish with Commit or Rollback;
 * this object owns the connection context and disposes it.
 */
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Data.JobEntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System;
using System.Data.Common;
using System.Xml.Serialization;
using System.IO;
namespace Solletra.IncuCyte.Models.Data
{
    public class JobDbContext : DisposableBase
    {
        private DbContext DbContext;

        private JobDbTypeConverter _TypeConverter;
        private JobDbTableWrapSet _TableWraps;

        public JobDbContext(DbContext aDbContext, int jobID)
        {
            SnAssert.NotNull(aDbContext);
            DbContext = aDbContext;
            DbContext.EnableAspNetSqlCeUse();

            string connectionString;

            // The existence check runs before any connection is opened, so a missing file is
            // reported as one of the exceptions below rather than as a connection error.
            if (!File.Exists(DbContext.RepositorySet.SpecialIO.FormAlysJobDbPath(jobID)))
            {
                bool jobDeleted;
                // A failed deletion lookup becomes its own not-found message, separate from the
                // deleted and not-deleted cases.
                try
                {
                    var form = DbContext.RepositorySet.Jobs.TableWrap;
                    jobDeleted = form.IsJobDeleted(jobID); 
                }
                catch (Exception ex)
                {
                    // Only ex.Message is carried into the new exception, so the full original
                    // exception reaches just the trace.
                    SnTrace.WriteLine(ex);
                    throw new JobDbNotFoundException(
                        "Database for JobID {0} was not found. An error occurred trying to decide if it has been deleted or not yet created. Err={1}",
                        jobID, ex.Message);
                }
                if (jobDeleted)
                    throw new JobDbNotFoundJobDeletedException("Database for JobID {0} was not found and the entity has been deleted.", jobID);
                throw new JobDbNotFoundJobNotDeletedException("Database for JobID {0} was not found but the entity is not deleted.", jobID);
            }
            // Reached only when the database file exists.
            connectionString = DbContext.RepositorySet.SpecialIO.GetAlysJobDbConnectionString(jobID);

            // Whether the connection is shared from SqlCeConnectionCache is decided by the
            // repository set, not by the caller.
            JobConnectionContext = new JobDbConnectionContext(jobID, DbContext.RepositorySet.UsesCachedSqlCeConnections, connectionString);

            DB = new JobDbDataContext(JobConnectionContext.Connection);
            DB.Transaction = (DbTransaction)JobConnectionContext.Transaction;
        }

        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed)
                return;
            base.Dispose(userCalled);
            // Unlike ArchiveJobDbContext, these members are disposed whether or not userCalled is
            // true.
            if (DB != null)
            {
                DB.Dispose();
                DB = null;
            }
            if (JobConnectionContext != null)
            {
                JobConnectionContext.Dispose();
                JobConnectionContext = null;
            }
        }

        private JobDbConnectionContext JobConnectionContext { get; set; }

        /// <summary>
        /// Reads through the connection context, so it works only until disposal sets that context
        /// to null.
        /// </summary>
        public int JobID { get { return JobConnectionContext.JobID; } }

        public JobDbDataContext DB { get; private set; }

        public JobDbTypeConverter TypeConverter
        {
            get
            {
                if (_TypeConverter == null) _TypeConverter = new JobDbTypeConverter();
                return _TypeConverter;
            }
        }

        public JobDbTableWrapSet TableWraps
        {
            get
            {
                // Built from DB alone on first use and reused afterwards.
                if (_TableWraps == null) _TableWraps = new JobDbTableWrapSet(DB);
                return _TableWraps;
            }
        }

        public void Commit()
        {
            // Submit first so the pending changes are inside the transaction being committed.
            DB.SubmitChanges();
            JobConnectionContext.CommitTransaction();
        }

        public void Rollback()
        {
            JobConnectionContext.RollbackTransaction();
        }

    }
}
