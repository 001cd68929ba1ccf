/*
 * Drives the update of a set of IncuCyte databases: a main database, the analysis job databases it
 * lists and, for some subclasses, a utility database, with the outcome collected in a
 * DbSetUpdateResult. A subclass runs the main task through DoUpdateIcDbUpdateTask, which also
 * gathers job IDs, and then calls DoAllAbsentUpdatesCommonAfterUpdateIcDbTask. That method updates
 * job databases only after a main-database success, finalizes files only when no error was
 * recorded, stamps the stop time and appends the report to a log file. Job file finalization stops
 * at the first file whose finalization throws. Progress messages from the job database updater are
 * re-raised through ProgressUpdated.
 */
using Solletra.Eventing.EventArguments;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobDBs;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.UtilityDBs;
using Solletra.IncuCyte.Models.Domain;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters
{
    /// <summary>
    /// This class performs the update of a set of IncuCyte DBs.
    /// </summary>
    public abstract class DbSetUpdater
    {
        /// <summary>
        /// Null selects every non-deleted job; a value is an inclusive lower bound and is also
        /// passed to the report.
        /// </summary>
        private int? JobIdStart;

        #region Constructors

        protected DbSetUpdater(SpecialIO aSio, int? aJobIdStart = null)
        {
            SnAssert.NotNull(aSio);

            this.SIO = aSio;
            this.JobIdStart = aJobIdStart;
        }

        #endregion



        #region Properties

        protected SpecialIO SIO { get; private set; }

        #endregion





        /// <summary>
        /// Computed on every read from the executing assembly's version; its major description tags
        /// the update file names.
        /// </summary>
        public static string CurrentUpdateVersion
        {
            get
            {
                var icVer = new IncuCyteVersion(Assembly.GetExecutingAssembly().GetName().Version);
                return icVer.MajorDescription;
            }
        }



        #region Methods

        /// <summary>
        /// Order matters: updates run first, job IDs are then read from the updated database, and
        /// the result is set last, so any exception leaves the result for the caller's catch to
        /// fill.
        /// </summary>
        protected void DoUpdateIcDbUpdateTask(IncuCyteDbUpdateTaskResult taskResult, IncuCyteDbUpdater updater)
        {
            var icDbResult = updater.DoAllAbsentUpdates();

            var analysisJobDbContext = new IncuCyteDbDataContext(updater.UpdateConnection);
            var analysisJobTableWrap = new AlysJobsTableWrap(analysisJobDbContext.AlysJobs);
            var typeConverter = new IncuCyteDbTypeConverter();

            // Example: with JobIdStart 100 and non-deleted jobs 99, 100 and 105, AlysJobIDs
            // becomes {100, 105}.
            if (JobIdStart != null)
            {
                taskResult.AlysJobIDs =
                analysisJobTableWrap.GetAllJobsNotDeleted().
                    Where(j => j.AlysJobID >= JobIdStart.Value).
                    Select(j => j.AlysJobID).ToArray();
            }
            else
            {
                taskResult.AlysJobIDs =
                analysisJobTableWrap.GetAllJobsNotDeleted().
                    Select(j => j.AlysJobID).ToArray();
            }

            taskResult.IcDbResult.SetOneNonNull(icDbResult, null);
        }



        protected void DoUpdateUtilityDbUpdateTask(UtilityDbUpdateTaskResult taskResult, UtilityDbUpdater updater)
        {
            var utilityDbResult = updater.DoAllAbsentUpdates();
            taskResult.UtilityDbResult.SetOneNonNull(utilityDbResult, null);
        }



        /// <summary>
        /// With null or empty alysJobIDs the job databases are skipped, but finalization and
        /// logging still run.
        /// </summary>
        protected void DoAllAbsentUpdatesCommonAfterUpdateIcDbTask(DbSetUpdateResult result, IEnumerable<int> alysJobIDs)
        {
            var icDbResult = result.GetUpdateIncuCyteDbResult();

            // The main database result is null after a totally unexpected exception; the job
            // databases are then left alone.
            if (icDbResult != null && icDbResult.Ex == null && alysJobIDs != null && alysJobIDs.Any())
            {
                try
                {
                    // Replaces the lazily created empty list with one result per job database.
                    result.UpdateJobDbSetResults = this.UpdateAllJobDBs(alysJobIDs);
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);

                    result.TotallyUnexpectedUpdateJobDbSetEx = ex;
                }
            }

            // Any recorded error, even one failed job database, leaves every file unfinalized.
            if (!result.HasAnyError)
            {
                FinalizeFiles(result);
            }

            // Set after finalization so the duration includes it, and before the report that
            // prints it.
            result.StopAt = DateTime.Now;

            // failuresOnly is false, so the log always gets the full report.
            this.LogUpdate(result.GetReport(false, JobIdStart));
        }



        protected List<AlysJobDbUpdateResult> UpdateAllJobDBs(IEnumerable<int> alysJobIDs)
        {
            var jobDbsUpdater = new AlysJobDbSetUpdater(alysJobIDs, SIO.FormAlysJobDbPath);

            // The handler is attached only for this run so job progress reaches this class's
            // listeners.
            jobDbsUpdater.ProgressUpdated += HandleJobDbProgressUpdate;

            var jobDbUpdResults = jobDbsUpdater.DoAllAbsentUpdates();

            jobDbsUpdater.ProgressUpdated -= HandleJobDbProgressUpdate;

            return jobDbUpdResults;
        }





        #endregion



        #region Events

        public event EventHandler<SnEventArgs<string>> ProgressUpdated;

        protected virtual void OnProgressUpdated(SnEventArgs<string> args)
        {
            // The local copy keeps a handler removed between the null check and the call from
            // causing a null invocation.
            var localHandler = this.ProgressUpdated;

            if (localHandler != null)
            {
                localHandler(this, args);
            }
        }



        private void HandleJobDbProgressUpdate(object sender, SnEventArgs<string> args)
        {
            OnProgressUpdated(args);
        }



        /// <summary>
        /// Example: with three job results where the second's finalization throws, the first is
        /// finalized, the second lands in FinalizationFailed and the third is neither touched nor
        /// listed.
        /// </summary>
        protected virtual void FinalizeFiles(DbSetUpdateResult result)
        {
            foreach (var jdbResult in result.UpdateJobDbSetResults)
            {
                var cont = Finalize(
                    updResult: result,
                    jdbResult: jdbResult);

                if (!cont)
                {
                    return;
                }
            }
        }



        //Returns true if no exception occurred
        protected bool Finalize(DbSetUpdateResult updResult, AlysJobDbUpdateResult jdbResult)
        {
            try
            {
                switch (jdbResult.Status)
                {
                    case AlysJobDbUpdateResultStatusCode.Failed:
                    case AlysJobDbUpdateResultStatusCode.SkippedBecauseFileMissing:
                        // In the base flow a Failed status blocks finalization, so only
                        // missing-file results reach this case there.
                        updResult.FinalizationSkippedEx.Add(jdbResult.FileName);
                        return true;

                    case AlysJobDbUpdateResultStatusCode.Success:
                        // No applied updates means nothing needs replacing.
                        if (!jdbResult.NoFail.DoSkips.Dos.Any())
                        {
                            updResult.FinalizationSkippedNoUpdate.Add(jdbResult.FileName);
                            return true;
                        }

                        return Finalize(
                            file: jdbResult.FileName,
                            finalized: updResult.Finalized,
                            finalizationSkippedNoUpdate: updResult.FinalizationSkippedNoUpdate,
                            failed: updResult.FinalizationFailed);

                    default:
                        // Caught below, recorded as a finalization failure and returned as false,
                        // which stops the caller's loop.
                        throw new UnexpectedCaseException(jdbResult.Status);
                }
            }
            catch (Exception ex)
            {
                updResult.FinalizationFailed.Add(new FinalizationFailedUpdateFileName(jdbResult.FileName, ex));

                return false;
            }
        }



        //Returns true if no exception occurred and finalized or skipped
        protected bool Finalize(
            UpdateFileName file,
            List<UpdateFileName> finalized,
            List<UpdateFileName> finalizationSkippedNoUpdate,
            List<FinalizationFailedUpdateFileName> failed)
        {
            try
            {
                // The returned flag decides the list: true goes to Finalized, false to
                // FinalizationSkippedNoUpdate.
                bool finalizedOccurred = file.FinalizeInPlaceUpdate();
                if (finalizedOccurred)
                {
                    finalized.Add(file);
                }
                else
                {
                    finalizationSkippedNoUpdate.Add(file);
                }

                return true;
            }
            catch (Exception ex)
            {
                failed.Add(new FinalizationFailedUpdateFileName(file, ex));

                return false;
            }
        }



        protected void LogUpdate(string report)
        {
            try
            {
                // One log file per minute; appending lets runs in the same minute share it, each
                // report followed by a blank line.
                var fileName = "{0}-DbSetUpdateLog.txt".FormatSafe(DateTime.Now.ToUnambiguousYear2MonthDayHour24MinString());

                Directory.CreateDirectory(SIO.Folders.SolletraFilesLogs);

                IncuCyteFile.Write(Path.Combine(SIO.Folders.SolletraFilesLogs, fileName), report + Environment.NewLine + Environment.NewLine, append: true);
            }
            catch (Exception ex)
            {
                // Logging failures are traced and swallowed so they cannot change the update
                // outcome.
                SnTrace.WriteLine(ex);
            }
        }

        #endregion
    }



    /// <summary>
    /// Accumulates the outcome of one set update: timings, the main, job and utility database
    /// results, unexpected exceptions and the four finalization lists, and renders them as a text
    /// report.
    /// </summary>
    public abstract class DbSetUpdateResult
    {
        #region Constructors

        protected DbSetUpdateResult()
        {
            // Created up front so finalization and reporting can add to and enumerate them without
            // null checks.
            this.Finalized = new List<UpdateFileName>();
            this.FinalizationSkippedNoUpdate = new List<UpdateFileName>();
            this.FinalizationSkippedEx = new List<UpdateFileName>();
            this.FinalizationFailed = new List<FinalizationFailedUpdateFileName>();
        }

        #endregion





        #region Properties

        public DateTime? StartAt;
        public DateTime? StopAt;

        public Exception TotallyUnexpectedUpdateIncuCyteDbEx;

        /// <summary>
        /// Backing field for the lazily created job results list.
        /// </summary>
        private List<AlysJobDbUpdateResult> _UpdateJobDbSetResults;
        public Exception TotallyUnexpectedUpdateJobDbSetEx;
        public Exception TotallyUnexpectedUpdateUtilityDbEx;

        protected abstract string UpdaterDescription { get; }


        /// <summary>
        /// This is false when a totally unexpected exception was recorded. HasAnyError counts that
        /// exception separately.
        /// </summary>
        public bool HasIncuCyteDbErr
        {
            get { return this.TotallyUnexpectedUpdateIncuCyteDbEx == null && this.GetUpdateIncuCyteDbResult() != null && this.GetUpdateIncuCyteDbResult().Ex != null; }
        }

        public List<AlysJobDbUpdateResult> UpdateJobDbSetResults
        {
            get
            {
                // The getter never returns null; assigning null yields a fresh empty list on the
                // next read.
                if (_UpdateJobDbSetResults == null)
                {
                    this._UpdateJobDbSetResults = new List<AlysJobDbUpdateResult>();
                }

                return _UpdateJobDbSetResults;
            }
            set { _UpdateJobDbSetResults = value; }
        }

        public bool HasUtilityDbErr
        {
            // Same rule as HasIncuCyteDbErr, applied to the utility database.
            get { return this.TotallyUnexpectedUpdateUtilityDbEx == null && this.GetUpdateUtilityDbResult() != null && this.GetUpdateUtilityDbResult().Ex != null; }
        }

        /// <summary>
        /// Missing-file job skips and FinalizationSkippedEx entries do not count as errors; a
        /// Failed job status or any finalization failure does.
        /// </summary>
        public bool HasAnyError
        {
            get
            {
                if (HasIncuCyteDbErr) return true;
                if (this.TotallyUnexpectedUpdateIncuCyteDbEx != null) return true;
                if (HasUtilityDbErr || this.TotallyUnexpectedUpdateUtilityDbEx != null) return true;
                if (this.TotallyUnexpectedUpdateJobDbSetEx != null) return true;

                if (this.UpdateJobDbSetResults != null &&
                    this.UpdateJobDbSetResults.Any(r => r.Status == AlysJobDbUpdateResultStatusCode.Failed)) return true;

                if (this.FinalizationFailed.Any()) return true;

                return false;
            }
        }

        /// <summary>
        /// Informational only; HasAnyError ignores this status.
        /// </summary>
        public bool SomeAlysJobDbUpdatesSkippedBecauseFileMissing
        {
            get { return this.UpdateJobDbSetResults.Any(r => r.Status == AlysJobDbUpdateResultStatusCode.SkippedBecauseFileMissing); }
        }

        public List<UpdateFileName> Finalized { get; private set; }

        public List<UpdateFileName> FinalizationSkippedNoUpdate { get; private set; }

        /// <summary>
        /// Files whose update failed or whose file was missing, so no finalization was tried.
        /// </summary>
        public List<UpdateFileName> FinalizationSkippedEx { get; private set; }

        public List<FinalizationFailedUpdateFileName> FinalizationFailed { get; private set; }

        #endregion



        #region Methods

        public abstract IncuCyteDbUpdateResult GetUpdateIncuCyteDbResult();

        /// <summary>
        /// Lets AppendReport skip GetUpdateUtilityDbResult for subclasses that have no utility
        /// database.
        /// </summary>
        protected abstract bool ProvidesUpdateUtilityDbResult { get; }

        public abstract UtilityDbUpdateResult GetUpdateUtilityDbResult();



        public string GetReport(bool failuresOnly = false, int? jobIdStart = null)
        {
            var sb = new StringBuilder();
            this.AppendReport(sb, failuresOnly, jobIdStart);
            return sb.ToString();
        }



        public void AppendReport(StringBuilder sb, bool failuresOnly, int? jobIdStart = null)
        {
            var hasAnyError = this.HasAnyError;

            // With failuresOnly and no error, the header, times and job ID note are left out.
            if (!failuresOnly || hasAnyError)
            {
                if (hasAnyError)
                {
                    sb.AppendLine("The {0} failed.".FormatSafe(UpdaterDescription));

                    sb.AppendLine("--------------------------");
                }
                else
                {
                    sb.AppendLine("The {0} completed successfully.".FormatSafe(UpdaterDescription));
                    sb.AppendLine("------------------------------------------");
                }

                if (StartAt.HasValue)
                {
                    sb.AppendSafe(true, "Start:     {0}", StartAt.Value);
                }

                if (StopAt.HasValue)
                {
                    sb.AppendSafe(true, "Stop:      {0}", StopAt.Value);
                }

                if (StartAt.HasValue && StopAt.HasValue)
                {
                    // Example: Start 10:00:00 and Stop 10:02:30 give a duration of 2 minutes 30
                    // seconds.
                    var duration = StopAt - StartAt;
                    sb.AppendSafe(true, "Duration:  {0}", duration);
                }

                if (jobIdStart != null)
                {
                    sb.AppendSafe(true, "*** ONLY updated Analysis Jobs for JobID > {0} ***", jobIdStart.Value);
                }

                if (StartAt.HasValue || StopAt.HasValue)
                {
                    sb.AppendLine("------------------------------------------");
                }

                sb.AppendLine();
            }


            // A null main result means the totally unexpected exception was recorded instead.
            if (GetUpdateIncuCyteDbResult() != null)
            {
                var len0 = sb.Length;
                sb.AppendLine(GetUpdateIncuCyteDbResult().GetReport(failuresOnly));

                if (sb.Length != len0)
                {
                    sb.AppendLine();
                }
            }
            else
            {
                sb.AppendLine("Failed to get IncuCyteDB results");
                if (this.TotallyUnexpectedUpdateIncuCyteDbEx != null)
                {
                    sb.AppendLine(this.TotallyUnexpectedUpdateIncuCyteDbEx.GetFullReport());
                }
                sb.AppendLine();
            }


            if (this.TotallyUnexpectedUpdateJobDbSetEx != null)
            {
                sb.AppendLine("An unexpected general error occurred updating JobDBs:");
                sb.AppendLine(this.TotallyUnexpectedUpdateJobDbSetEx.GetFullReport());
                sb.AppendLine();
            }

            if (this.UpdateJobDbSetResults != null)
            {
                var len0 = sb.Length;
                foreach (var jdbUpdater in this.UpdateJobDbSetResults)
                {
                    sb.AppendLine(jdbUpdater.GetReport(failuresOnly));
                }

                if (sb.Length != len0)
                {
                    sb.AppendLine();
                }
            }



            if (ProvidesUpdateUtilityDbResult)
            {
                var utilityDbResult = GetUpdateUtilityDbResult();

                if (utilityDbResult != null)
                {
                    var len0 = sb.Length;
                    sb.AppendLine(utilityDbResult.GetReport(failuresOnly));

                    if (sb.Length != len0)
                    {
                        sb.AppendLine();
                    }
                }
                else
                {
                    sb.AppendLine("Failed to get UtilityDB results");
                    if (this.TotallyUnexpectedUpdateUtilityDbEx != null)
                    {
                        sb.AppendLine(this.TotallyUnexpectedUpdateUtilityDbEx.GetFullReport());
                    }
                    sb.AppendLine();
                }
            }
            else
            {
                sb.AppendLine("UtilityDB results are not provided.");
                sb.AppendLine();
            }



            // The two successful lists are left out in failuresOnly mode; the skipped-by-failure
            // and failed lists below always print.
            if (this.Finalized.Any() && !failuresOnly)
            {
                sb.AppendLine("Finalized (back-up made, in-place-update replaced in-use filename) file updates:");
                foreach (var finalized in this.Finalized)
                {
                    sb.AppendLine(finalized.SourceFileName.FullName);
                }

                sb.AppendLine();
            }


            if (this.FinalizationSkippedNoUpdate.Any() && !failuresOnly)
            {
                sb.AppendLine("Finalization skipped (no changes and any existing pre-update-backup file preserved) file updates:");
                foreach (var f in this.FinalizationSkippedNoUpdate)
                {
                    sb.AppendLine(f.SourceFileName.FullName);
                }

                sb.AppendLine();
            }


            if (this.FinalizationSkippedEx.Any())
            {
                sb.AppendLine("Finalization skipped (update task failed) file updates:");
                foreach (var f in this.FinalizationSkippedEx)
                {
                    sb.AppendLine(f.SourceFileName.FullName);
                }

                sb.AppendLine();
            }



            if (this.FinalizationFailed.Any())
            {
                sb.AppendLine("Finalization (back-up made, in-place-update replaced in-use filename) FAILED file updates:");

                // Each failed file name is followed by its full exception report.
                foreach (var f in this.FinalizationFailed)
                {
                    sb.AppendLine(f.FileName.SourceFileName.FullName);
                    sb.AppendLine(f.Ex.GetFullReport());
                }
            }
        }

        #endregion
    }
}
