/*
 * Holds the start time, completion time and on-disk size of a finished archive job, and formats
 * them as a log line. LoadLocalStats looks the job up by ID and returns null when the job is
 * missing or lacks either timestamp. Otherwise it sums the archive folder's size at the time of
 * the call. Duration is computed once and cached, which cannot go stale because the times are set
 * only by the constructor.
 */
using Solletra.IncuCyte.Models.Data.LinqToSql.Archiving;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IO;
using System;
using System.IO;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs
{
    public class ArchJobStats
    {
        public static ArchJobStats LoadLocalStats(int archiveJobID, ArchiveJobRepository repo)
        {
            ArchiveJob result = repo.TableWraps.ArchiveJobs.GetArchiveJob(archiveJobID);
            if (result == null)
                return null;
            // A job that never began or never completed yields null, not stats with a guessed
            // time.
            if (!result.CreateBeginAt.HasValue || !result.CompletedAt.HasValue)
                return null;
            return LoadLocalStats(result.ArchiveDir, result.CreateBeginAt.Value, result.CompletedAt.Value);
        }

        public static ArchJobStats LoadLocalStats(string archiveDir, DateTime createdAt, DateTime completedAt)
        {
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
                if (!this._Duration.HasValue) {
                    // Negative when CompletedAt is earlier than CreatedAt.
                    this._Duration = new TimeSpan?(this.CompletedAt - this.CreatedAt);
                }
                return this._Duration.Value;
            }
        }

        public long Size_bytes { get; private set; }

        /// <summary>For the archive log, e.g. "Archived 1.50 GB in 00:12:30 (2.05 MB/s).".</summary>
        public string Description
        {
            get
            {
                var describer = new Solletra.Text.BestBinaryUnitDescriber();
                var size = describer.Describe(Size_bytes);
                var seconds = Duration.TotalSeconds;
                // The rate is bytes per second, and a zero or negative duration gives a rate of 0
                // instead of a division. In the example, 1.5 GB in 00:12:30 (750 s) is the size
                // divided by 750 per second.
                var rate = describer.Describe(seconds > 0 ? Size_bytes / seconds : 0);
                // The hh specifier shows only the hours part of the TimeSpan, so a job lasting a
                // day or more drops the whole days from the text.
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, "Archived {0:0.00} {1} in {2:hh\\:mm\\:ss} ({3:0.00} {4}/s).",
                    size.Value, size.Unit, Duration, rate.Value, rate.Unit);
            }
        }


        private TimeSpan? _Duration;
    }
}
