/*
 * Wraps the LINQ to SQL tables of the archive job database behind small query classes.
 * ArchiveJobDbTableWrapSet takes one data context and hands out one wrapper per table, built on
 * first access and reused after that. ArchiveJobsTableWrap looks jobs up by ID or lists pending
 * ones. The task wrappers share SingleArchiveJobTaskTableWrap, which builds its filter as an
 * expression tree and requires exactly one row per archive job. Every query runs against the
 * context given to the set, so all wrappers share its connection and change tracking.
 */
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;

namespace Solletra.IncuCyte.Models.Data.LinqToSql.Archiving
{
    /// <summary>
    /// One wrapper per ArchiveJobDB table the archive job repository reads through, each created on
    /// first use and sharing the one data context.
    /// </summary>
    public class ArchiveJobDbTableWrapSet
    {
        private readonly ArchiveJobDBDataContext DB;
        private readonly ArchiveJobDbTypeConverter TypeConverter;

        public ArchiveJobDbTableWrapSet(ArchiveJobDBDataContext aDB, ArchiveJobDbTypeConverter aTypeConverter)
        {
            // Every wrapper below reads its table from this context, so it must be present before
            // any property is read.
            SnAssert.NotNull(aDB);
            DB = aDB;
            TypeConverter = aTypeConverter;
        }

        private ArchiveJobsTableWrap _ArchiveJobs;
        public ArchiveJobsTableWrap ArchiveJobs
        {
            // The ?? assignment builds the wrapper on the first read and returns the same instance
            // on every later read; the four task properties follow the same pattern.
            get { return _ArchiveJobs ?? (_ArchiveJobs = new ArchiveJobsTableWrap(DB.ArchiveJobs)); }
        }

        private CreateIncuCyteDbTasksTableWrap _CreateIncuCyteDbTasks;
        public CreateIncuCyteDbTasksTableWrap CreateIncuCyteDbTasks
        {
            get { return _CreateIncuCyteDbTasks ?? (_CreateIncuCyteDbTasks = new CreateIncuCyteDbTasksTableWrap(DB.CreateIncuCyteDbTasks)); }
        }

        private CopyIncuCyteDbTasksTableWrap _CopyIncuCyteDbTasks;
        public CopyIncuCyteDbTasksTableWrap CopyIncuCyteDbTasks
        {
            get { return _CopyIncuCyteDbTasks ?? (_CopyIncuCyteDbTasks = new CopyIncuCyteDbTasksTableWrap(DB.CopyIncuCyteDbTasks)); }
        }

        private CopyLicenseFilesTasksTableWrap _CopyLicenseFilesTasks;
        public CopyLicenseFilesTasksTableWrap CopyLicenseFilesTasks
        {
            get { return _CopyLicenseFilesTasks ?? (_CopyLicenseFilesTasks = new CopyLicenseFilesTasksTableWrap(DB.CopyLicenseFilesTasks)); }
        }

        private CreateCopyCreationLogTasksTableWrap _CreateCopyCreationLogTasks;
        public CreateCopyCreationLogTasksTableWrap CreateCopyCreationLogTasks
        {
            get { return _CreateCopyCreationLogTasks ?? (_CreateCopyCreationLogTasks = new CreateCopyCreationLogTasksTableWrap(DB.CreateCopyCreationLogTasks)); }
        }
    }

    public class ArchiveJobsTableWrap
    {
        private readonly Table<ArchiveJob> Table;

        public ArchiveJobsTableWrap(Table<ArchiveJob> aTable)
        {
            SnAssert.NotNull(aTable);
            Table = aTable;
        }

        /// <summary>
        /// Null when there is no such archive job; a deleted job is still returned.
        /// </summary>
        public ArchiveJob GetArchiveJob(int archiveJobID)
        {
            // FirstOrDefault turns an empty result into null instead of throwing.
            return Table.Where(j => j.ArchiveJobID == archiveJobID).FirstOrDefault();
        }

        /// <summary>
        /// Performs the same lookup, but a missing job raises ArchiveJobNotFoundException, with the
        /// ID passed as the message's format argument.
        /// </summary>
        public ArchiveJob GetAssertedArchiveJob(int archiveJobID)
        {
            var job = GetArchiveJob(archiveJobID);
            if (job == null)
                throw new ArchiveJobNotFoundException("There is no archive job for ArchiveJobID {0}", archiveJobID);
            return job;
        }

        /// <summary>
        /// Jobs still to be processed: neither completed nor deleted.
        /// </summary>
        public IEnumerable<ArchiveJob> GetProcessPendingJobs()
        {
            // ToList runs the query at once, so callers get a fixed snapshot, and enumerating it
            // again does not query the database again.
            return Table.Where(j => j.CompletedAt == null && j.DeletedAt == null).ToList();
        }
    }

    /// <summary>
    /// The task tables that hold exactly one row per archive job; a missing row throws.
    /// </summary>
    public abstract class SingleArchiveJobTaskTableWrap<TTask> where TTask : class, IArchiveJobTask
    {
        private readonly Table<TTask> Table;

        protected SingleArchiveJobTaskTableWrap(Table<TTask> aTable)
        {
            SnAssert.NotNull(aTable);
            Table = aTable;
        }

        /// <summary>
        /// The predicate names the task class's own ArchiveJobID column: the LINQ to SQL of Mono maps
        /// no interface member.
        /// </summary>
        protected TTask GetSingle(int archiveJobID)
        {
            // Builds t => t.ArchiveJobID == archiveJobID by hand. TTask must expose a public int
            // property with that name: GetProperty does not find an explicitly implemented
            // interface property, and a property of another type makes Expression.Equal throw.
            var t = Expression.Parameter(typeof(TTask), "t");
            var isJob = Expression.Equal(Expression.Property(t, typeof(TTask).GetProperty(nameof(IArchiveJobTask.ArchiveJobID))), Expression.Constant(archiveJobID));
            // Single throws when no row matches and also when two or more rows match the job.
            return Table.Where(Expression.Lambda<System.Func<TTask, bool>>(isJob, t)).Single();
        }
    }

    /// <summary>
    /// Each subclass fixes TTask to one task type and exposes GetSingle under a task-specific name,
    /// adding no other behaviour.
    /// </summary>
    public class CreateIncuCyteDbTasksTableWrap : SingleArchiveJobTaskTableWrap<CreateIncuCyteDbTask>
    {
        public CreateIncuCyteDbTasksTableWrap(Table<CreateIncuCyteDbTask> aTable) : base(aTable) { }

        public CreateIncuCyteDbTask GetSingleCreateIcDbTask(int archiveJobID) { return GetSingle(archiveJobID); }
    }

    public class CopyIncuCyteDbTasksTableWrap : SingleArchiveJobTaskTableWrap<CopyIncuCyteDbTask>
    {
        public CopyIncuCyteDbTasksTableWrap(Table<CopyIncuCyteDbTask> aTable) : base(aTable) { }

        public CopyIncuCyteDbTask GetSingleCopyIcDbTask(int archiveJobID) { return GetSingle(archiveJobID); }
    }

    public class CopyLicenseFilesTasksTableWrap : SingleArchiveJobTaskTableWrap<CopyLicenseFilesTask>
    {
        public CopyLicenseFilesTasksTableWrap(Table<CopyLicenseFilesTask> aTable) : base(aTable) { }

        public CopyLicenseFilesTask GetSingleCopyLicenseFilesTask(int archiveJobID) { return GetSingle(archiveJobID); }
    }

    public class CreateCopyCreationLogTasksTableWrap : SingleArchiveJobTaskTableWrap<CreateCopyCreationLogTask>
    {
        public CreateCopyCreationLogTasksTableWrap(Table<CreateCopyCreationLogTask> aTable) : base(aTable) { }

        public CreateCopyCreationLogTask GetSingleCreateCopyCreationLogTask(int archiveJobID) { return GetSingle(archiveJobID); }
    }
}
