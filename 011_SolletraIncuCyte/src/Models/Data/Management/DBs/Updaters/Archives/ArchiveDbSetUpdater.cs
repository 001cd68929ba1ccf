/*
 * Updates an archive folder's IncuCyte database and then the analysis job databases listed in it,
 * using the shared DbSetUpdater flow. DoAllAbsentUpdates runs the main database task and records
 * any failure in an ArchiveDbSetUpdateResult. It then hands the collected job IDs to the base
 * class, which updates the job databases, finalizes files and writes a log. During finalization
 * the archive database file is handled first, before the base handles the job files. The result
 * types carry the archive folder and the database file name into the report text, and state that
 * no utility database result exists.
 */
using Solletra.Eventing.EventArguments;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.Archives
{
    public class ArchiveDbSetUpdater : DbSetUpdater
    {
        /// <summary>
        /// Used only to name the folder in the result and its report.
        /// </summary>
        private string ArchDir;

        /// <summary>
        /// The folder also builds the SpecialIO that supplies the database file, the job database
        /// paths and the log folder; aJobIdStart is handed to the base as its job ID lower bound.
        /// </summary>
        public ArchiveDbSetUpdater(string aArchDir, int? aJobIdStart = null)
            : base(SpecialIO.CreateForArchive(aArchDir), aJobIdStart)
        {
            this.ArchDir = aArchDir;
        }





        public ArchiveDbSetUpdateResult DoAllAbsentUpdates()
        {
            // StartAt is set before any work, so the reported duration covers the main database,
            // the job databases and finalization.
            var result = new ArchiveDbSetUpdateResult(ArchDir)
            {
                StartAt = DateTime.Now
            };

            ArchiveIncuCyteDbUpdateTaskResult icDbTaskResult = null;
            try
            {
                base.OnProgressUpdated(args: new SnEventArgs<string>("Updating IncuCyteDB..."));

                // UpdateIcDB catches its own exceptions, so the catch below only sees failures
                // outside it, such as from a progress handler or this assignment.
                icDbTaskResult = this.UpdateIcDB();
                result.UpdateIncuCyteDbResult = icDbTaskResult.IcDbResult;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);

                // UpdateIncuCyteDbResult stays null here; the report then prints "Failed to get
                // IncuCyteDB results" with this exception.
                result.TotallyUnexpectedUpdateIncuCyteDbEx = ex;
            }

            // If UpdateIcDB throws, icDbTaskResult stays null and no job IDs are passed.
            this.DoAllAbsentUpdatesCommonAfterUpdateIcDbTask(result, icDbTaskResult != null ? icDbTaskResult.AlysJobIDs : null);

            return result;
        }



        //This never updates the IC JOIN set.
        private ArchiveIncuCyteDbUpdateTaskResult UpdateIcDB()
        {
            // Tagged with the current major version, the same file name the two query methods
            // below build.
            var fn = new UpdateFileName(SIO.Files.ArchIncuCyteDB, CurrentUpdateVersion);
            var taskResult = new ArchiveIncuCyteDbUpdateTaskResult(fn);

            try
            {
                // The base reads job IDs through the updater's connection, so that call must stay
                // inside this using block.
                using (var updater = new ArchiveIncuCyteDbUpdater(fn))
                {
                    base.DoUpdateIcDbUpdateTask(taskResult, updater);
                }
            }
            catch (Exception ex)
            {
                // A failure in the update task or in disposing the updater becomes the result's
                // exception; the base then leaves the job databases alone because Ex is non-null.
                taskResult.IcDbResult.SetOneNonNull(null, ex);
            }

            return taskResult;
        }





        /// <summary>
        /// Each call opens and disposes its own updater on the same versioned file name.
        /// </summary>
        public List<DbUpdateSpec> GetSpecsNotInAppliedUpdates()
        {
            using (var updater = new ArchiveIncuCyteDbUpdater(new UpdateFileName(SIO.Files.ArchIncuCyteDB, CurrentUpdateVersion)))
            {
                return updater.GetSpecsNotInAppliedUpdates();
            }
        }


        public List<string> GetAppliedUpdatesNotInSpecs()
        {
            using (var updater = new ArchiveIncuCyteDbUpdater(new UpdateFileName(SIO.Files.ArchIncuCyteDB, CurrentUpdateVersion)))
            {
                return updater.GetAppliedUpdatesNotInSpecs();
            }
        }



        /// <summary>
        /// The base job-database finalization runs only after the main database had updates applied
        /// and finalized without error; an exception, no applied updates or a failed finalization
        /// each return first.
        /// </summary>
        protected override void FinalizeFiles(DbSetUpdateResult r)
        {
            var result = (ArchiveDbSetUpdateResult)r;

            var icDbResult = result.UpdateIncuCyteDbResult;
            var icDbFile = icDbResult.FileName;

            try
            {
                if (icDbResult.Ex != null)
                {
                    result.FinalizationSkippedEx.Add(icDbFile);
                    return;
                }

                // Example: if every spec was already applied, Dos is empty, so the file is listed
                // as skipped with no update and nothing is replaced.
                if (!icDbResult.DoSkips.Dos.Any())
                {
                    result.FinalizationSkippedNoUpdate.Add(icDbFile);
                    return;
                }


                var cont = Finalize(
                    file: icDbFile,
                    finalized: result.Finalized,

                    finalizationSkippedNoUpdate: result.FinalizationSkippedNoUpdate,
                    failed: result.FinalizationFailed);
                if (!cont)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // Finalize records its own failures; this catches failures in the checks above it.
                result.FinalizationFailed.Add(new FinalizationFailedUpdateFileName(icDbFile, ex));
                return;
            }

            base.FinalizeFiles(result);
        }
    }





    public class ArchiveDbSetUpdateResult : DbSetUpdateResult
    {
        public ArchiveDbSetUpdateResult(
            string aArchDir)
        {
            SnAssert.NotNullOrEmpty(aArchDir);
            this.ArchDir = aArchDir;
        }





        protected override string UpdaterDescription { get { return "archive DB set update"; } }
        


        public string ArchDir { get; private set; }

        /// <summary>
        /// Null until the task result is copied in, and still null after a totally unexpected
        /// exception.
        /// </summary>
        public ArchiveIncuCyteDbUpdateResult UpdateIncuCyteDbResult;





        public override IncuCyteDbUpdateResult GetUpdateIncuCyteDbResult()
        {
            return UpdateIncuCyteDbResult;
        }

        /// <summary>
        /// Tells AppendReport not to call GetUpdateUtilityDbResult, which throws for this class.
        /// </summary>
        protected override bool ProvidesUpdateUtilityDbResult { get { return false; } }

        public override Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.UtilityDBs.UtilityDbUpdateResult GetUpdateUtilityDbResult()
        {
            throw new IcNotExpectedFunctionalityException();
        }
    }


    public class ArchiveIncuCyteDbUpdateTaskResult : IncuCyteDbUpdateTaskResult
    {
        public ArchiveIncuCyteDbUpdateTaskResult(UpdateFileName aFileName)
            : this(result: new ArchiveIncuCyteDbUpdateResult(aFileName))
        {
        }


        public ArchiveIncuCyteDbUpdateTaskResult(ArchiveIncuCyteDbUpdateResult result)
            :
            base(result)
        {
        }



        /// <summary>
        /// The cast holds because both constructors pass an ArchiveIncuCyteDbUpdateResult to the
        /// base.
        /// </summary>
        public new ArchiveIncuCyteDbUpdateResult IcDbResult { get { return (ArchiveIncuCyteDbUpdateResult)base.IcDbResult; } }
    }



    public class ArchiveIncuCyteDbUpdateResult : IncuCyteDbUpdateResult
    {
        public ArchiveIncuCyteDbUpdateResult(UpdateFileName aFileName)
        {
            SnAssert.NotNull(aFileName);
            this.FileName = aFileName;
        }





        public UpdateFileName FileName { get; private set; }

        /// <summary>
        /// The source file's full path, used in the report lines.
        /// </summary>
        protected override string IncuCyteDbDescription { get { return FileName.SourceFileName.FullName; } }
    }
}
