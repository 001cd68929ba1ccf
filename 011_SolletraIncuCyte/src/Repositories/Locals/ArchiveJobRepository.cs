/*
 * Keeps the archive-job database for creating, running and closing archive jobs. It estimates
 * archive sizes from the file system and main database, turns a selection of vessels, scan times
 * and swells into a job row plus a tree of task rows, and hands those tasks out one at a time to a
 * processor. Each kind of task goes through Mark…Started or GetNext… (sets StartAt), an optional
 * Do… that does the work, and Complete… (sets StopAt and a length-limited Error); a task with no
 * StopAt counts as outstanding, so an interrupted job picks up where it stopped.
 * FinalizeArchiveJob reads the recorded errors to choose the final status and log text, and
 * deletion only marks the row. Apart from the job insert in AddMinimalNewArchiveJob, entity
 * changes are not submitted here, and staging-folder removal and device notifications are queued
 * as post-commit tasks on the shared context.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Text;
using Solletra.Collections;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.LinqToSql.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Creation;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.ArchiveJobDBs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.IO;
using Solletra.IO;
using Solletra.IO.Deleting;
using ProcessingTasks = Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks;

namespace Solletra.IncuCyte.Repositories.Locals
{
    public partial class ArchiveJobRepository : LocalRepository
    {
        /// <summary>
        /// Built lazily by TaskCreator from the SpecialIO the repository set holds at first use; it
        /// turns stored task rows into processing task objects and lists the files a scan-dir copy
        /// covers.
        /// </summary>
        private ArchiveJobs.ArchiveJobRepositoryTaskCreator _taskCreator;
        /// <summary>
        /// Built lazily by Helper; it resolves vessel, scan-time and swell selections into a
        /// CreateArchiveJobVesselSet and supplies the task-specific IDs used by the IncuCyte DB
        /// archive creator.
        /// </summary>
        private ArchiveJobs.ArchJobRepositoryHelper _ArchJobRepositoryHelper;

        public ArchiveJobRepository(LocalRepositorySet aRepository) : base(aRepository)
        {
        }

        /// <summary>
        /// Exposes the base class's archive-job table wrappers, which the methods below use to
        /// fetch single job and task rows, either asserted or as a nullable lookup.
        /// </summary>
        public ArchiveJobDbTableWrapSet TableWraps { get { return ArchJDbTableWraps; } }

        private ArchiveJobs.ArchiveJobRepositoryTaskCreator TaskCreator
        {
            get
            {
                // Created on first access rather than in the constructor, so the repository set's
                // SpecialIO is read only when a task or a size estimate first needs it.
                if (_taskCreator == null)
                {
                    _taskCreator = new ArchiveJobs.ArchiveJobRepositoryTaskCreator(RepositorySet.SpecialIO);
                }
                return _taskCreator;
            }
        }
	
        public ArchiveJobs.ArchJobRepositoryHelper Helper
        {
            get
            {
                // Same lazy pattern as TaskCreator, except that the helper receives the whole
                // repository set rather than only its SpecialIO.
                if (_ArchJobRepositoryHelper == null)
                {
                    _ArchJobRepositoryHelper = new ArchiveJobs.ArchJobRepositoryHelper(RepositorySet);
                }
                return _ArchJobRepositoryHelper;
            }
        }

        #region Special IO/Repository formation

        /// <summary>
        /// Delegates to a shared utility; the result is passed as the unique identifier each time
        /// an archive IncuCyte DB or creation-log DB is created below, so every created archive DB
        /// gets a fresh one.
        /// </summary>
        public static string GenerateRandomArchiveString()
        {
            return VelveVo.AppUtils.MixedAppUtils.GenerateRandomArchiveString();
        }

        #endregion

        #region Estimates - Plans

        /// <summary>
        /// Builds the size-estimate plan for one vessel: the helper resolves the vessel and chosen
        /// scan times into scan dirs for the whole archive, scan dirs per vessel, and analysis job
        /// IDs, and each is copied into the plan in that shape. A null selection is passed to the
        /// helper as an empty filter list, not as null.
        /// </summary>
        public ArchEstPlan GetArchEstPlan(int vesselID, IEnumerable<ScanDateTimeState> selectedScanTimes)
        {
            var plan = new ArchEstPlan();
            var vesselIds = new List<int> { vesselID };
            var filterScanTimes = new List<DateTime>();
            if (selectedScanTimes != null)
            {
                selectedScanTimes.ForEach(n => filterScanTimes.Add(n.ToDateTime()));
            }
            CreateArchiveJobVesselSet aJSet = Helper.GetCreateArchiveJobVesselSet(vesselIds, filterScanTimes, null);
            plan.ScanDirs.AddRange(aJSet.ScanDateTimes.Select(s => new ScanDateTimeState(s)));
            foreach (var aJVessel in aJSet.Vessels)
            {
                var vPlan = new VesselArchEstPlan { VesselID = aJVessel.VesselID };
                vPlan.ScanDirs.AddRange(aJVessel.ScanDateTimes.Select(s => new ScanDateTimeState(s)));
                plan.VesselDirs.Add(vPlan);
            }
            plan.AlysJobDirs.AddRange(aJSet.JobIDs.Select(jid => jid));
            return plan;
        }

        /// <summary>
        /// Multi-vessel form of the plan: no scan or swell filter is passed, so the helper's full
        /// set of scan dirs and analysis jobs for these vessels is used; the plan is otherwise
        /// filled exactly as in the single-vessel overload.
        /// </summary>
        public ArchEstPlan GetArchEstPlan(IEnumerable<int> vesselIDs)
        {
            var plan = new ArchEstPlan();
            CreateArchiveJobVesselSet aJSet = Helper.GetCreateArchiveJobVesselSet(vesselIDs, null, null);
            plan.ScanDirs.AddRange(aJSet.ScanDateTimes.Select(s => new ScanDateTimeState(s)));
            foreach (var aJVessel in aJSet.Vessels)
            {
                var vPlan = new VesselArchEstPlan { VesselID = aJVessel.VesselID };
                vPlan.ScanDirs.AddRange(aJVessel.ScanDateTimes.Select(s => new ScanDateTimeState(s)));
                plan.VesselDirs.Add(vPlan);
            }
            plan.AlysJobDirs.AddRange(aJSet.JobIDs.Select(jid => jid));
            return plan;
        }
        #endregion

        #region Estimates - Gather & Estimate

        /// <summary>
        /// Estimates the archive IncuCyte DB size for one vessel. With scans given, only those of
        /// the helper's scan times that were requested feed the task-specific IDs; with scans null,
        /// copyScanDateTimes stays null too. A failure is traced and returned in result.Exception
        /// instead of thrown, leaving Size_bytes unset.
        /// </summary>
        public IcDbArchEst EstimateIncuCyteDbArchSize_bytes(int vesselID, IEnumerable<ScanDateTimeState> scans)   // scans may be null
        {
            var result = new IcDbArchEst();
            try
            {
                var vesselIds = new List<int> { vesselID };
                var scanDateTimes = scans == null ? null : scans.Select(n => n.ToDateTime()).ToList();
                CreateArchiveJobVesselSet aJSet = Helper.GetCreateArchiveJobVesselSet(vesselIds, scanDateTimes, null);
                // Keeps only the set's scan times that were also requested; for example, requested
                // {t1, t4} against set times {t1, t2} gives {t1}.
                List<DateTime> copyScanDateTimes = scanDateTimes == null ? null : aJSet.ScanDateTimes.Where(n => scanDateTimes.Contains(n)).ToList();

                CreateIncuCyteDbTaskSpecificIDs dbTaskSpecificIDs = GetDbTaskSpecificID(vesselID, copyScanDateTimes);
                var icDbArcCreator = new IncuCyteDbArchiveDbCreator(RepositorySet.MainDbConnectionString, aJSet, dbTaskSpecificIDs, null);
                // Only the estimate's RealisticTotal_bytes is kept in the result; the other
                // figures the creator produces are dropped here.
                CreateIncuCyteDbSdfSizeEstimate sz = icDbArcCreator.EstimateSize(true);
                result.Size_bytes = sz.RealisticTotal_bytes;
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
                result.Exception = e.GetFullReport();
            }
            return result;
        }

        /// <summary>
        /// Multi-vessel version: no scan filter is applied, task-specific IDs come from all listed
        /// vessels, and any failure is returned in result.Exception the same way.
        /// </summary>
        public IcDbArchEst EstimateIncuCyteDbArchSize_bytes(IEnumerable<int> vesselIDs)
        {
            var result = new IcDbArchEst();
            try
            {
                CreateArchiveJobVesselSet aJSet = Helper.GetCreateArchiveJobVesselSet(vesselIDs, null, null);
                var dbTaskSpecificIDs = GetDbTaskSpecificIDs(vesselIDs.ToList());
                var icDbArcCreator = new IncuCyteDbArchiveDbCreator(RepositorySet.MainDbConnectionString, aJSet, dbTaskSpecificIDs, null);
                CreateIncuCyteDbSdfSizeEstimate sz = icDbArcCreator.EstimateSize(true);
                result.Size_bytes = sz.RealisticTotal_bytes;
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
                result.Exception = e.GetFullReport();
            }
            return result;

        }

        /// <summary>
        /// Sums, for each requested scan dir, the lengths of the files the task creator would copy
        /// for that scan, so the estimate follows the copy task's own file list rather than the
        /// folder as a whole. Each scan's entry is added before the work starts, so one failing
        /// scan leaves an entry carrying its Exception while the others still get sizes.
        /// </summary>
        public IEnumerable<ScanDirArchEst> EstimateAllScanDirArchSize_bytes(IEnumerable<ScanDateTimeState> scanDirs)
        {
            var estimates = new List<ScanDirArchEst>();
            foreach (ScanDateTimeState ss in scanDirs)
            {
                var est = new ScanDirArchEst { ScanDateTime = ss };
                estimates.Add(est);
                try
                {
                    long total_bytes = 0;
                    DateTime sdt = ss.ToDateTime();
                    Uri uri = ResUriMaker.Pather.Scan(sdt);
                    IEnumerable<string> relativeFilenames = TaskCreator.CollectCopyScanDirTaskRelativeFilenames(sdt);
                    foreach (var relFilename in relativeFilenames)
                    {
                        // Each relative file name is resolved against the scan dir's URI and
                        // measured through FileInfo; a file that does not exist makes Length
                        // throw, which moves this scan into the catch.
                        var uriF = new Uri(uri, relFilename);
                        var fi = new FileInfo(uriF.LocalPath);
                        total_bytes += fi.Length;
                    }
                    est.Size_bytes = total_bytes;
                }
                catch (Exception e)
                {
                    SnTrace.WriteLine(e);
                    est.Exception = e.GetFullReport();
                }
            }
            return estimates;
        }

        /// <summary>
        /// Estimates every scan-vessel dir of one vessel plan. Without filterSwells the dir is
        /// measured whole; with them, each swell becomes a file pattern (its string form plus "*")
        /// and the sizes matched by the patterns are added up. As above, each scan's entry is added
        /// first so a failure is recorded per scan and the loop goes on.
        /// </summary>
        public ScanVesselAllDirsArchEst EstimateScanVesselArchSize_bytes(VesselArchEstPlan vplan, IEnumerable<Swell> filterSwells = null)
        {
            var result = new ScanVesselAllDirsArchEst();
            List<string> wildcardSwells = filterSwells == null ? null : filterSwells.Select(n => n.ToString() + "*").ToList();
            foreach (ScanDateTimeState ss in vplan.ScanDirs)
            {
                var est = new ScanVesselDirArchEst { ScanDateTime = ss };
                result.Estimates.Add(est);
                try
                {
                    Uri uri = ResUriMaker.Pather.ScanVessel(ss.ToDateTime(), vplan.VesselID);
                    var di = new DirectoryInfo(uri.LocalPath);

                    if (wildcardSwells == null)
                    {
                        est.Size_bytes = SnIO.GetDirSize_bytes(di, true);
                    }
                    else
                    {
                        long size = 0;
                        foreach (string wcSwell in wildcardSwells)
                        {
                            size += SnIO.GetDirSizeFileFilter_bytes(di, true, wcSwell);
                        }
                        est.Size_bytes = size;
                    }
                }
                catch (Exception e)
                {
                    SnTrace.WriteLine(e);
                    est.Exception = e.GetFullReport();
                }
            }
            return result;
        }

        /// <summary>
        /// Estimates one analysis job's dir. With selectedScanTimes, only that job's per-scan dirs
        /// are summed, each either whole or through the swell patterns; without them the job dir is
        /// measured as a whole and filterSwells is not used at all. Any failure is traced and
        /// returned in result.Exception.
        /// </summary>
        public AlysJobDirArchEst EstimateAlysJobArchSize_bytes(
            int alysJobID, IEnumerable<ScanDateTimeState> selectedScanTimes = null,
            IEnumerable<Swell> filterSwells = null)
        {
            var result = new AlysJobDirArchEst { AlysJobID = alysJobID };
            List<string> wildcardSwells = filterSwells == null ? null : filterSwells.Select(n => n.ToString() + "*").ToList();
            try
            {
                Uri uri = ResUriMaker.Pather.Job(alysJobID);
                var di = new DirectoryInfo(uri.LocalPath);
                if (selectedScanTimes != null)
                {
                    List<Uri> scanUris = selectedScanTimes.Select(n => ResUriMaker.Pather.JobScan(alysJobID, n.ToDateTime())).ToList();
                    long size = 0;
                    foreach (Uri scanUri in scanUris)
                    {
                        var scanDi = new DirectoryInfo(scanUri.LocalPath);
                        // When scan times are chosen but no swell filter is given, the whole
                        // scan dir is added.
                        if (wildcardSwells != null)
                        {
                            foreach (string wcSwell in wildcardSwells)
                            {
                                size += SnIO.GetDirSizeFileFilter_bytes(scanDi, true, wcSwell, "Fail");   // excluding swim failures - false?
                            }
                        }
                        else
                        {
                            size += SnIO.GetDirSize_bytes(scanDi, true, "Fail");  // excluding swim failures - false?
                        }
                    }
                    result.Size_bytes = size;
                }
                else
                {
                    result.Size_bytes = SnIO.GetDirSize_bytes(di, true, "Fail");  // excluding swim failures - false?
                }
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
                result.Exception = e.GetFullReport();
            }
            return result;
        }
        #endregion

        #region New Archive Job

        public int AddNewArchiveJob(
            string archiveDir, int driveTypeID, string volumeSerialNumber,
            ArchiveJobTypeCode jobType, int userID, string webServiceVersion,
            IEnumerable<int> vesselIDs, long? sizeEstimate_bytes, string volumeName, bool isDemo,
            IEnumerable<ScanDateTimeState> selectedTimes = null, IEnumerable<SwellState> selectedSwells = null)
        {
            // I'm still not sure what the limits of what will be allowed for selected scantimes/swells are.
            // Right now, selections are not allowed for multiple vessels.
            // Not all permutations were thought through.
            if (selectedTimes != null && selectedTimes.Any() && (selectedSwells != null && selectedSwells.Any()))
            {
                // Take(2) stops after two items, so checking for more than one vessel does not
                // walk the whole sequence. This check runs only when both scan times and swells
                // are non-empty.
                if (vesselIDs.Take(2).Count() > 1)
                {
                    throw new InvalidOperationException("Providing scan or swell selections is limited to single-vesel archives.");
                }
            }

            // Sequence of steps thought through in detail for robust interruptable archiving
            // Sequence must be complete in description of everything that must be done
            // May warn/or alert client when a setting would limit what the process can do.

            // But, should not check here about which is allowable, as this may be called by more than one client later
            // May do checks on the server side
            // The client may warn the user about what they may be trying to archive
            // And then decide if they still wish to go through with the archive

            // Make the new job
            int aJID = AddMinimalNewArchiveJob(
                archiveDir, driveTypeID, volumeSerialNumber, jobType, userID, webServiceVersion, sizeEstimate_bytes, volumeName, isDemo);

            // Implement selected scan datetimes and selected swells.
            var selectedScans = selectedTimes == null ? null : selectedTimes.Select(n => n.ToDateTime()).ToList();

            // Scan times are converted to DateTime first; a null selection stays null and is
            // passed on as such, together with the swells as given.
            CompleteMinimalNewArchiveJob(aJID, vesselIDs, selectedScans, selectedSwells);

            return aJID;
        }

        /// <summary>
        /// Inserts the bare job row with status CreatingJob, a new GUID string as its unique
        /// identifier, the creation start time and this machine's name. It calls SubmitChanges
        /// itself, unlike the other methods here, so the row is inserted before its ArchiveJobID is
        /// read and returned.
        /// </summary>
        public int AddMinimalNewArchiveJob(
            string archiveDir, int driveTypeID, string volumeSerialNumber,
            ArchiveJobTypeCode jobType, int userID, string webServiceVersion, long? sizeEstimate_bytes, string volumeName, bool isDemo)
        {
            SpecialIO io = RepositorySet.SpecialIO;
            ArchiveJobDBDataContext db = RepositorySet.DbContext.ArchiveJobDbContext.DB;
            var aJ = new ArchiveJob();
            aJ.ArchiveDir = archiveDir;
            aJ.ArchiveJobTypeID = ArchJDbTypeConverter.ConvertArchiveJobType(jobType);
            aJ.ArchiveJobStatusID = ArchJDbTypeConverter.ConvertArchiveJobStatus(ArchiveJobStatusCode.CreatingJob); // CreatingJob
            aJ.ArchiveUniqueIdentifier = Guid.NewGuid().ToString();
            aJ.ArchiveWebServiceVersion = webServiceVersion;
            aJ.CreateBeginAt = DateTime.Now;
            aJ.CreatingMachineName = Environment.MachineName;
            aJ.DriveTypeID = driveTypeID;
            aJ.IsDemo = isDemo;
            aJ.UserID = userID;
            aJ.SizeEstimate_bytes = sizeEstimate_bytes;
            aJ.VolumeName = volumeName;
            aJ.VolumeSerialNumber = volumeSerialNumber;
            db.ArchiveJobs.InsertOnSubmit(aJ);
            db.SubmitChanges();
            return aJ.ArchiveJobID;
        }

        /// <summary>
        /// Fills a created job with its task tree and marks it CreatedJob. The helper resolves the
        /// vessel, scan and swell selections once and every task row is derived from that set;
        /// DoCreateIncuCyteDbTask later reads scan times, vessels, jobs, scan patterns, optics
        /// configs and swells back from these rows rather than from the selections. None of these
        /// changes are submitted here.
        /// </summary>
        public void CompleteMinimalNewArchiveJob(
            int archiveJobID, IEnumerable<int> vesselIDs, 
            IEnumerable<DateTime> selectedScans = null,
            IEnumerable<SwellState> selectedSwells = null)
        {
            ArchiveJob aJEntity = TableWraps.ArchiveJobs.GetAssertedArchiveJob(archiveJobID);
            var aJSet = Helper.GetCreateArchiveJobVesselSet(vesselIDs, selectedScans, selectedSwells);

            // IcDB processing will always take place.
            var createIcDbTask = new CreateIncuCyteDbTask();
            // Exactly one of each of these three job-wide tasks is attached to every job, whatever
            // was selected; the GetSingle… lookups and GetProcessingGuide later read them per job.
            aJEntity.CreateIncuCyteDbTask = createIcDbTask;
            var copyIncuCyteDbTask = new CopyIncuCyteDbTask();
            aJEntity.CopyIncuCyteDbTask = copyIncuCyteDbTask;
            // Perhaps eventually we'll allow optional inclusion of the licenses in the archive
            var copyLicenseFilesTask = new CopyLicenseFilesTask();
            aJEntity.CopyLicenseFilesTask = copyLicenseFilesTask;

            // SCAN RECORDS
            foreach (DateTime scanDateTime in aJSet.ScanDateTimes)
            {
                // One copy task per scan time in the resolved set, keyed by that time;
                // CompleteCopyScanDirTask later finds it by the job ID and the same time.
                var copyScanDirTask = new CopyScanDirTask();
                copyScanDirTask.ScanDateTime = scanDateTime;
                aJEntity.CopyScanDirTasks.Add(copyScanDirTask);
            }

            // SWELLS
            if (selectedSwells != null)
            {
                // Selected swells are stored as their string form; GetSelectedSwellFilters turns
                // them into file patterns and DoCreateIncuCyteDbTask parses them back with
                // Swell.Parse.
                foreach (SwellState swell in selectedSwells)
                {
                    var sw = new SelectedSwell();
                    sw.Swell = swell.ToString();
                    aJEntity.SelectedSwells.Add(sw);
                }
            }

            // VESSELS
            foreach (CreateArchiveJobVessel aJVessel in aJSet.Vessels)
            {
                var ajv = new AjVessel { VesselID = aJVessel.VesselID };
                foreach (DateTime theScanDateTime in aJVessel.ScanDateTimes)
                {
                    // Each vessel gets a scan-vessel copy task for each of its own scan times,
                    // keyed by vessel and time as CompleteCopyScanVesselDirTask looks them up.
                    ajv.CopyScanVesselDirTasks.Add(new CopyScanVesselDirTask { VesselID = aJVessel.VesselID, ScanDateTime = theScanDateTime });
                }
                // PlateMap
                if (aJVessel.PlateMapID != null)
                {
                    // A plate map task is added only when the vessel has a plate map; the nullable
                    // ID is cast only after that check.
                    ajv.CopyPlateMapTask = new CopyPlateMapTask { PlateMapID = (int)aJVessel.PlateMapID, VesselID = aJVessel.VesselID };
                }
                aJEntity.AjVessels.Add(ajv);

                // ANALYTICS
                foreach (CreateArchiveJobAnalysisJob aJAlysJob in aJVessel.AnalysisJobs)
                {
                    // Every analysis job of the vessel gets a job-scan-dir copy task for each of
                    // its scan times and exactly one job DB copy task, all keyed by the analysis
                    // job ID.
                    var aja = new AjAnalysisJob { JobID = aJAlysJob.JobID };
                    // Analysis job scan directories
                    foreach (DateTime aJScanDirDateTime in aJAlysJob.ScanDateTimes)
                    {
                        aja.CopyJobScanDirTasks.Add(new CopyJobScanDirTask { JobID = aJAlysJob.JobID, ScanDateTime = aJScanDirDateTime });
                    }
                    if (aJAlysJob.IsScratchWound)
                    {
                        // Sm_M (scratch wound mask)
                        // So far this is the only type of swim directory archiving that we include
                        aja.CopySwimDirTasks.Add(new CopySwimDirTask { JobID = aJAlysJob.JobID });
                    }

                    aja.CopyJobDbTasks.Add(new CopyJobDbTask { JobID = aJAlysJob.JobID });
                    aJEntity.AjAnalysisJobs.Add(aja);
                }

            }
            // Scan optics configs and scan patterns are job-wide lists, added once from the set
            // rather than per vessel.
            aJEntity.AjScanOpticsConfigs.AddRange(aJSet.ScanOpticsConfigIDs.Select(id => new AjScanOpticsConfig { ScanOpticsConfigID = id }));
            aJEntity.AjScanPatterns.AddRange(aJSet.ScanPatternIDs.Select(id => new AjScanPattern { ScanPatternID = id }));

            var dCTask = new CreateCopyCreationLogTask();
            aJEntity.CreateCopyCreationLogTask = dCTask;
            // Vessels the helper could not find do not stop creation; each one becomes an
            // OtherErrors row with a readable message naming its ID.
            foreach (int vesselID in aJSet.VesselsNotFound)
            {
                var ope = new OtherErrors();
                ope.Error = "Could not find Vessel ID=" + vesselID + " to include in the archive.";
                aJEntity.OtherErrors.Add(ope);
            }

            // The job becomes CreatedJob only after all task rows are attached;
            // VirtualDriveAvailableBytesGreatEnough charges jobs in this status their full
            // estimate, as having written nothing yet.
            aJEntity.CreateEndAt = DateTime.Now;
            aJEntity.ArchiveJobStatusID = ArchJDbTypeConverter.ConvertArchiveJobStatus(ArchiveJobStatusCode.CreatedJob); // CreatedJob

            // Create an entry in the main OS log to mark the creation.
            string aJName = IncuCyteArchive.GetNameFromArchiveDir(aJEntity.ArchiveDir);
            string createdByUserName = GetUserNameForArchJob(aJEntity.UserID);
            string sizeEstimateSuffix = "";
            // Describing the estimate may throw or give an empty text; in both cases the log
            // sentence is kept, just without the estimate part.
            try
            {
                var sizeEstimateDesc = IncuCyteArchive.DescribeEstimate(aJEntity.SizeEstimate_bytes);
                if (!String.IsNullOrEmpty(sizeEstimateDesc))
                {
                    sizeEstimateSuffix = " estimated at " + sizeEstimateDesc;
                }
            }
            catch (Exception e)
            {
                // Report it here to the trace, but carry throw it away, as we can still provide
                // a good log entry when we don't know the estimate
                SnTrace.WriteLine(e);
            }
            // With a job named J, a user U and no estimate text, this yields "Queued Archive Job
            // 'J'.  Created by user 'U' and." before the destination sentence is appended.
            string baseEntry = String.Format("Queued Archive Job '{0}'.  Created by user '{1}' and{2}.", aJName, createdByUserName, sizeEstimateSuffix);
            string dest = "";
            // ViaDevice and Auto jobs name the IncuCyte drive by the root of ArchiveDir, e.g. an
            // ArchiveDir under E:\ gives "IncuCyte (E:\)"; ViaClient jobs show "My Computer"; any
            // other type throws after the entity changes above are made but before the log entry
            // is added.
            if (aJEntity.ArchiveJobTypeID == ArchJDbTypeConverter.ConvertArchiveJobType(ArchiveJobTypeCode.ViaDevice) || aJEntity.ArchiveJobTypeID == ArchJDbTypeConverter.ConvertArchiveJobType(ArchiveJobTypeCode.Auto))
            {
                dest = String.Format("IncuCyte ({0})", Path.GetPathRoot(aJEntity.ArchiveDir));
            }
            else if (aJEntity.ArchiveJobTypeID == ArchJDbTypeConverter.ConvertArchiveJobType(ArchiveJobTypeCode.ViaClient))
            {
                dest = "My Computer";
            }
            else
            {
                throw new UnexpectedCaseException();
            }
            baseEntry = String.Format("{0}  Destination: {1}.", baseEntry, dest);

            RepositorySet.Logs.AddArchiveEntry(baseEntry);

            // OS.Senior.NewJobCreated and the removal of the job's temp staging folder are both
            // queued on the context as post-commit tasks, not run here.
            DbContext.AddPostCommitTask(OS.Senior.NewJobCreated);

            AddPostCommitDeleteStagingDir(archiveJobID);
        }
        #endregion

        #region Archive Job Processor

        #region Job-Wide Details

        /// <summary>
        /// Collects the job-wide facts a processor needs in one object, including a ProcessingGuide
        /// built from the job's task rows; the stored job type ID is converted back to its code.
        /// </summary>
        public ArchiveJobWideSpec GetJobWideSpec(int archiveJobID)
        {
            ArchiveJobDBDataContext db = ArchJobEntityDB;
            ArchiveJob aje = TableWraps.ArchiveJobs.GetAssertedArchiveJob(archiveJobID);
            var result = new ArchiveJobWideSpec
            {
                ArchiveJobID = aje.ArchiveJobID, 
                ArchiveDir = aje.ArchiveDir, 
                IsDemo = aje.IsDemo,
                Guide = GetProcessingGuide(db, aje), 
                JobType = ArchJDbTypeConverter.ConvertArchiveJobTypeID(aje.ArchiveJobTypeID),
                SizeEstimate_bytes = aje.SizeEstimate_bytes,
            };
            return result;
        }

        /// <summary>
        /// Builds the progress picture of a job: for each of the four single-row tasks, whether one
        /// is still without StopAt, and for each of the six multi-row task kinds, its total and
        /// remaining counts written into the guide.
        /// </summary>
        private ProcessingGuide GetProcessingGuide(ArchiveJobDBDataContext db, ArchiveJob aje)
        {
            int archiveJobID = aje.ArchiveJobID;
            var guide = new ProcessingGuide();
            guide.Status = ArchJDbTypeConverter.ConvertArchiveJobStatusID(aje.ArchiveJobStatusID);

            // Tasks with a single ArchiveJob parent record
            guide.CreateIncuCyteDbTaskOutstanding = db.CreateIncuCyteDbTasks
                .Where(t => t.ArchiveJobID == archiveJobID && t.StopAt == null).Any();
            guide.CopyIncuCyteDbTaskOutstanding = db.CopyIncuCyteDbTasks
                .Where(t => t.ArchiveJobID == archiveJobID && t.StopAt == null).Any();
            guide.CopyLicenseFilesTaskOutstanding = db.CopyLicenseFilesTasks
                .Where(t => t.ArchiveJobID == archiveJobID && t.StopAt == null).Any();

            // Scan Dirs
            Count(archiveJobID, db.CopyScanDirTasks, guide.CopyScanDir);
            Count(archiveJobID, db.CopyScanVesselDirTasks, guide.CopyScanVesselDir);
            Count(archiveJobID, db.CopyPlateMapTasks, guide.CopyPlateMaps);

            // Job Scandirs (Analytics)
            Count(archiveJobID, db.CopyJobScanDirTasks, guide.CopyJobScanDir);
            Count(archiveJobID, db.CopySwimDirTasks, guide.CopySwimDir);
            Count(archiveJobID, db.CopyJobDbTasks, guide.CopyJobDb);

            // Task with a single ArchiveJob Parent Task
            guide.CreateCopyCreationLogTaskOutstanding = db.CreateCopyCreationLogTasks
                .Where(t => t.ArchiveJobID == archiveJobID && t.StopAt == null).Any();

            return guide;
        }

        /// <summary>
        /// Filters one task table to the job and hands the matching rows to the counting overload,
        /// then copies the counts into the guide's existing TotalAndRemainingCount object through
        /// Set.
        /// </summary>
        private void Count<T>(int archiveJobID, IEnumerable<T> tasks, TotalAndRemainingCount tr)
            where T : IArchiveJobTask
        {
            var items = tasks.Where(t => t.ArchiveJobID == archiveJobID).ToArray();

            var counts = Count(items);
            tr.Set(counts);
        }

        /// <summary>
        /// A task counts as remaining while StopAt has no value, whether or not it has started; for
        /// example three rows of which one has StopAt give total 3 and remaining 2.
        /// </summary>
        private TotalAndRemainingCount Count<T>(IEnumerable<T> items)
            where T : IArchiveJobTask
        {
            int totalCount = 0;
            int remainingCount = 0;
            foreach (T item in items)
            {
                totalCount++;
                if (!item.StopAt.HasValue)
                {
                    remainingCount++;
                }
            }
            var tr = new TotalAndRemainingCount(totalCount, remainingCount);
            return tr;
        }

        #endregion

        #region Create Incucyte DB Task

        /// <summary>
        /// Stamps the start of the job's create-IncuCyte-DB task; DoCreateIncuCyteDbTask keeps this
        /// time and fills StartAt itself only when it is still null.
        /// </summary>
        public void MarkCreateIncuCyteDbTaskStarted(int archiveJobID)
        {
            CreateIncuCyteDbTask t = TableWraps.CreateIncuCyteDbTasks.GetSingleCreateIcDbTask(archiveJobID);
            t.StartAt = DateTime.Now;
        }

        /// <summary>
        /// Builds the archive's IncuCyte DB file in the job's staging layout from the rows written
        /// at creation: scan times from the scan-dir tasks, vessels, analysis jobs, scan patterns,
        /// optics configs and parsed swells. Only the task-specific IDs are derived again through
        /// the helper, from the stored vessel list. After the file is made, the creator's phase
        /// durations are saved in whole seconds, StopAt is set, and app settings are added through
        /// a behaviors object built on the job's ArchiveDir.
        /// </summary>
        public void DoCreateIncuCyteDbTask(int archiveJobID)
        {
            CreateIncuCyteDbTask t = TableWraps.CreateIncuCyteDbTasks.GetSingleCreateIcDbTask(archiveJobID);
            // In case we forget to mark this task start (should be mistake).
            t.StartAt = t.StartAt ?? DateTime.Now;

            ArchiveJob aj = TableWraps.ArchiveJobs.GetAssertedArchiveJob(archiveJobID);
            bool isDemo = aj.IsDemo;

            // The SpecialIO used here is rooted at the same temp folder path that
            // AddPostCommitDeleteStagingDir removes when the job is finalised or deleted.
            string icDbSdfFilePath = SpecialIO.CreateForArchive(RepositorySet.SpecialIO.FormArchiveJobsTempFolderPath(archiveJobID)).Files.ArchIncuCyteDB;

            // Gather Data
            List<DateTime> scanTimes
                = ArchJobEntityDB.CopyScanDirTasks
                .Where(s => s.ArchiveJobID == archiveJobID)
                .Select(s => s.ScanDateTime).ToList();
            List<int> vesselIDs = GetArchJobVesselIDs(archiveJobID);
            List<int> jobIDs
                = ArchJobEntityDB.AjAnalysisJobs
                .Where(j => j.ArchiveJobID == archiveJobID)
                .Select(j => j.JobID).ToList();
            List<int> analysisScanPatternIDs
                = ArchJobEntityDB.AjScanPatterns
                .Where(sp => sp.ArchiveJobID == archiveJobID)
                .Select(sp => sp.ScanPatternID)
                .ToList();
            List<int> analysisScanOpticsConfigIDs
                = ArchJobEntityDB.AjScanOpticsConfigs
                .Where(soc => soc.ArchiveJobID == archiveJobID)
                .Select(soc => soc.ScanOpticsConfigID)
                .ToList();
            Swell[] selectedSwells
                = ArchJobEntityDB.SelectedSwells
                .Where(sw => sw.ArchiveJobID == archiveJobID)
                .Select(sw => Swell.Parse(sw.Swell))
                .ToArray();
            CreateIncuCyteDbTaskSpecificIDs dbTaskSpecificIDs = GetDbTaskSpecificIDs(vesselIDs);

            // Create the SDF file
            Models.Data.DbContext.EnableAspNetSqlCeUse();
            var icDbArcCreator = new IncuCyteDbArchiveDbCreator(
                RepositorySet.MainDbConnectionString, vesselIDs, analysisScanOpticsConfigIDs, analysisScanPatternIDs, jobIDs,
                scanTimes, dbTaskSpecificIDs, selectedSwells);
            string archiveUniqueIdentifier = GenerateRandomArchiveString();
            icDbArcCreator.Create(icDbSdfFilePath, archiveUniqueIdentifier, isDemo);

            // Gather result info on cost
            t.GetSchema_sec = GetTotalSeconds(icDbArcCreator.GetSchemaDuration);
            t.ValidateTables_sec = GetTotalSeconds(icDbArcCreator.ValidateTablesDuration);
            t.CreateSdf_sec = GetTotalSeconds(icDbArcCreator.CreateSdfDuration);
            t.CopyData_sec = GetTotalSeconds(icDbArcCreator.CopyDataDuration);
            t.ApplySchema_sec = GetTotalSeconds(icDbArcCreator.ApplySchemaDuration);
            // One timestamp serves both as the task's StopAt and as the time given to the app
            // settings, so the two agree.
            DateTime dt = DateTime.Now;
            t.StopAt = dt;

            // Add the app settings based on what we've chosen for this archive and on the pinned values
            // at the moment of the record creation.
            var archProcessBehaviors = new SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySetBehaviors(aj.ArchiveDir);
            archProcessBehaviors.AddJustCreatedArchiveIcDbAppSettings(RepositorySet.SpecialIO, aj, dt, RepositorySet.Users.TableWrap.GetUser);
        }

        /// <summary>
        /// Reads the vessel list stored in the job's AjVessel rows when the job was created, not
        /// the vessels' current state.
        /// </summary>
        public List<int> GetArchJobVesselIDs(int archiveJobID)
        {
            return ArchJobEntityDB.AjVessels.Where(v => v.ArchiveJobID == archiveJobID).Select(v => v.VesselID).ToList();
        }

        /// <summary>
        /// Thin wrappers over the helper: the list form serves multi-vessel estimates and
        /// processing, the single-vessel form with optional scan times serves the one-vessel
        /// estimate.
        /// </summary>
        private CreateIncuCyteDbTaskSpecificIDs GetDbTaskSpecificIDs(List<int> vesselIDs)
        {
            return Helper.GetDbTaskSpecificIDs(vesselIDs);
        }

        private CreateIncuCyteDbTaskSpecificIDs GetDbTaskSpecificID(int vesselID, IEnumerable<DateTime> scans)
        {
            return Helper.GetDbTaskSpecificIDs(vesselID, scans);
        }

        /// <summary>
        /// Converts an optional duration to optional whole seconds through the nullable TimeSpan
        /// and nullable Int32 helpers.
        /// </summary>
        private int? GetTotalSeconds(TimeSpan? ts)
        {
            return SnConvert.ToNullableInt32(ts.GetTotalSeconds());
        }

        /// <summary>
        /// Closes the create-IncuCyte-DB task with the current time and the error text cut to
        /// ErrMaxLength; an error that is not blank makes DidCreateIcDbTaskFail true, which stops
        /// every GetNext… copy method of the job from handing out work.
        /// </summary>
        public void CompleteCreateIncuCyteDbTask(int archiveJobID, string error)
        {
            CreateIncuCyteDbTask t = TableWraps.CreateIncuCyteDbTasks.GetSingleCreateIcDbTask(archiveJobID);
            t.StopAt = DateTime.Now;
            t.Error = RightSizeErr(error);
        }

        /// <summary>
        /// Packs the task's times, error and the five phase durations saved by
        /// DoCreateIncuCyteDbTask into a report object.
        /// </summary>
        public CreateIncuCyteDbTaskReportState GetCreateIncuCyteDbTaskReport(int archiveJobID)
        {
            CreateIncuCyteDbTask t = TableWraps.CreateIncuCyteDbTasks.GetSingleCreateIcDbTask(archiveJobID);
            CreateIncuCyteDbTaskReportState result = new CreateIncuCyteDbTaskReportState(t.StartAt, t.StopAt, t.Error, 
                t.GetSchema_sec, t.ValidateTables_sec, t.CreateSdf_sec, t.CopyData_sec, t.ApplySchema_sec);
            return result;
        }

        #endregion

        #region Copy Incucyte DB Task

        /// <summary>
        /// This task is only stamped here: StartAt now, and later StopAt with the trimmed error in
        /// CompleteCopyIncuCyteDbTask.
        /// </summary>
        public void MarkCopyIncuCyteDbTaskStarted(int archiveJobID)
        {
            CopyIncuCyteDbTask t = TableWraps.CopyIncuCyteDbTasks.GetSingleCopyIcDbTask(archiveJobID);
            t.StartAt = DateTime.Now;
        }

        public void CompleteCopyIncuCyteDbTask(int archiveJobID, string error)
        {
            CopyIncuCyteDbTask t = TableWraps.CopyIncuCyteDbTasks.GetSingleCopyIcDbTask(archiveJobID);
            t.StopAt = DateTime.Now;
            t.Error = RightSizeErr(error);
        }

        #endregion


        public string GetArchiveDir(int archiveJobID)
        {
            ArchiveJob aj = TableWraps.ArchiveJobs.GetAssertedArchiveJob(archiveJobID);
            return aj.ArchiveDir;
        }

        #region Copy License Files Tasks

        public void MarkCopyLicenseFilesTaskStarted(int archiveJobID)
        {
            CopyLicenseFilesTask t = TableWraps.CopyLicenseFilesTasks.GetSingleCopyLicenseFilesTask(archiveJobID);
            t.StartAt = DateTime.Now;
        }

        /// <summary>
        /// Copies the licence file and its signature from the local IO layout into the job's
        /// staging layout, then throws ArchiveJobCopyLicenseFilesException with the tracker's
        /// failure text, limited by ErrMaxLength, if it reports any. Only StartAt is set here;
        /// StopAt and Error are left for CompleteCopyLicenseFilesTask.
        /// </summary>
        public void DoCopyLicenseFilesTask(int archiveJobID)
        {
            CopyLicenseFilesTask t = TableWraps.CopyLicenseFilesTasks.GetSingleCopyLicenseFilesTask(archiveJobID);
            // In case we forget to mark this task start (should be mistake).
            t.StartAt = t.StartAt ?? DateTime.Now;

            ArchiveJob aj = TableWraps.ArchiveJobs.GetAssertedArchiveJob(archiveJobID);

            var copier = new FilesCopier(true);
            var tracker = new FilesCopierTracker(copier);
            SpecialIO aJIO = SpecialIO.CreateForArchive(RepositorySet.SpecialIO.FormArchiveJobsTempFolderPath(archiveJobID));
            SpecialIO localIO = RepositorySet.SpecialIO;
            // Full paths: the copier reads and writes through file URIs, and a device path of a
            // platform without drive letters (D:/...) is relative to the working folder.
            string localLicenseFile = aJIO.Files.License;
            copier.Add(Path.GetFullPath(localIO.Files.License), Path.GetFullPath(localLicenseFile));
            string localLicenseSignatureFile = aJIO.Files.LicenseSignature;
            copier.Add(Path.GetFullPath(localIO.Files.LicenseSignature), Path.GetFullPath(localLicenseSignatureFile));
            copier.Copy();
            string firstFailure = tracker.GetFailuresString(ErrMaxLength);
            if (firstFailure != null)
            {
                throw new ArchiveJobCopyLicenseFilesException(firstFailure);
            }
        }

        public void CompleteCopyLicenseFilesTask(int archiveJobID, string error)
        {
            CopyLicenseFilesTask t = TableWraps.CopyLicenseFilesTasks.GetSingleCopyLicenseFilesTask(archiveJobID);
            t.StopAt = DateTime.Now;
            t.Error = RightSizeErr(error);
        }
        #endregion

        #region Copy Scan Dir Tasks

        /// <summary>
        /// Hands out the next copy-scan-dir task of a job. A deleted or absent job, or a
        /// create-IncuCyte-DB task with a recorded error, yields a flag-only task object instead of
        /// work; null means no task is left without StopAt. The first unstopped row is picked even
        /// if it was started before, so a task interrupted mid-copy is handed out again with
        /// StartAt reset to now.
        /// </summary>
        public ProcessingTasks.CopyScanDirTask GetNextCopyScanDirTask(int archiveJobID)
        {
            if (IsArchiveJobDeleted(archiveJobID))
            {
                return new ProcessingTasks.CopyScanDirTask { IsJobDeleted = true };
            }
            if (DidCreateIcDbTaskFail(archiveJobID))
            {
                return new ProcessingTasks.CopyScanDirTask { CreateIncuCyteDbTaskFailed = true };
            }

            CopyScanDirTask t = ArchJobEntityDB
                .CopyScanDirTasks
                .Where(task => task.ArchiveJobID == archiveJobID && task.StopAt == null).FirstOrDefault();
            if (t == null)
            {
                return null;
            }
            var st = TaskCreator.CreateCopyScanDirTask(t);
            // StartAt is set only after the processing task is built, so an exception in
            // TaskCreator leaves the row's StartAt unchanged.
            t.StartAt = DateTime.Now;
            return st;
        }

        /// <summary>
        /// Closes the scan-dir task matched by job and scan time; a task not found throws
        /// ArchiveJobTaskNotFoundException. All errors of the call are folded into one error row: a
        /// single error is stored as is, several as a count followed by numbered entries, e.g.
        /// errors a and b give "Error count=2: err(1)=a err(2)=b", which is then cut to
        /// ErrMaxLength.
        /// </summary>
        public void CompleteCopyScanDirTask(int archiveJobID, ScanDateTimeState scanDateTime, IEnumerable<string> errors)
        {
            DateTime sdt = scanDateTime.ToDateTime();
            CopyScanDirTask t = ArchJobEntityDB
                .CopyScanDirTasks
                .Where(task => task.ArchiveJobID == archiveJobID
                    && task.ScanDateTime == sdt).FirstOrDefault();
            if (t == null)
            {
                throw new ProcessingTasks.ArchiveJobTaskNotFoundException("CopyScanDirTask ArchiveJobID={0} ScanDateTime={1} not found.",
                    archiveJobID, sdt);
            }
            t.StopAt = DateTime.Now;

            // An empty error list closes the task and adds no error row.
            if (errors.Any())
            {
                string errorsS;
                if (errors.Count() == 1)
                {
                    errorsS = errors.First();
                }
                else
                {
                    var sb = new StringBuilder();
                    sb.AppendFormat("Error count={0}:", errors.Count());
                    int i = 1;
                    foreach (string error in errors)
                    {
                        sb.AppendFormat(" err({0})={1}", i, error);
                        i++;
                    }
                    errorsS = sb.ToString();
                }
                t.CopyScanDirTaskErrors.Add(new CopyScanDirTaskError
                {
                    ArchiveJobID = archiveJobID,
                    Error = RightSizeErr(errorsS),
                    ScanDateTime = sdt,
                });
            }
        }
        #endregion

        #region Copy Scan Vessel Dir Tasks

        /// <summary>
        /// Same gating as GetNextCopyScanDirTask; the task creator additionally receives the job's
        /// swell patterns and the demo flag, which is false when the job row is absent.
        /// </summary>
        public ProcessingTasks.CopyScanVesselDirTask GetNextCopyScanVesselDirTask(int archiveJobID)
        {
            if (IsArchiveJobDeleted(archiveJobID))
            {
                return new ProcessingTasks.CopyScanVesselDirTask { IsJobDeleted = true };
            }
            if (DidCreateIcDbTaskFail(archiveJobID))
            {
                return new ProcessingTasks.CopyScanVesselDirTask { CreateIncuCyteDbTaskFailed = true };
            }

            CopyScanVesselDirTask t = ArchJobEntityDB
                .CopyScanVesselDirTasks
                .Where(task => task.ArchiveJobID == archiveJobID && task.StopAt == null).FirstOrDefault();
            if (t == null)
            {
                return null;
            }
            var swellFilters = GetSelectedSwellFilters(archiveJobID);
            ArchiveJob aj = TableWraps.ArchiveJobs.GetArchiveJob(archiveJobID);
            bool isDemo = aj != null && aj.IsDemo;
            var st = TaskCreator.CreateCopyScanVesselDirTask(t, swellFilters, isDemo);
            t.StartAt = DateTime.Now;
            return st;
        }

        /// <summary>
        /// Closes the task matched by job, scan time and vessel. Unlike the scan-dir task, each
        /// error becomes its own row numbered from 1 in ErrorID, e.g. two errors give rows 1 and 2;
        /// an empty list only sets StopAt.
        /// </summary>
        public void CompleteCopyScanVesselDirTask(int archiveJobID, ScanDateTimeState scanDateTime, int vesselID, IEnumerable<string> errors)
        {
            DateTime sdt = scanDateTime.ToDateTime();

            CopyScanVesselDirTask t = ArchJobEntityDB
                .CopyScanVesselDirTasks
                .Where(task => task.ArchiveJobID == archiveJobID
                    && task.ScanDateTime == sdt && task.VesselID == vesselID).FirstOrDefault();
            if (t == null)
            {
                throw new ProcessingTasks.ArchiveJobTaskNotFoundException(
                    "CopyScanVesselDirTask ArchiveJobID={0} ScanDateTime={1} VesselID={2} not found.",
                    archiveJobID, sdt, vesselID);
            }
            t.StopAt = DateTime.Now;
            int i = 1;
            foreach (string error in errors)
            {
                t.CopyScanVesselDirTaskErrors.Add(new CopyScanVesselDirTaskError
                {
                    ArchiveJobID = archiveJobID,
                    Error = RightSizeErr(error),
                    ErrorID = i,
                    ScanDateTime = sdt,
                    VesselID = vesselID,
                });
                i++;
            }
        }
        #endregion

        #region Copy PlateMap Tasks

        /// <summary>
        /// Same gating as the other GetNext… methods; plate map tasks are built without swell
        /// patterns.
        /// </summary>
        public ProcessingTasks.CopyPlateMapTask GetNextCopyPlateMapTask(int archiveJobID)
        {
            if (IsArchiveJobDeleted(archiveJobID))
            {
                return new ProcessingTasks.CopyPlateMapTask { IsJobDeleted = true };
            }
            if (DidCreateIcDbTaskFail(archiveJobID))
            {
                return new ProcessingTasks.CopyPlateMapTask { CreateIncuCyteDbTaskFailed = true };
            }

            CopyPlateMapTask t = ArchJobEntityDB
                .CopyPlateMapTasks
                .Where(task => task.ArchiveJobID == archiveJobID && task.StopAt == null).FirstOrDefault();
            if (t == null)
            {
                return null;
            }
            var st = TaskCreator.CreateCopyPlateMapTask(t);
            t.StartAt = DateTime.Now;
            return st;
        }

        /// <summary>
        /// Matched by job, vessel and plate map ID; the single Error column is written only for
        /// non-empty text, so a completion without error leaves any earlier value as it was.
        /// </summary>
        public void CompleteCopyPlateMapTask(int archiveJobID, int vesselID, int plateMapID, string error)
        {
            CopyPlateMapTask t = ArchJobEntityDB
                .CopyPlateMapTasks
                .Where(task => task.ArchiveJobID == archiveJobID
                    && task.VesselID == vesselID && task.PlateMapID == plateMapID).FirstOrDefault();
            if (t == null)
            {
                throw new ProcessingTasks.ArchiveJobTaskNotFoundException(
                    "CopyPlateMapTask ArchiveJobID={0} VesselID={1} PlateMapID={2} not found.",
                    archiveJobID, vesselID, plateMapID);
            }
            t.StopAt = DateTime.Now;
            if (!String.IsNullOrEmpty(error))
            {
                t.Error = RightSizeErr(error);
            }
        }
        #endregion

        #region Copy Job Scan Dir Tasks

        /// <summary>
        /// Same gating as the other GetNext… methods; the job's swell patterns are passed to the
        /// task creator along with the row.
        /// </summary>
        public ProcessingTasks.CopyJobScanDirTask GetNextCopyJobScanDirTask(int archiveJobID)
        {
            if (IsArchiveJobDeleted(archiveJobID))
            {
                return new ProcessingTasks.CopyJobScanDirTask { IsJobDeleted = true };
            }
            if (DidCreateIcDbTaskFail(archiveJobID))
            {
                return new ProcessingTasks.CopyJobScanDirTask { CreateIncuCyteDbTaskFailed = true };
            }

            CopyJobScanDirTask t = ArchJobEntityDB
                .CopyJobScanDirTasks
                .Where(task => task.ArchiveJobID == archiveJobID && task.StopAt == null).FirstOrDefault();
            if (t == null)
            {
                return null;
            }
            var swellFilters = GetSelectedSwellFilters(archiveJobID);
            var st = TaskCreator.CreateCopyJobScanDirTask(t, swellFilters);
            t.StartAt = DateTime.Now;
            return st;
        }

        /// <summary>
        /// Matched by job, analysis job and scan time; errors are stored one row each, numbered
        /// from 1.
        /// </summary>
        public void CompleteCopyJobScanDirTask(
            int archiveJobID, int jobID, ScanDateTimeState scanDateTime, IEnumerable<string> errors)
        {
            DateTime sdt = scanDateTime.ToDateTime();
            CopyJobScanDirTask t = ArchJobEntityDB
                .CopyJobScanDirTasks
                .Where(task => task.ArchiveJobID == archiveJobID && task.JobID == jobID && task.ScanDateTime == sdt).FirstOrDefault();
            if (t == null)
            {
                throw new ProcessingTasks.ArchiveJobTaskNotFoundException("CopyJobScanDirTask ArchiveJobID={0} JobID={1} ScanDateTime={2}  not found.",
                    archiveJobID, jobID, sdt);
            }
            t.StopAt = DateTime.Now;
            int i = 1;
            foreach (string error in errors)
            {
                t.CopyJobScanDirTaskErrors.Add(new CopyJobScanDirTaskError
                {
                    ArchiveJobID = archiveJobID,
                    Error = RightSizeErr(error),
                    ErrorID = i,
                    JobID = jobID,
                    ScanDateTime = sdt,
                });
                i++;
            }
        }
        #endregion

        #region Copy Swim Dir Tasks

        /// <summary>
        /// Same gating as the other GetNext… methods; swim dir tasks exist only for scratch-wound
        /// analysis jobs, one per job, and get the swell patterns too.
        /// </summary>
        public ProcessingTasks.CopySwimDirTask GetNextCopySwimDirTask(int archiveJobID)
        {
            if (IsArchiveJobDeleted(archiveJobID))
            {
                return new ProcessingTasks.CopySwimDirTask { IsJobDeleted = true };
            }
            if (DidCreateIcDbTaskFail(archiveJobID))
            {
                return new ProcessingTasks.CopySwimDirTask { CreateIncuCyteDbTaskFailed = true };
            }

            CopySwimDirTask t = ArchJobEntityDB
                .CopySwimDirTasks
                .Where(task => task.ArchiveJobID == archiveJobID && task.StopAt == null).FirstOrDefault();
            if (t == null)
            {
                return null;
            }
            var swellFilters = GetSelectedSwellFilters(archiveJobID);
            var st = TaskCreator.CreateCopySwimDirTask(t, swellFilters);
            t.StartAt = DateTime.Now;
            return st;
        }

        /// <summary>
        /// Matched by job and analysis job ID; each error is stored as its own numbered row.
        /// </summary>
        public void CompleteCopySwimDirTask(
            int archiveJobID, int jobID, IEnumerable<string> errors)
        {
            CopySwimDirTask t = ArchJobEntityDB
                .CopySwimDirTasks
                .Where(task => task.ArchiveJobID == archiveJobID && task.JobID == jobID).FirstOrDefault();
            if (t == null)
            {
                throw new ProcessingTasks.ArchiveJobTaskNotFoundException("CopyJobScanDirTask ArchiveJobID={0} JobID={1} not found.",
                    archiveJobID, jobID);
            }
            t.StopAt = DateTime.Now;
            int i = 1;
            foreach (string error in errors)
            {
                t.CopySwimDirTaskErrors.Add(new CopySwimDirTaskError
                {
                    ArchiveJobID = archiveJobID,
                    Error = RightSizeErr(error),
                    ErrorID = i,
                    JobID = jobID,
                });
                i++;
            }
        }
        #endregion

        #region Copy Job DB Tasks

        /// <summary>
        /// Same gating as the other GetNext… methods; one copy-job-DB task exists per analysis job,
        /// built without swell patterns.
        /// </summary>
        public ProcessingTasks.CopyJobDbTask GetNextCopyJobDbTask(int archiveJobID)
        {
            if (IsArchiveJobDeleted(archiveJobID))
            {
                return new ProcessingTasks.CopyJobDbTask { IsJobDeleted = true };
            }
            if (DidCreateIcDbTaskFail(archiveJobID))
            {
                return new ProcessingTasks.CopyJobDbTask { CreateIncuCyteDbTaskFailed = true };
            }

            CopyJobDbTask t = ArchJobEntityDB
                .CopyJobDbTasks
                .Where(task => task.ArchiveJobID == archiveJobID && task.StopAt == null).FirstOrDefault();
            if (t == null)
            {
                return null;
            }
            var st = TaskCreator.CreateCopyJobDbTask(t);
            t.StartAt = DateTime.Now;
            return st;
        }

        /// <summary>
        /// Matched by job and analysis job ID; Error is written only when the text is non-empty.
        /// </summary>
        public void CompleteCopyJobDbTask(int archiveJobID, int jobID, string error)
        {
            CopyJobDbTask t = ArchJobEntityDB
                .CopyJobDbTasks
                .Where(task => task.ArchiveJobID == archiveJobID && task.JobID == jobID).FirstOrDefault();
            if (t == null)
            {
                throw new ProcessingTasks.ArchiveJobTaskNotFoundException("CopyJobScanDirTask ArchiveJobID={0} JobID={1} not found.",
                    archiveJobID, jobID);
            }
            t.StopAt = DateTime.Now;
            if (!String.IsNullOrEmpty(error))
            {
                t.Error = RightSizeErr(error);
            }
        }
        #endregion

        /// <summary>
        /// Status changes here are only set on the entity; they reach the database when the context
        /// is submitted.
        /// </summary>
        public void SetStatusArchivingVessels(int archiveJobID)
        {
            ArchiveJob aj = TableWraps.ArchiveJobs.GetAssertedArchiveJob(archiveJobID);
            aj.ArchiveJobStatusID = ArchJDbTypeConverter.ConvertArchiveJobStatus(ArchiveJobStatusCode.ArchivingVessels);
        }

        public void SetStatusArchivingAnalysisJobs(int archiveJobID)
        {
            ArchiveJob aj = TableWraps.ArchiveJobs.GetAssertedArchiveJob(archiveJobID);
            aj.ArchiveJobStatusID = ArchJDbTypeConverter.ConvertArchiveJobStatus(ArchiveJobStatusCode.ArchivingAnalysisJobs);
        }

        #region Copy Creation Log Table
        /// <summary>
        /// Stamps the start of the creation-log task; DoCreateCopyCreationLogTask fills StartAt
        /// only if this was not called.
        /// </summary>
        public void MarkCreateCopyCreationLogTaskStarted(int archiveJobID)
        {
            CreateCopyCreationLogTask t = TableWraps.CreateCopyCreationLogTasks.GetSingleCreateCopyCreationLogTask(archiveJobID);
            t.StartAt = DateTime.Now;
        }

        /// <summary>
        /// Writes a SQL CE file in the staging layout built from the archive-job database for just
        /// this job ID, with a fresh random identifier and the job's demo flag. StopAt and Error
        /// are left for CompleteCreateCopyCreationLogTask.
        /// </summary>
        public void DoCreateCopyCreationLogTask(int archiveJobID)
        {
            CreateCopyCreationLogTask t = TableWraps.CreateCopyCreationLogTasks.GetSingleCreateCopyCreationLogTask(archiveJobID);
            // In case we forget to mark this task start (should be mistake).
            t.StartAt = t.StartAt ?? DateTime.Now;

            ArchiveJob aj = TableWraps.ArchiveJobs.GetAssertedArchiveJob(archiveJobID);
            bool isDemo = aj.IsDemo;

            string dccLogFilePath = SpecialIO.CreateForArchive(RepositorySet.SpecialIO.FormArchiveJobsTempFolderPath(archiveJobID)).Files.ArchArchiveJobDB;
            Models.Data.DbContext.EnableAspNetSqlCeUse();
            var dccArchiveDbCreator = 
                new ArchiveJobDbArchiveDbCreator(RepositorySet.ArchiveJobDbConnectionString, new int[] { archiveJobID });

            dccArchiveDbCreator.Create(dccLogFilePath, GenerateRandomArchiveString(), isDemo);
        }

        public void CompleteCreateCopyCreationLogTask(int archiveJobID, string error)
        {
            CreateCopyCreationLogTask t = TableWraps.CreateCopyCreationLogTasks.GetSingleCreateCopyCreationLogTask(archiveJobID);
            t.StopAt = DateTime.Now;
            t.Error = RightSizeErr(error);
        }
        #endregion

        #region Common

        /// <summary>
        /// Sets CompletedAt and picks the final status in a fixed order: insufficient drive space
        /// first, then catastrophic errors, then reportable errors, else Complete. The order
        /// matters because every catastrophic check is also a reportable one, so testing reportable
        /// first would never yield CompleteUnusable. Stats are appended only for the two usable
        /// outcomes, and staging-folder removal is queued in every case.
        /// </summary>
        public void FinalizeArchiveJob(int archiveJobID, long? archiveDirSize_bytes, bool insufficientDriveSpace)
        {
            ArchiveJob aj = TableWraps.ArchiveJobs.GetAssertedArchiveJob(archiveJobID);
            aj.CompletedAt = DateTime.Now;
            ArchiveJobStatusCode status;

            string baseEntry;
            string aJName = IncuCyteArchive.GetNameFromArchiveDir(aj.ArchiveDir);
            if (insufficientDriveSpace)
            {
                status = ArchiveJobStatusCode.CompleteInsufficientDriveSpace;
                baseEntry = String.Format("Archive Job '{0}' terminated for insufficient drive space.", aJName);
            }
            else if (HasAnyCatastrophicTaskErrors(archiveJobID))
            {
                status = ArchiveJobStatusCode.CompleteUnusable;
                baseEntry = String.Format("Completed Archive Job '{0}' but it has catastrophic errors and is unusable.", aJName);
            }
            else if (HasAnyReportableTaskErrors(archiveJobID))
            {
                status = ArchiveJobStatusCode.CompleteWithErrors;
                baseEntry = String.Format("Completed Archive Job '{0}' with errors.", aJName);
                baseEntry = AppendStats(aj, baseEntry, archiveDirSize_bytes);
            }
            else
            {
                status = ArchiveJobStatusCode.Complete;
                baseEntry = String.Format("Completed Archive Job '{0}' successfully.", aJName);
                baseEntry = AppendStats(aj, baseEntry, archiveDirSize_bytes);
            }
            aj.ArchiveJobStatusID = ArchJDbTypeConverter.ConvertArchiveJobStatus(status);
            RepositorySet.Logs.AddArchiveEntry(baseEntry);

            AddPostCommitDeleteStagingDir(archiveJobID);
        }

        /// <summary>
        /// Builds the stats suffix from the create-IncuCyte-DB start to CompletedAt and the archive
        /// dir size. It returns a fixed explanatory text instead when the job, either job time, the
        /// task or its start, or the size is absent, or when ArchJobStats throws.
        /// </summary>
        private string AppendStats(ArchiveJob aj, string s, long? archiveDirSize_bytes)
        {
            string res = " Stats could not be calculated.";
            if (aj == null || (aj.CreateBeginAt == null || aj.CompletedAt == null))
            {
                return s + res;
            }
            CreateIncuCyteDbTask cicd = aj.CreateIncuCyteDbTask;
            if (cicd == null || cicd.StartAt == null)
            {
                return s + res + ".";
            }
            if (archiveDirSize_bytes == null)
            {
                return s + " Stats unavailable because the archive dir size was not provided.";
            }
            try
            {
                var stats = new ArchJobStats((DateTime)cicd.StartAt, (DateTime)aj.CompletedAt, (long)archiveDirSize_bytes);
                return s + " " + stats.Description;
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
                return s + " Failed to calculate stats.";
            }
        }

        /// <summary>
        /// Queues removal of the job's temp staging folder as a post-commit task; the DeleteDirSet
        /// is built now but DeleteSafe is invoked only when the queued action runs. Used on
        /// creation, finalisation and deletion alike.
        /// </summary>
        private void AddPostCommitDeleteStagingDir(int archiveJobID)
        {
            string outerDir = RepositorySet.SpecialIO.FormArchiveJobsTempFolderPath(archiveJobID);

            var del = new DeleteDirSet(2, 1000);
            del.Dirs.Add(outerDir);
            Action action = () => { del.DeleteSafe(); };
            RepositorySet.DbContext.AddPostCommitTask(action);
        }

        /// <summary>
        /// Looks the row up without asserting, so an absent job flows into the null check of the
        /// entity overload and nothing happens.
        /// </summary>
        public void DeleteArchiveJob(int archiveJobID)
        {
            ArchiveJob aj = TableWraps.ArchiveJobs.GetArchiveJob(archiveJobID);
            DeleteArchiveJob(aj);
        }

        /// <summary>
        /// Deletion is a soft mark: DeletedAt and CompletedAt are set and staging-folder removal is
        /// queued, while the row and its tasks stay. A second call on a deleted job returns at
        /// once, so repeat deletes change nothing.
        /// </summary>
        public void DeleteArchiveJob(ArchiveJob aj)
        {
            if (aj == null || aj.DeletedAt != null)
            {
                // Already deleted or not found
                return;
            }
            
            aj.DeletedAt = DateTime.Now;

            // OS IncuCyte Apps will take advantage of this intention.
            aj.CompletedAt = DateTime.Now;
            AddPostCommitDeleteStagingDir(aj.ArchiveJobID);
        }

        /// <summary>
        /// Deletes by ID, then logs the termination with the given name; the entry is written even
        /// when the job was absent or already deleted.
        /// </summary>
        public void DeleteViaClientArchiveJobForClosedProcessor(int archiveJobID, string archJobName)
        {
            DeleteArchiveJob(archiveJobID);
	        string messageVal = "terminated via archive processing window";
            RepositorySet.Logs.AddArchiveEntry("Archive Job '{0}' {1}.", 
                new object[] { archJobName, messageVal }
                );
        }

        #region Error Reports

        /// <summary>
        /// Builds a text report for the job whose ID is in AppSettings.ArchiveJobID, or an empty
        /// string when none is set. The three single-task errors are appended only when present;
        /// the per-kind helpers after them return an empty string themselves when they find
        /// nothing, and each reports only its first error.
        /// </summary>
        public string GetErrorReport()
        {
            if (RepositorySet.AppSettings.ArchiveJobID == null)
            {
                return "";
            }
            int archID = (int)RepositorySet.AppSettings.ArchiveJobID;
            var sb = new StringBuilder();
            if (HasCreateArchiveDbTaskError(archID))
            {
                sb.Append(GetCreateIncuCyteDbTasksErrors(archID));
            }
            if (HasCopyArchiveDbTaskError(archID))
            {
                sb.Append(GetCopyArchiveDbTasksErrors(archID));
            }
            if (HasCopyLicenseFilesTaskError(archID))
            {
                sb.Append(GetCopyLicenseFilesTasksErrors(archID));
            }
            sb.Append(GetCopyPlateMapTasksErrors(archID));
            sb.Append(GetCopyScanVesselDirTaskErrors(archID));
            sb.Append(GetCopySwimDirTaskErrors(archID));
            sb.Append(GetCopyJobScanDirTaskErrors(archID));
            sb.Append(GetCopyJobDbTasksErrors(archID));
            return sb.ToString();
        }

        /// <summary>
        /// Called only after HasCreateArchiveDbTaskError is true, so err is the stored text; the
        /// trailing newline keeps entries on separate lines when appended to the report.
        /// </summary>
        private string GetCreateIncuCyteDbTasksErrors(int archiveJobID)
        {
            string err = ArchJobEntityDB
                .CreateIncuCyteDbTasks
                .Where(t => t.ArchiveJobID == archiveJobID)
                .Select(t => t.Error)
                .FirstOrDefault();
            err = String.Format("Failed Creating IncuCyte DB: {0}{1}", err, Environment.NewLine);
            return err;
        }

        private string GetCopyArchiveDbTasksErrors(int archiveJobID)
        {
            string err = ArchJobEntityDB
                .CopyIncuCyteDbTasks
                .Where(t => t.ArchiveJobID == archiveJobID)
                .Select(t => t.Error)
                .FirstOrDefault();
            err = String.Format("Failed Copying IncuCyte DB: {0}{1}", err, Environment.NewLine);
            return err;
        }

        private string GetCopyLicenseFilesTasksErrors(int archiveJobID)
        {
            string err = ArchJobEntityDB
                .CopyLicenseFilesTasks
                .Where(t => t.ArchiveJobID == archiveJobID)
                .Select(t => t.Error)
                .FirstOrDefault();
            err = String.Format("Failed Copying License Files: {0}{1}", err, Environment.NewLine);
            return err;
        }

        /// <summary>
        /// Only tasks with non-empty Error are queried; the Any check and FirstOrDefault run as two
        /// queries, and the first error found is formatted with a trailing newline.
        /// </summary>
        private string GetCopyPlateMapTasksErrors(int archiveJobID)
        {
            IQueryable<string> errsq = ArchJobEntityDB
                .CopyPlateMapTasks
                .Where(t => t.ArchiveJobID == archiveJobID && t.Error != null && t.Error.Length > 0)
                .Select(t => t.Error);
            if (errsq.Any())
            {
                string err = errsq.FirstOrDefault();
                return String.Format("Failed Copying Plate Maps: {0}{1}", err, Environment.NewLine);
            }
            return "";
        }

        /// <summary>
        /// Error rows are read from the error table directly, not through their tasks; only the
        /// first row for the job is reported, with its scan time and vessel.
        /// </summary>
        private string GetCopyScanVesselDirTaskErrors(int archiveJobID)
        {
            CopyScanVesselDirTaskError c = ArchJobEntityDB
                .CopyScanVesselDirTaskErrors
                .Where(e => e.ArchiveJobID == archiveJobID).FirstOrDefault();
            if (c != null)
            {
                return String.Format("Failed Copying Scan Vessel Directory: ScanDateTime = {0}, VesselID = {1}: {2}{3}",
                    c.ScanDateTime.ToString(), c.VesselID, c.Error, Environment.NewLine);
            }
            return "";
        }

        private string GetCopyJobScanDirTaskErrors(int archiveJobID)
        {
            CopyJobScanDirTaskError c = ArchJobEntityDB
                .CopyJobScanDirTaskErrors
                .Where(e => e.ArchiveJobID == archiveJobID).FirstOrDefault();
            if (c != null)
            {
                return String.Format("Failed Copying Job Scan Directory: (Analysis)JobID = {0}, ScanDateTime = {1}: {2}{3}",
                    c.JobID, c.ScanDateTime, c.Error, Environment.NewLine);
            }
            return "";
        }

        private string GetCopySwimDirTaskErrors(int archiveJobID)
        {
            CopySwimDirTaskError c = ArchJobEntityDB
                .CopySwimDirTaskErrors
                .Where(e => e.ArchiveJobID == archiveJobID).FirstOrDefault();
            if (c != null)
            {
                return String.Format("Failed Copying Scratch Wound Initial Mask Directory: (Analysis)JobID = {0}: {1}{2}",
                    c.JobID, c.Error, Environment.NewLine);
            }
            return "";
        }

        private string GetCopyJobDbTasksErrors(int archiveJobID)
        {
            CopyJobDbTask cjd = ArchJobEntityDB
                .CopyJobDbTasks
                .Where(t => t.ArchiveJobID == archiveJobID && t.Error != null && t.Error.Length > 0).FirstOrDefault();
            if (cjd != null)
            {
                return String.Format("Failed Copying Job DB: (Analysis)JobID = {0}: {1}{2}",
                    cjd.JobID, cjd.Error, Environment.NewLine);
            }
            return "";
        }

        /// <summary>
        /// True when the job has any stored error in the three single-row tasks, the scan-vessel,
        /// job-scan-dir or swim-dir error tables, or the plate-map or job-DB tasks' Error columns.
        /// Each check is a separate query, and the first hit returns.
        /// </summary>
        private bool HasAnyReportableTaskErrors(int archiveJobID)
        {
            ArchiveJobDBDataContext db = ArchJobEntityDB;
            if (HasCreateArchiveDbTaskError(archiveJobID))
            {
                return true;
            }
            if (HasCopyArchiveDbTaskError(archiveJobID))
            {
                return true;
            }
            if (HasCopyLicenseFilesTaskError(archiveJobID))
            {
                return true;
            }
            if (db.CopyScanVesselDirTaskErrors
                .Where(e => e.ArchiveJobID == archiveJobID)
                .Any())
            {
                // Not complete validation
                return true;
            }
            if (db.CopyPlateMapTasks
                .Where(t => t.ArchiveJobID == archiveJobID && t.Error != null && t.Error.Length > 0)
                .Any())
            {
                return true;
            }
            if (db.CopyJobScanDirTaskErrors
                .Where(e => e.ArchiveJobID == archiveJobID)
                .Any())
            {
                return true;
            }
            if (db.CopySwimDirTaskErrors
                .Where(e => e.ArchiveJobID == archiveJobID)
                .Any())
            {
                return true;
            }
            if (db.CopyJobDbTasks
                .Where(t => t.ArchiveJobID == archiveJobID && t.Error != null && t.Error.Length > 0)
                .Any())
            {
                return true;
            }
            return false;
        }

        // May be different from reportable Task errors
        private bool HasAnyCatastrophicTaskErrors(int archiveJobID)
        {
            // Catastrophic means an error on one of the three job-wide tasks (IncuCyte DB
            // creation, its copy, or the licence copy); any of them makes FinalizeArchiveJob mark
            // the job CompleteUnusable.
            if (HasCreateArchiveDbTaskError(archiveJobID))
            {
                return true;
            }
            if (HasCopyArchiveDbTaskError(archiveJobID))
            {
                return true;
            }
            if (HasCopyLicenseFilesTaskError(archiveJobID))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A task counts as failed only when Error is non-null and non-empty; the three single-task
        /// checks share this query form.
        /// </summary>
        private bool HasCreateArchiveDbTaskError(int archiveJobID)
        {
            return ArchJobEntityDB
                .CreateIncuCyteDbTasks
                .Where(t => t.ArchiveJobID == archiveJobID && t.Error != null && t.Error.Length > 0).Any();
        }

        private bool HasCopyArchiveDbTaskError(int archiveJobID)
        {
            return ArchJobEntityDB
                .CopyIncuCyteDbTasks
                .Where(t => t.ArchiveJobID == archiveJobID && t.Error != null && t.Error.Length > 0).Any();
        }

        /// <summary>
        /// True when the archive job did not end complete (with or without reportable errors):
        /// still running, failed, unusable, short of space or gone.
        /// </summary>
        private bool WasNotFinishedArchivingSucessfully(int archiveJobID)
        {
            // Reads the row straight from the table, so a job marked deleted is judged by its
            // status alone; an absent row counts as not finished.
            var aj = ArchJobEntityDB.ArchiveJobs.FirstOrDefault(j => j.ArchiveJobID == archiveJobID);
            if (aj == null)
                return true;
            var status = ArchJDbTypeConverter.ConvertArchiveJobStatusID(aj.ArchiveJobStatusID);
            return status != ArchiveJobStatusCode.Complete && status != ArchiveJobStatusCode.CompleteWithErrors;
        }

        private bool HasCopyLicenseFilesTaskError(int archiveJobID)
        {
            return ArchJobEntityDB
                .CopyLicenseFilesTasks
                .Where(t => t.ArchiveJobID == archiveJobID && t.Error != null && t.Error.Length > 0).Any();
        }
        #endregion

        #region Archive Report
        public ArchJobReportState GetArchiveJobReport(int archiveJobID)
        {
            throw new IcNotExpectedFunctionalityException("this portion outstanding to load reports when meeting with dana/lee de-prioritized this. it has been put on hold.");
        }
        #endregion
        #endregion

        #endregion

        #region Manage Archive Jobs Queue

        #region Locals

        /// <summary>
        /// Delegates to ArchIO for the local drives a ViaDevice or Auto job could target.
        /// </summary>
        public IEnumerable<ArchDriveInfo> GetViaDeviceOrAutoArchiveTargetDriveCandidates()
        {
            return ArchIO.GetLocalViaDeviceOrAutoArchiveTargetDriveCandidates();
        }

        public ArchiveJobTypeCode GetArchiveJobType(int archiveJobID)
        {
            ArchiveJob aj = TableWraps.ArchiveJobs.GetAssertedArchiveJob(archiveJobID);
            return ArchJDbTypeConverter.ConvertArchiveJobTypeID(aj.ArchiveJobTypeID);
        }

        /// <summary>
        /// Lists pending jobs for display: ViaDevice and Auto jobs first, ordered by CreateEndAt,
        /// then ViaClient jobs ordered the same way; jobs of other types are left out. Each job is
        /// joined to its user, so one without a matching user row is not listed, and each entry
        /// carries the user name, the outstanding task count from GetProcessingGuide, a destination
        /// text and a ViaClient flag.
        /// </summary>
        public IEnumerable<StatusArchJob> GetArchJobStatuses()
        {
            IEnumerable<ArchiveJob> jobs = TableWraps.ArchiveJobs.GetProcessPendingJobs();
            var jobStats = new List<StatusArchJob>();
            var dsIList = jobs.Join(MainEntityDB.Users,
                                    j => j.UserID, u => u.UserID, (j, u) => new { j, u })
                                     .Where(a => a.j.ArchiveJobTypeID == ArchJDbTypeConverter.ConvertArchiveJobType(ArchiveJobTypeCode.ViaDevice) ||
                                                 a.j.ArchiveJobTypeID == ArchJDbTypeConverter.ConvertArchiveJobType(ArchiveJobTypeCode.Auto))
                                     .Select(a => new { Job = a.j, Destination = String.Format("IncuCyte ({0})", Path.GetPathRoot(a.j.ArchiveDir)), IsViaClient = false });
            var l = dsIList.OrderBy(t => t.Job.CreateEndAt).ToList();
            l.AddRange(
                jobs.Join(MainEntityDB.Users,
                          j => j.UserID, u => u.UserID, (j, u) => new { j, u })
                .Where(a => a.j.ArchiveJobTypeID == ArchJDbTypeConverter.ConvertArchiveJobType(ArchiveJobTypeCode.ViaClient))
                .Select(a => new { Job = a.j, Destination = "My Computer", IsViaClient = true })
                .OrderBy(t => t.Job.CreateEndAt));
            l.ForEach(j => jobStats.Add(
                                    ArchJDbTypeConverter
                                        .ConvertToStatusArchJob(
                                            j.Job, GetUserNameForArchJob(j.Job.UserID), GetProcessingGuide(ArchJobEntityDB, j.Job).OutstandingTaskCount,
                                            j.Destination, j.IsViaClient)));
            return jobStats;
        }

        /// <summary>
        /// True when at least one pending job is of type ViaClient.
        /// </summary>
        public bool AreThereCurrentViaClientJobsRunning()
        {
            IEnumerable<ArchiveJob> jobs = TableWraps.ArchiveJobs.GetProcessPendingJobs();
            return jobs.Where(j => j.ArchiveJobTypeID == ArchJDbTypeConverter.ConvertArchiveJobType(ArchiveJobTypeCode.ViaClient)).Any();
        }

        /// <summary>
        /// Takes the user name of the first user with this ID in the main DB.
        /// </summary>
        private string GetUserNameForArchJob(int userID)
        {
            return MainEntityDB.Users.Where(u => u.UserID == userID).FirstOrDefault().UserName;
        }
        #endregion

        /// <summary>
        /// Checks each pending ViaClient job against a cutoff of now minus
        /// OrphanedArchiveJobCutoffTimeHours; with 24 hours at 10:00 the cutoff is 10:00 the day
        /// before. Returns early when there is no such job, so the setting is read only when
        /// needed.
        /// </summary>
        public void CleanUpViaClientOrphanedJobs()
        {
            IEnumerable<ArchiveJob> jobs = TableWraps.ArchiveJobs.GetProcessPendingJobs()
                .Where(j => j.ArchiveJobTypeID == ArchJDbTypeConverter.ConvertArchiveJobType(ArchiveJobTypeCode.ViaClient));
            if (!jobs.Any())
            {
                return;
            }
            int hours = RepositorySet.AppSettings.OrphanedArchiveJobCutoffTimeHours;
            // The TimeSpan arguments are days, hours, minutes, seconds and milliseconds, so only
            // the hours part is set.
            DateTime cutHere = DateTime.Now.Subtract(new TimeSpan(0, hours, 0, 0, 0));
            foreach (ArchiveJob aJ in jobs)
            {
                CleanUpViaClientJobIfOrphaned(aJ, cutHere);
            }
        }

        /// <summary>
        /// Gathers the job's type, dates and latest task StopAt and lets the repository rules
        /// decide; Item1 says whether to delete, and Item2 is the time from which the logged
        /// inactive hours are counted.
        /// </summary>
        private void CleanUpViaClientJobIfOrphaned(ArchiveJob j, DateTime oldestNotOrphanedTime)
        {
            var rules = new ArchiveJobs.ArchiveJobRepoRules();

            DateTime? maxTaskStopAt = GetMostRecentTaskStopAt(j.ArchiveJobID);
            ArchiveJobTypeCode archiveJobType = DbEnumTypeConverter.ToArchiveJobTypeCode(j.ArchiveJobTypeID);
            Tuple<bool, DateTime> shouldDelete = rules.ShouldDeleteViaClientJob(
                archiveJobType, j.CompletedAt, j.DeletedAt, oldestNotOrphanedTime, j.CreateBeginAt, j.CreateEndAt, maxTaskStopAt);

            if (shouldDelete.Item1)
            {
                // The hours are truncated to a whole number, e.g. 30.7 hours since Item2 are
                // logged as 30.
                DeleteOrphanedJob(j, (int)(DateTime.Now - shouldDelete.Item2).TotalHours);
            }
        }

        /// <summary>
        /// Finds the latest StopAt over every task table by reflection: each concrete table type
        /// from the IArchiveJobTask list is queried for this job's maximum StopAt, interface types
        /// are skipped, and the per-table values, which may be null, are combined by the rules
        /// object.
        /// </summary>
        private DateTime? GetMostRecentTaskStopAt(int archiveJobID)
        {
            Type[] dbTableDefs = ArchiveTableUtil.GetDbTableDefs(typeof(IArchiveJobTask));
            var stopAts = new List<DateTime?>();
            var rule = new ArchiveJobs.ArchiveJobRepoRules();
            foreach (Type tableType in dbTableDefs)
            {
                if (tableType.IsInterface)
                {
                    continue;
                }
                DateTime? tableMaxD = ArchJobEntityDB
                    .GetTable(tableType)
                    .Cast<IArchiveJobTask>()
                    .Where(tab => tab.ArchiveJobID == archiveJobID)
                    .Max(tab => tab.StopAt);
                stopAts.Add(tableMaxD);
            }
            return rule.GetMaxTaskStopAt(stopAts);
        }

        /// <summary>
        /// The status is set to CleanedUpOrphan before the soft delete, and the event is logged as
        /// an archive error with the job name and inactive hours.
        /// </summary>
        private void DeleteOrphanedJob(ArchiveJob j, int hours)
        {
            j.ArchiveJobStatusID = ArchJDbTypeConverter.ConvertArchiveJobStatus(ArchiveJobStatusCode.CleanedUpOrphan);
            DeleteArchiveJob(j.ArchiveJobID);
            string jobName = IncuCyteArchive.GetNameFromArchiveDir(j.ArchiveDir);
            RepositorySet.Logs.AddArchiveErr("Archive Job '{0}' has been inactive for {1} hours and has been terminated.", jobName, hours);
        }

        /// <summary>
        /// Soft-deletes a job with a status chosen by the caller. An absent job is ignored, and a
        /// status that SrAllowedToSet rejects throws before anything changes. On a job already
        /// deleted, the status is still overwritten while the delete itself does nothing; the
        /// optional entry is logged as an archive error.
        /// </summary>
        public void SrDeleteArchiveJob(int archiveJobID,
                                       ArchiveJobStatusCode status, string optionalLogEntry)
        {
            ArchiveJob aj = TableWraps.ArchiveJobs.GetArchiveJob(archiveJobID);
            if (aj == null)
            {
                return;
            }
            if (!status.SrAllowedToSet())
            {
                throw new NotSrSetArchiveJobStatusException(status.ToString());
            }
            aj.ArchiveJobStatusID = ArchJDbTypeConverter.ConvertArchiveJobStatus(status);
            DeleteArchiveJob(aj);
            if (!String.IsNullOrEmpty(optionalLogEntry))
            {
                RepositorySet.Logs.AddArchiveErr(optionalLogEntry);
            }
        }

        #endregion

        #region Helpers
        /// <summary>
        /// Maximum stored error length for the archive-job DB; RightSizeErr and the licence copy's
        /// failure text both use it.
        /// </summary>
        private int ErrMaxLength
        { get { return IncuCyteConstants.DB.ArchiveJobDB.ErrorMaxLength; } }

        /// <summary>
        /// Cuts error text to ErrMaxLength through the Limit extension before it is stored in any
        /// task or error row.
        /// </summary>
        private string RightSizeErr(string error)
        {
            return error.Limit(ErrMaxLength);
        }

        private string GetArchJobIdErrorPrefix(int archiveJobID)
        {
            return String.Format("Archive Job ID {0}: ", archiveJobID);
        }

        // I don't know what here is sufficient to claim that the Create Incucyte DB process has really failed,
        // because there are some things that might cause the whole process in the client to die
        // (OutOfMemoryException), and we never got to write in the error record.  We could update this task's
        // "Start" records to provide a sense of "inactivity", but for now me only need to know if "we know"
        // that this task has failed.
        private bool DidCreateIcDbTaskFail(int archiveJobID)
        {
            // Only a non-blank stored Error counts; the GetNext… methods check this before handing
            // out any copy task, so one recorded DB creation failure stops the whole job's
            // copying.
            return !String.IsNullOrWhiteSpace(TableWraps.CreateIncuCyteDbTasks.GetSingleCreateIcDbTask(archiveJobID).Error);
        }

        /// <summary>
        /// Turns each stored swell of the job into a file pattern by appending "-*", so a stored
        /// value S gives "S-*"; the estimate methods instead append only "*" to the swell's string
        /// form.
        /// </summary>
        private IEnumerable<string> GetSelectedSwellFilters(int archiveJobID)
        {
            var filters = ArchJobEntityDB
                .SelectedSwells
                .Where(t => t.ArchiveJobID == archiveJobID)
                .Select(t => t.Swell + "-*").ToList();
            return filters;
        }
        #endregion

        #region Job State & Cleanup

        /// <summary>
        /// User-driven delete: an absent job or user returns silently, a completed but not deleted
        /// job throws the already-completed exception, and a deleted one the already-deleted
        /// exception. The name is read before the soft delete and logged with the user's name; for
        /// jobs that are not ViaClient, OS.Senior.DeleteArchiveJob is queued as a post-commit task.
        /// </summary>
        public void UserInitiatedDeleteArchiveJob(int archiveJobID, int userId)
        {
            ArchiveJob aj = TableWraps.ArchiveJobs.GetArchiveJob(archiveJobID);
            var user = RepositorySet.Users.GetUser(userId);
            if (aj == null || user == null)
            {
                return;
            }
            if (aj.CompletedAt != null && aj.DeletedAt == null)
            {
                throw new DeleteArchiveJobJobAlreadyCompletedException("The job is already completed");
            }
            if (aj.DeletedAt != null)
            {
                throw new DeleteArchiveJobJobAlreadyDeletedException("The job is already deleted");
            }
            string aJName = IncuCyteArchive.GetNameFromArchiveDir(aj.ArchiveDir);
            DeleteArchiveJob(aj);
            RepositorySet.Logs.AddArchiveEntry("Archive Job '{0}' terminated by user '{1}'.", aJName, user.UserName);
            if (aj.ArchiveJobTypeID != ArchJDbTypeConverter.ConvertArchiveJobType(ArchiveJobTypeCode.ViaClient))
            {
                Action action = () => { OS.Senior.DeleteArchiveJob(); };
                RepositorySet.DbContext.AddPostCommitTask(action);
            }
        }

        /// <summary>
        /// An absent row counts as deleted, which makes every GetNext… method return the
        /// IsJobDeleted flag for it.
        /// </summary>
        public bool IsArchiveJobDeleted(int archiveJobID)
        {
            ArchiveJob aj = TableWraps.ArchiveJobs.GetArchiveJob(archiveJobID);
            if (aj == null)
            {
                return true;
            }
            return aj.DeletedAt != null;
        }

        /// <summary>
        /// True for a deleted job or one finished for lack of drive space or as unusable; an absent
        /// row gives false.
        /// </summary>
        public bool ShouldCleanupAfterArchiveJob(int archiveJobID)
        {
            ArchiveJob aj = TableWraps.ArchiveJobs.GetArchiveJob(archiveJobID);
            if (aj == null)
            {
                return false;
            }
            return aj.DeletedAt != null
                || aj.ArchiveJobStatusID == ArchJDbTypeConverter.ConvertArchiveJobStatus(ArchiveJobStatusCode.CompleteInsufficientDriveSpace)
                || aj.ArchiveJobStatusID == ArchJDbTypeConverter.ConvertArchiveJobStatus(ArchiveJobStatusCode.CompleteUnusable);
        }

        /// <summary>
        /// Both processor log entries use the job name passed in; no job lookup is made.
        /// </summary>
        public void CreateProcessorStartedLog(string archName)
        {
            string entry = String.Format("Started Archive Job '{0}'.", archName);
            RepositorySet.Logs.AddArchiveEntry(entry);
        }

        public void CreateProcessorResumedLog(string archName)
        {
            string entry = String.Format("Resumed Archive Job '{0}'.", archName);
            RepositorySet.Logs.AddArchiveEntry(entry);
        }

        /// <summary>
        /// Checks whether the drive can take archiveSizeBytes on top of the pending ViaDevice and
        /// Auto jobs. First every pending job is charged its full estimate; if that is not enough,
        /// jobs past CreatedJob are charged only their estimate minus what their ArchiveDir already
        /// holds, and a pending job without an estimate throws. For example, free 100, estimates 30
        /// (CreatedJob) and 40 (started, 25 written), new 50: the first pass leaves 30, the second
        /// 100 - 30 - 15 = 55, so it returns true.
        /// </summary>
        public bool VirtualDriveAvailableBytesGreatEnough(long freeDriveSpaceBytes, long archiveSizeBytes)
        {
            IEnumerable<ArchiveJob> jobs = TableWraps.ArchiveJobs.GetProcessPendingJobs()
                .Where(j => j.ArchiveJobTypeID == ArchJDbTypeConverter.ConvertArchiveJobType(ArchiveJobTypeCode.ViaDevice) ||
                            j.ArchiveJobTypeID == ArchJDbTypeConverter.ConvertArchiveJobType(ArchiveJobTypeCode.Auto));

            // First pass: assume every queued job still needs its full estimate.
            long remaining_bytes = freeDriveSpaceBytes;
            foreach (ArchiveJob job in jobs)
            {
                if (job.SizeEstimate_bytes == null)
                {
                    throw new IncuCyteDbArchiveEstimateException("Could not find an estimate for a job in the queue");
                }
                remaining_bytes -= job.SizeEstimate_bytes.Value;
            }
            if (remaining_bytes >= archiveSizeBytes)
            {
                return true;
            }

            // Second pass: account for what started jobs have already written.
            remaining_bytes = freeDriveSpaceBytes;
            // jobs is a deferred query, so this second loop runs it again.
            foreach (ArchiveJob job in jobs)
            {
                if (job.SizeEstimate_bytes == null)
                {
                    throw new IncuCyteDbArchiveEstimateException("Could not find an estimate for a job in the queue");
                }
                if (job.ArchiveJobStatusID == ArchJDbTypeConverter.ConvertArchiveJobStatus(ArchiveJobStatusCode.CreatedJob))
                {
                    remaining_bytes -= job.SizeEstimate_bytes.Value;
                }
                else
                {
                    // Written bytes are measured on disk for each started job; a job that has
                    // written more than its estimate raises remaining_bytes by the excess.
                    long written_bytes = SnIO.GetDirSize_bytes(job.ArchiveDir, true);
                    remaining_bytes -= job.SizeEstimate_bytes.Value - written_bytes;
                }
            }
            if (remaining_bytes >= archiveSizeBytes)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes the staging dir through ArchIO right away, unlike the queued post-commit removal
        /// used elsewhere in this class.
        /// </summary>
        public void CleanUpStagingDir(int archiveJobID)
        {
            ArchIO.DeleteStagingDirForFileSystemCleanup(archiveJobID);
        }

        /// <summary>
        /// Sorts vessels about to be deleted by how well they are archived. A vessel is not
        /// archived when no job includes it, when every such job is unfinished, or when every one
        /// has catastrophic errors. Otherwise only jobs completed after the vessel's latest scan or
        /// analysis completion, and made without a swell selection, count as current: none at all
        /// makes the vessel incomplete, and none without reportable errors makes it archived with
        /// errors.
        /// </summary>
        public VesselArchivalInfo AnyNotArchivedOrArchivedWithErrors(IEnumerable<int> deleteVesselIds)
        {
            var notArchivedIds = new List<int>();
            var archivedWithErrorsIds = new List<int>();
            var incompleteArchiveIds = new List<int>();
            foreach (int id in deleteVesselIds)
            {
                List<int> archiveJobIds = ArchJobEntityDB.AjVessels
                    .Where(avid => avid.VesselID == id)
                    .Select(avid => avid.ArchiveJobID)
                    .ToList();
                // Both All calls are true for an empty list, a case the Any check beside them
                // already covers.
                bool allCatastrophic = archiveJobIds.All(x => HasAnyCatastrophicTaskErrors(x));
                bool allNotFinished = archiveJobIds.All(x => WasNotFinishedArchivingSucessfully(x));
                if (!archiveJobIds.Any() || allNotFinished || allCatastrophic)
                {
                    notArchivedIds.Add(id);
                }
                else
                {
                    DateTime? lastScan = MainEntityDB.Vessels
                        .Where(v => v.VesselID == id)
                        .Select(v => v.LastScanDateTime)
                        .FirstOrDefault();
                    DateTime? lastAnalysis = MainEntityDB.AlysJobs
                        .Where(aj => aj.VesselID == id)
                        .Select(aj => aj.CompletedAt)
                        .Max();
                    // Enumerable.Max over nullable values skips nulls, so a vessel with a scan
                    // time but no completed analysis uses its last scan time; null results only
                    // when both are null.
                    DateTime? latestChangeDateTime = new DateTime?[] { lastScan, lastAnalysis }.Max();

                    // The join and the date filter run in the database; after ToList, jobs with
                    // any SelectedSwells row are dropped in memory, one query per job, because a
                    // swell-limited archive holds only part of the vessel.
                    List<int> currentArchiveJobIds =
                        (from av in ArchJobEntityDB.AjVessels
                         join aj in ArchJobEntityDB.ArchiveJobs on av.ArchiveJobID equals aj.ArchiveJobID
                         where av.VesselID == id && aj.CompletedAt > latestChangeDateTime
                         select av.ArchiveJobID)
                        .ToList()
                        .Where(archJobId => !ArchJobEntityDB.SelectedSwells.Where(ss => ss.ArchiveJobID == archJobId).Any())
                        .ToList();
                    List<int> errorFreeArchiveJobIds = currentArchiveJobIds.Where(a => !HasAnyReportableTaskErrors(a)).ToList();

                    // A vessel with no current job also has no error-free current job, so it is
                    // added to both incompleteArchiveIds and archivedWithErrorsIds.
                    if (!currentArchiveJobIds.Any())
                    {
                        incompleteArchiveIds.Add(id);
                    }
                    if (!errorFreeArchiveJobIds.Any())
                    {
                        archivedWithErrorsIds.Add(id);
                    }
                }
            }
            return new VesselArchivalInfo
            {
                NotArchivedVesselIDs = notArchivedIds.ToArray(),
                ArchivedVesselIDsWithErrors = archivedWithErrorsIds.ToArray(),
                IncompleteArchiveVesselIDs = incompleteArchiveIds.ToArray(),
            };
        }
        #endregion

    }
}
