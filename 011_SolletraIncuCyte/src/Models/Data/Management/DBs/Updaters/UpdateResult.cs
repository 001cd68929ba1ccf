/*
 * Abstract base for the results of a database update run. It holds start and stop times, per-area
 * unexpected exceptions, job DB results and four finalization file lists, and turns them into a
 * text report. Subclasses provide the updater description and the IncuCyteDB and UtilityDB
 * results, and say whether a UtilityDB result exists at all. HasAnyError combines every error
 * source and picks the report heading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobDBs;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.UtilityDBs;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters
{
    public abstract class UpdateResult
    {
        public DateTime? StartAt;
        public DateTime? StopAt;

        public Exception TotallyUnexpectedUpdateIncuCyteDbEx;
        /// <summary>
        /// Created on first read through UpdateJobDbSetResults.
        /// </summary>
        private List<AlysJobDbUpdateResult> _UpdateJobDbSetResults;
        public Exception TotallyUnexpectedUpdateJobDbSetEx;
        public Exception TotallyUnexpectedUpdateUtilityDbEx;

        protected abstract string UpdaterDescription { get; }
        public abstract IncuCyteDbUpdateResult GetUpdateIncuCyteDbResult();
        protected abstract bool ProvidesUpdateUtilityDbResult { get; }
        public abstract UtilityDbUpdateResult GetUpdateUtilityDbResult();

        protected UpdateResult()
        {
            this.Finalized = new List<UpdateFileName>();
            this.FinalizationSkippedNoUpdate = new List<UpdateFileName>();
            this.FinalizationSkippedEx = new List<UpdateFileName>();
            this.FinalizationFailed = new List<FinalizationFailedUpdateFileName>();
        }

        /// <summary>
        /// True only when the result itself carries an exception and there was no unexpected
        /// exception; the unexpected case is checked separately in HasAnyError.
        /// </summary>
        public bool HasIncuCyteDbErr
        {
            get
            {
                return this.TotallyUnexpectedUpdateIncuCyteDbEx == null && this.GetUpdateIncuCyteDbResult() != null && this.GetUpdateIncuCyteDbResult().Ex != null;
            }
        }
        /// <summary>
        /// The getter never returns null: a null backing field, including one set to null, is
        /// replaced with a new empty list on the next read.
        /// </summary>
        public List<AlysJobDbUpdateResult> UpdateJobDbSetResults
        {
            get
            {
                if (this._UpdateJobDbSetResults == null)
                    this._UpdateJobDbSetResults = new List<AlysJobDbUpdateResult>();
                return this._UpdateJobDbSetResults;
            }
            set
            {
                this._UpdateJobDbSetResults = value;
            }
        }
        public bool HasUtilityDbErr
        {
            get
            {
                return this.TotallyUnexpectedUpdateUtilityDbEx == null && this.GetUpdateUtilityDbResult() != null && this.GetUpdateUtilityDbResult().Ex != null;
            }
        }

        /// <summary>
        /// The unexpected IncuCyteDB and UtilityDB exceptions and the UtilityDB result error are
        /// counted here as well, so a run that failed only in those places is reported as failed in
        /// the heading.
        /// </summary>
        public bool HasAnyError
        {
            get
            {
                if (this.HasIncuCyteDbErr)
                    return true;
                if (this.TotallyUnexpectedUpdateIncuCyteDbEx != null)
                    return true;
                if (this.HasUtilityDbErr)
                    return true;
                if (this.TotallyUnexpectedUpdateUtilityDbEx != null)
                    return true;
                if (this.TotallyUnexpectedUpdateJobDbSetEx != null)
                    return true;
                if (this.UpdateJobDbSetResults != null)
                {
                    // Any single job DB result with an exception marks the whole run as failed.
                    if (this.UpdateJobDbSetResults.Where(r => r.Ex != null).Any())
                        return true;
                }
                if (this.FinalizationFailed.Any())
                    return true;
                return false;
            }
        }
        /// <summary>
        /// These lists are created in the constructor and have private setters, so they are never
        /// null; callers only add to them.
        /// </summary>
        public List<UpdateFileName> Finalized { get; private set; }
        public List<UpdateFileName> FinalizationSkippedNoUpdate { get; private set; }
        public List<UpdateFileName> FinalizationSkippedEx { get; private set; }
        public List<FinalizationFailedUpdateFileName> FinalizationFailed { get; private set; }

        /// <summary>
        /// With failuresOnly, the heading block appears only when there is an error; jobIdStart
        /// only adds a note line to the heading.
        /// </summary>
        public String GetReport(bool failuresOnly = false, int? jobIdStart = null)
        {
            StringBuilder sb = new StringBuilder();
            this.AppendReport(sb, failuresOnly, jobIdStart);
            return sb.ToString();
        }

        public void AppendReport(StringBuilder sb, bool failuresOnly, Int32? jobIdStart=null)
        {
            bool hasError = this.HasAnyError;

            // With failuresOnly true and no error, the heading is skipped but the DB sections
            // below are still appended, each asked for its own failures-only report.
            if ((!failuresOnly) || (hasError))
            {
                if (hasError)
                {
                    sb.AppendLine("The {0} failed.".FormatSafe(this.UpdaterDescription));
                    sb.AppendLine("--------------------------");
                }
                else
                {
                    sb.AppendLine("The {0} completed successfully.".FormatSafe(this.UpdaterDescription));
                    sb.AppendLine("------------------------------------------");
                }

                if (this.StartAt.HasValue)
                    sb.AppendSafe(true, "Start:     {0}", this.StartAt.Value);
                if (this.StopAt.HasValue)
                    sb.AppendSafe(true, "Stop:      {0}", this.StopAt.Value);
                if (this.StartAt.HasValue && this.StopAt.HasValue)
                {
                    // Lifting both nullable times gives the elapsed time, for example a start of
                    // 10:00 and a stop of 10:05 gives 00:05:00.
                    TimeSpan? duration = this.StopAt - this.StartAt;
                    sb.AppendSafe(true, "Duration:  {0}", duration);
                }
                if (jobIdStart != null)
                {
                    sb.AppendSafe(true, "*** ONLY updated Analysis Jobs for JobID > {0} ***", jobIdStart.Value);
                }
                if ((this.StartAt.HasValue) || (this.StopAt.HasValue))
                {
                    sb.AppendLine("------------------------------------------");
                }
                sb.AppendLine();
            }

            // A null IncuCyteDB result is reported as a failure, with the unexpected exception's
            // full report when one was caught.
            if (this.GetUpdateIncuCyteDbResult() != null)
            {
                int length = sb.Length;
                sb.AppendLine(this.GetUpdateIncuCyteDbResult().GetReport(failuresOnly));
                if (sb.Length != length)
                    sb.AppendLine();
            }
            else
            {
                sb.AppendLine("Failed to get IncuCyteDB results");
                if (this.TotallyUnexpectedUpdateIncuCyteDbEx != null)
                    sb.AppendLine(this.TotallyUnexpectedUpdateIncuCyteDbEx.GetFullReport());
                sb.AppendLine();
            }
            if (this.TotallyUnexpectedUpdateJobDbSetEx != null)
            {
                sb.AppendLine("An unexpected general error occurred updating JobDBs:");
                sb.AppendLine(this.TotallyUnexpectedUpdateJobDbSetEx.GetFullReport());
                sb.AppendLine();
            }
            if(this.UpdateJobDbSetResults != null)
            {
                int length = sb.Length;
                foreach (AlysJobDbUpdateResult r in this.UpdateJobDbSetResults)
                    sb.AppendLine(r.GetReport(failuresOnly));
                if (sb.Length != length)
                    sb.AppendLine();
            }
            // Subclasses that do not provide a UtilityDB result get a fixed note line instead of a
            // section.
            if (this.ProvidesUpdateUtilityDbResult)
            {
                var utilityDbUpdateResult = this.GetUpdateUtilityDbResult();
                if (utilityDbUpdateResult != null)
                {
                    int length = sb.Length;
                    sb.AppendLine(utilityDbUpdateResult.GetReport(failuresOnly));
                    if (sb.Length != length)
                        sb.AppendLine();
                }
                else
                {
                    sb.AppendLine("Failed to get UtilityDB results");
                    if (this.TotallyUnexpectedUpdateUtilityDbEx != null)
                        sb.AppendLine(this.TotallyUnexpectedUpdateUtilityDbEx.GetFullReport());
                    sb.AppendLine();
                }
            }
            else
            {
                sb.AppendLine("UtilityDB results are not provided.");
                sb.AppendLine();
            }
            // Successful finalizations and no-change skips are left out in failures-only mode;
            // skips caused by a failed task and failed finalizations are always listed.
            if (this.Finalized.Any() && !failuresOnly)
            {
                sb.AppendLine("Finalized (back-up made, in-place-update replaced in-use filename) file updates:");
                foreach (UpdateFileName fn in this.Finalized)
                    sb.AppendLine(fn.SourceFileName.FullName);
                sb.AppendLine();
            }
            if (this.FinalizationSkippedNoUpdate.Any() && !failuresOnly)
            {
                sb.AppendLine("Finalization skipped (no changes and any existing pre-update-backup file preserved) file updates:");
                foreach (UpdateFileName fn in this.FinalizationSkippedNoUpdate)
                    sb.AppendLine(fn.SourceFileName.FullName);
                sb.AppendLine();
            }
            if (this.FinalizationSkippedEx.Any())
            {
                sb.AppendLine("Finalization skipped (update task failed) file updates:");
                foreach (UpdateFileName fn in this.FinalizationSkippedEx)
                    sb.AppendLine(fn.SourceFileName.FullName);
                sb.AppendLine();
            }
            if (this.FinalizationFailed.Any())
            {
                sb.AppendLine("Finalization (back-up made, in-place-update replaced in-use filename) FAILED file updates:");
                // Each failed file is followed by the full report of the exception that stopped
                // its finalization.
                foreach (FinalizationFailedUpdateFileName ff in this.FinalizationFailed)
                {
                    sb.AppendLine(ff.FileName.SourceFileName.FullName);
                    sb.AppendLine(ff.Ex.GetFullReport());
                }
            }
        }
    }
}
