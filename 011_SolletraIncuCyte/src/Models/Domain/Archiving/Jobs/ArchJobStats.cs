using Solletra.IncuCyte.Models.Data.LinqToSql.Archiving;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IO;
using System;
using System.IO;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs
{
    /// <summary>
    /// Timing and size of a finished archive job.
    /// </summary>
    public class ArchJobStats
    {
        /// <summary>
        /// Returns null when the job is unknown, or is missing its start or completion time.
        /// </summary>
        public static ArchJobStats LoadLocalStats(int archiveJobID, ArchiveJobRepository repo)
        {
            ArchiveJob result = repo.TableWraps.ArchiveJobs.GetArchiveJob(archiveJobID);
            if (result == null)
                return null;
            if (!result.CreateBeginAt.HasValue || !result.CompletedAt.HasValue)
                return null;
            return LoadLocalStats(result.ArchiveDir, result.CreateBeginAt.Value, result.CompletedAt.Value);
        }

        public static ArchJobStats LoadLocalStats(string archiveDir, DateTime createdAt, DateTime completedAt)
        {
            // Size is measured now from disk, so it reflects the folder's current contents, not
            // its contents at completion.
            long bytes = SnIO.GetDirSize_bytes(new DirectoryInfo(archiveDir), true);
            return new ArchJobStats(createdAt, completedAt, bytes);
        }

        public ArchJobStats(DateTime aCreatedAt, DateTime aCompletedAt, long aSize_bytes)
        {
            this.CreatedAt = aCreatedAt;
            this.CompletedAt = aCompletedAt;
            this.Size_bytes = aSize_bytes;
        }

        public DateTime CreatedAt { get; private set; }


        public DateTime CompletedAt { get; private set; }


        public TimeSpan Duration
        {
            get
            {
                // Computed once and cached. The inputs have private setters and are only set in
                // the constructor, so the cached value cannot go stale.
                if (!this._Duration.HasValue) {
                    this._Duration = new TimeSpan?(this.CompletedAt - this.CreatedAt);
                }
                return this._Duration.Value;
            }
        }

        public long Size_bytes { get; private set; }


        private TimeSpan? _Duration;
    }
}
