using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Linq;
using System.Text;
using Solletra.IncuCyte.Data.SqlCEs;

using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Data.JobEntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Repositories.Locals.Jobs.SubPopulation;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Utils;
using Solletra.IncuCyte.Support;
using VelveVo.Processing;
using DomainProcDef = Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef;
using ProcDefEntity = Solletra.IncuCyte.Models.Data.EntityFramework.ProcDef;
using Cube = Solletra.IncuCyte.Models.Devices.Optics.Cube;
using JobVersion = Solletra.IncuCyte.Models.Domain.Jobs.JobVersion;
using ScanPattern = Solletra.IncuCyte.Models.Domain.VesselWares.ScanPattern;
using Vessel = Solletra.IncuCyte.Models.Data.EntityFramework.Vessel;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs
{
	/// <summary>
	/// Note: currently makes some (non-overridden but) abstract IJobXXX methods (hence "abstract public" class). 
	/// 
	/// Encapsulated set of Local "Mini Repository" for all things related to a particular JobTypeCode.
	/// 
	/// The Local Data Model has been resorted to create a hierarchy that allows subclasses to shadow and extend
	/// the higher levels of the inheritance hierarchy.
	/// 
	/// There are two confirgurations of the Local Data model: image anlysis jobs and smart scan tasks. 
	/// With this architecture new job types can be supported without changing the design of the hierachical 
	/// MR/DR/DAW structure rooted in the Local Data Model.
	///  
	/// Lower levels of the hierarchy contain classes that have additions not supported in 
	/// the higher levels of the hierarchy.
	/// 
	/// Thus an ILocalRepository is really an idy concept - it will NOT be something that is reachable 
	/// from all MRs and DRs - only in the levels where it is functional.
	/// 
	/// The so-called "DAW" (derived access wrapper) classes are THE method for enhancing the abilities of 
	/// DRs in subclasses of MRs. A DAW handle (or subhandle) in the form of a DAW derived from the DRs inside the root/base
	/// MR is used at each new level of the hierarchy. The DR below the DAW will never be directly used, rather
	/// the DR that contains it will be the one that is accessed (since it contains the DAW in addition to all
	/// of the DR's members). The reason for this is that DRs (and MRs) support inheritance. Thus a DDR must
	/// be replicated for the lower levels of the hierarchy (which involves repeating the constructor - which
	/// can be done via a macro in a method), however MRs DO NOT need to be repeated in a similar manner,
	/// since a subclass of an MR is also an MR from the perspective of the other MRs.
	/// </summary>
	
	abstract public class JobTypeRepository : LocalRepository
	{
	    protected JobRepositoryLockSet Locks;

        #region Table/Column Names
        //Phase Object tables:
	    private const string PhaseObjectTableIndex0ColName = "Index0";

        //Color Object tables
	    private const string ColorObjectTableIndex0ColName = "Index0";

        //SubPop Object tables
        private const string SubPopObjectTableIndex0ColName = "Index0";
       
        //Phase/Color Object tables:
        private const string AddPkConstraintFormat = "ALTER TABLE {0} ADD CONSTRAINT {1} PRIMARY KEY ({2})";
        
        #endregion //Table/Column Names/>

        #region IJobTypeRepository - "Generic" Job Support

        abstract public JobType JobType { get; }
	    
        abstract public IJobTypeVersionsTableWrap VersionsTableWrap { get; }
        abstract public IJobTypeProcDefsTableWrap JobTypeProcDefsTableWrap { get; }

        #region Standard Jobs

        abstract protected void SaveTaskResultBytes(int jobID, JobTaskResultState taskResultState, int jobTaskId, ScanDateTime sdt, Swell sw, SwellSite sws, Cube cube);
        abstract protected void SaveTaskResultMetrics(JobTaskResultState taskResultState, int jobTaskId);
        abstract protected void SaveTaskResultObjects(SqlCeCommand cmd, int jobID, JobTaskResultState taskResultState, ScanDateTime sdt, Swell sw, SwellSite sws);

        #region Standard Jobs - ObjectTransport Handlers

        abstract public ObjectTransport GetObjects(ImageStackIdentifierState id, bool includeBackground, AlysChannelType act);

        #region Metrics

        abstract public List<MetricSetState> GetMetrics(int jobID, DateTime scanDateTime, AlysChannelType act);

        #endregion //Metrics/>

        #endregion //Standard Jobs  - ObjectTransport Handlers/>

        #endregion //Standard Jobs/>

        #endregion //IJobTypeRepository - "Standard Job" Support/>

        // JobType-specific sets:
        protected JobTypeRepository(LocalRepositorySet aRepository, JobRepositoryLockSet aLocks) : base(aRepository)
        {
            SnAssert.NotNull(aLocks);
            Locks = aLocks;
        }

        public JobTasksTableWrap JobTasksTableWrap { get { return JDbTableWraps.JobTasks;} }

        #region AdditionalJob

        public int AddMinimalNewJob_Step1of3(NewJob nj)
        {
            AlysJob j = CreateJobEntityFrom(nj);
            // The job is inserted with a placeholder DeletedAt so that lookups of non-deleted jobs
            // skip it until step 3 clears the value. SubmitChanges is needed here to obtain the
            // identity ID.
            j.DeletedAt = LocalRepository.AddNewAlysJobFastReleaseLockTempDeletedAtDateTime;
            MainEntityDB.AlysJobs.InsertOnSubmit(j);
            MainEntityDB.SubmitChanges();

            return j.AlysJobID;
        }

        public void PopulateMinimalNewJob_Step2of3(NewJob nj, int jobID)
        {
            //[0] Sort the hardware scan times so we can pick of the FIRST one reliably!
            nj.Scope.TimeScope.ScanTimes.Sort(); //Ensure the scan times are sorted!

            //[1] Gather the vessel scan times to calculate the job!
            List<ScanDateTime> vesselScanTimes = nj.Scope.TimeScope.ScanTimes.Select(
                dt => new ScanDateTime(dt)).ToList();

            Dictionary<ScanDateTime, ScanPattern> scanPatternDateTimePairs;
            ScanPattern maximimPattern;
            // For open-ended jobs, vessel scans recorded after LastOfferedTime are appended after
            // the sorted list, so the list is not fully sorted when those are added.
            if (nj.Scope.TimeScope.IsOpenEnded)
            {
                IQueryable<ScanDateTime> queryVesselScanTimes =
                    MainEntityDB.VesselScans.Where(
                        a => a.VesselID == nj.VesselID && a.ScanDateTime > nj.LastOfferedTime).Select(
                        a => new ScanDateTime(a.ScanDateTime));

                vesselScanTimes.AddRange(queryVesselScanTimes);
            }

            //[3] Find all of the selected scanpatterns for all of the scan times
            TimeRangeScanPatternSet scanPatternSetForTimeRanges = RepositorySet.Vessels.GetScanPatternSetForVessel(nj.VesselID);
            scanPatternDateTimePairs = 
                scanPatternSetForTimeRanges.GetSelectedScanPatternsForTimes(vesselScanTimes,
                nj.Scope.SpaceScope.Select(s => new Swell(s)));
            
            //[4] Find the MAX of the scan pattern groups for the creation of the workspace
            maximimPattern = scanPatternSetForTimeRanges.GetSelectedMaximumScanPattern(vesselScanTimes, nj.Scope.SpaceScope.Select(s => new Swell(s)));

            //Insert the scan swell/sites in the job database
            RepositorySet.SpecialIO.CreateAlysJobDB(jobID); //Create the AlysJob Database file itself...
            // The job database context must point at the new job file before the swell, site and
            // task rows are queued below.
            DbContext.SetupJobConnectionContext(jobID);

            //INSERT THE SWELLS WE WILL USE
            IEnumerable<AlysJobSwell> swells =
                maximimPattern.Swells.Select(
                    sw => new AlysJobSwell { Column0 = ToByte(sw.ColumnZeroBased), AlysJobID = jobID, Row0 = sw.RowZeroBased });
            MainEntityDB.AlysJobSwells.InsertAllOnSubmit(swells);

            //INSERT THE SWELL SITES WE WILL USE
            IEnumerable<AlysJobSwellSite> swellSites =
                Enumerable.Range(0, maximimPattern.ImagesPerSwell).Select(i => new AlysJobSwellSite()
                { Index0 = i, AlysJobID = jobID });
            MainEntityDB.AlysJobSwellSites.InsertAllOnSubmit(swellSites);

            //Setup the scan times and scan patterns for the job - now just done on submit
            InsertAllJobTasksAndScansOnSubmit(scanPatternDateTimePairs, jobID, nj.JobType, nj.ProcDefID);

            AddJobVersionIfAbsent(nj.JobVersion);
        }

        public void CompletePopulatedNewJob_Step3of3(int jobID)
        {
            //At this point the DB file exists, with the vessel dimentions etc.,
            //so enable access the the job (not really all that important unless
            //we do some smarter forced locking or hidden db stuff).
            AlysJob j = RepositorySet.Jobs.TableWrap.GetJob(jobID);
            SnAssert.NotNull(j);

            // Step 3 requires the job to still carry the step-1 placeholder. A job that is already
            // live, or was deleted for real, fails this check.
            SnAssert.IsTrue(
                j.DeletedAt.HasValue ? (j.DeletedAt.Value == LocalRepository.AddNewAlysJobFastReleaseLockTempDeletedAtDateTime) : false);

            // Clearing DeletedAt makes the job visible to GetJobNotDeleted and other readers.
            j.DeletedAt = null;
            DbContext.AddPostCommitTask(OS.Senior.NewJobCreated);
        }

        #endregion //AdditonalJob/>

        public int AddAlysJobFromSchedule(NewJob nj)
        {
            //[0] Sort the hardware scan times so we can pick of the FIRST one reliably!
            nj.Scope.TimeScope.ScanTimes.Sort(); //Ensure the scan times are sorted!

            //[1] Gather the vessel scan times to calculate the job!
            ScanDateTime[] vesselScanTimes = nj.Scope.TimeScope.ScanTimes.Select(dt => new ScanDateTime(dt)).ToArray(); 
  
            //[3] Find all of the selected scanpatterns for all of the scan times
            TimeRangeScanPatternSet scanPatternSetForTimeRanges = RepositorySet.Vessels.GetScanPatternSetForVessel(nj.VesselID);
            Dictionary<ScanDateTime, ScanPattern> scanPatternDateTimePairs =
                scanPatternSetForTimeRanges.GetSelectedScanPatternsForTimes(vesselScanTimes,
                                                                            nj.Scope.SpaceScope.Select(
                                                                                s => new Swell(s)));


            //[4] Find the MAX of the scan pattern groups for the creation of the workspace
            ScanPattern maximimPattern = scanPatternSetForTimeRanges.GetSelectedMaximumScanPattern(vesselScanTimes,
                                                                                                   nj.Scope.SpaceScope.
                                                                                                       Select(s => new Swell(s)));

            AlysJob job = CreateJobEntityFrom(nj);
            MainEntityDB.AlysJobs.InsertOnSubmit(job);
            // Unlike the three-step path, this insert is live at once, with no placeholder
            // DeletedAt.
            MainEntityDB.SubmitChanges(); //this is what gets us the job id...

            //Now that we have the job id, we need to create the job database context
            RepositorySet.SpecialIO.CreateAlysJobDB(job.AlysJobID); //Create the AlysJob Database file itself...
            DbContext.SetupJobConnectionContext(job.AlysJobID);

            //INSERT THE SWELLS WE WILL USE
            IEnumerable<AlysJobSwell> swells =
                maximimPattern.Swells.Select(
                    sw => new AlysJobSwell { Column0 = ToByte(sw.ColumnZeroBased), AlysJob = job, AlysJobID = job.AlysJobID, Row0 = sw.RowZeroBased });
            MainEntityDB.AlysJobSwells.InsertAllOnSubmit(swells);

            //INSERT THE SWELL SITES WE WILL USE
            IEnumerable<AlysJobSwellSite> swellSites =
                Enumerable.Range(0, maximimPattern.ImagesPerSwell).Select(i => new AlysJobSwellSite()
                { Index0 = i, AlysJob = job });
            MainEntityDB.AlysJobSwellSites.InsertAllOnSubmit(swellSites);

            InsertAllJobTasksAndScansOnSubmit(scanPatternDateTimePairs, job.AlysJobID, nj.JobType, nj.ProcDefID); //Setup the scan times and scan patterns for the job

            AddJobVersionIfAbsent(nj.JobVersion);
            
            DbContext.AddPostCommitTask(OS.Senior.NewJobCreated);
            // The returned ID is valid now, but the job-created notification runs only after the
            // commit.
            return job.AlysJobID; //This is where we actually post the job...
        }

        #region Shared with other job types

        protected virtual AlysJob CreateJobEntityFrom(NewJob nj)
        {
            //[0] Setup the Data Model ProcDef Entity for persistence...
            IJobTypeProcDef proc = RepositorySet.ProcDefs.GetJobTypeProcDefRepoByProcDefID(nj.ProcDefID).
                DataAccessor.GetByID(nj.ProcDefID);
            
            // ReSharper disable once PossibleNullReferenceException
            Vessel v = IcDbTableWraps.Vessels.GetVessel(nj.VesselID);

            AlysJob res = CreateJobEntity(nj, proc, v);

            #region "Save a copy of the ProcDef for the Job to be created (polymorphicly, again)."

            //So that editing ProcDefs, when used in existing Jobs has no effect on the version that
            //was used to initially create the AlysJob a new ProcDef will be created if the initial ProcDef has
            //EVER been used in a AlysJob. The same will be true when first creating a JobType (gotta remember that change!)

            res.ProcDefID = SaveProcDefCopyForAlysJob(proc);

            #endregion //"Save a copy of the ProcDef for the Job to be created (polymorphicly, again)."/>

            // Set after the ProcDef copy so that the version ID of the NewJob is what gets stored.
            res.AlysJobVersionID = nj.JobVersion.ID;

            return res;
        }

        protected AlysJob CreateJobEntity(NewJob nj, 
            IJobTypeProcDef pdef, Vessel v)
        {
            SnAssert.NotNull(nj, pdef);

            AlysJob res = new AlysJob();

            ApplyCoreTo(nj, res, v, pdef);
            // Runs after ApplyCoreTo because it reads AlysJobTypeID, which ApplyCoreTo sets.
            SetImageChannelFields(res, pdef);

            return res;
        }

        /// <summary>
        /// Sets only applicable image colour fields in the AlysJob record based on the current jobtype selected.
        /// </summary>
        /// <param name="j">The job record to set the colour fields on</param>
        /// <param name="pdef">The proc def that determines which channels are on</param>
        private void SetImageChannelFields(AlysJob j, IJobTypeProcDef pdef)
        {
            JobType jobType = DbEnumTypeConverter.ToJobTypeCode(j.AlysJobTypeID).ToJobType();

            CubeTypeCode cubeTypeCode = pdef.ProcDef.CubeID.ToCubeTypeCode();

            //Now We Know We Can Assume Color 1 Is Within Range.
            //Form Bundle:
            if (pdef.PhaseOn)
            {
                j.PhaseOn = true;
            }
            // A colour channel is turned on only if the ProcDef asks for it and the cube actually
            // has that colour; otherwise it keeps the "N/A" default from ApplyCoreTo.
            if (pdef.Color1On)
            {
                if (pdef.ProcDef.Cube.CubeColor1ID.HasValue)
                {
                    j.Color1On = true;
                    j.Color1Name = jobType.GetCubeColorDisplayName(pdef.ProcDef.Cube.CubeColor1.Name, false, cubeTypeCode);
                }
            }
            if (pdef.Color2On)
            {
                if (pdef.ProcDef.Cube.CubeColor2ID.HasValue)
                {
                    j.Color2On = true;
                    // The second colour alone passes true for the display-name flag.
                    j.Color2Name = jobType.GetCubeColorDisplayName(pdef.ProcDef.Cube.CubeColor2.Name, true, cubeTypeCode);
                }
            }
            if (pdef.Color3On)
            {
                if (pdef.ProcDef.Cube.CubeColor3ID.HasValue)
                {

                    j.Color3On = true;
                    j.Color3Name = jobType.GetCubeColorDisplayName(pdef.ProcDef.Cube.CubeColor3.Name, false, cubeTypeCode);

                }
            }
        }

        protected void ApplyCoreTo(NewJob nj, AlysJob j, Vessel v, IJobTypeProcDef pdef)
        {
            byte jobStatusNew = DbEnumTypeConverter.ToJobStatusTypeCodeValue(JobStatusTypeCode.Incomplete);

            int jobType = DbEnumTypeConverter.ToJobTypeCodeValue(nj.JobType);

            // All colour slots are first reset to off with "N/A", so slots the ProcDef does not
            // use never keep stale values.
            foreach (ColorChannelTypeCode code in ColorChannelType.AllCodeColors)
            {
                j.SetAlysJobColor(code, false, "N/A");    //Initialize all the colours, channel A through AlysJob.JOBS_CUBE_COLORS_MAX
            }

            foreach (VesselUnmixPairState unmix in nj.ColorUnmixes)
            {
                AlysJobUnmix aju = IcDbTypeConverter.ToAlysJobUnmix(unmix);
                j.AlysJobUnmixes.Add(aju);
            }

            // [0] IC:
            // [0.0] Default:
            j.CreatedAt = DateTime.Now;
            j.IsOpenEnded = nj.Scope.TimeScope.IsOpenEnded;
            j.Name = nj.Name;
            j.AlysJobStatusID = jobStatusNew;
            j.AlysJobTypeID = jobType;
            j.Notes = nj.Notes;
            // PhaseOn is forced off here; SetImageChannelFields turns it back on when the ProcDef
            // has phase.
            j.PhaseOn = false;
            j.UserID = nj.UserId;
            j.VesselID = nj.VesselID;

            //[4] Set background image dimensions:
            if (pdef.AnalyzesColor1WithBackSub)
            {
                Size dim = VelveVo.Processing.ProcessingSupport.BackgroundSizeFor(new Size(v.Width_pixels, v.Height_pixels));
                j.SetBackgroundImageDimensions(ColorChannelTypeCode.C1, dim.Width, dim.Height);
            }
            else
            {
                j.SetBackgroundImageDimensions(ColorChannelTypeCode.C1, null, null);
            }
            if (pdef.AnalyzesColor2WithBackSub)
            {
                Size dim = VelveVo.Processing.ProcessingSupport.BackgroundSizeFor(new Size(v.Width_pixels, v.Height_pixels));
                j.SetBackgroundImageDimensions(ColorChannelTypeCode.C2, dim.Width, dim.Height);
            }
            else
            {
                j.SetBackgroundImageDimensions(ColorChannelTypeCode.C2, null, null);
            }
            if (pdef.AnalyzesColor3WithBackSub)
            {
                Size dim = VelveVo.Processing.ProcessingSupport.BackgroundSizeFor(new Size(v.Width_pixels, v.Height_pixels));
                j.SetBackgroundImageDimensions(ColorChannelTypeCode.C3, dim.Width, dim.Height);
            }
            else
            {
                j.SetBackgroundImageDimensions(ColorChannelTypeCode.C3, null, null);
            }

            //[6] Data Locations
            j.DataLocationID = 1;
        }

        private int SaveProcDefCopyForAlysJob(IJobTypeProcDef procDefToCopy)
        {
            ProcDefState state = procDefToCopy.ConvertToState(IcDbTypeConverter);
            // Marks the state to be saved as a new ProcDef record rather than overwriting the
            // source.
            state.Reset_SaveCopy();

            return RepositorySet.ProcDefs.SaveProcDef(state, false, true);
        }

        /// <summary>
        /// Inserts the job tasks and the job scan times for all of the scan times of the job (on submit).
        /// </summary>
        /// <param name="scanPatternDateTimePairs"></param>
        /// <param name="jobID"></param>
        /// <param name="jtc"></param>
        /// <param name="procDefID"></param>
        protected void InsertAllJobTasksAndScansOnSubmit(Dictionary<ScanDateTime, ScanPattern> scanPatternDateTimePairs, int jobID, JobTypeCode jtc, int procDefID)
        {
            IEnumerable<DateTime> scanDateTimes = scanPatternDateTimePairs.Keys.Select(s => s.ToDateTime());
            // Min throws InvalidOperationException when the dictionary is empty, so a job whose
            // scope selects no scan times fails here before anything is submitted.
            DateTime minDt = scanDateTimes.Min(); //First scan is min!
            // Picks the key whose DateTime equals the minimum, so exactly one scan time is flagged
            // as first. This relies on ScanDateTime.ToDateTime being consistent with Equals on the
            // keys.
            ScanDateTime minScanDateTime = scanPatternDateTimePairs.Keys.Where(s => s.ToDateTime() == minDt).FirstOrDefault();

            JobType jt = jtc.ToJobType();

            // We don't want to do these queries in the loop below.
            // An image analysis task will only need to be done once,
            // but the procdef describes how many images must be copied 
            // to create the full workspace.
            int jobTaskIndex = 0;
            byte incompleteJobTaskStatusID =
                DbEnumTypeConverter.ToJobTaskStatusTypeCodeValue(JobTaskStatusTypeCode.Incomplete);
            byte imageAnalysisJobTaskTypeID = DbEnumTypeConverter.ToAlysJobTaskTypeCodeValue(AlysJobTaskTypeCode.ImageAnalysis);
            // Looked up once before the loop, since every scan time needs the same answer.
            bool hasHistograms = RepositorySet.ProcDefs.GetJobTypeProcDefRepository(jt).HasHistograms(procDefID);
            // Collects the scan times whose directories must be created once the job is committed.
            AlysJobScanDirCreatorAndTemplateCopier sdc = new AlysJobScanDirCreatorAndTemplateCopier(jobID, SIO);

            // In order to make use of caching in the save methods, here we
            // need to make the date/time the outer loop.

            #region Save Post Scan Tasks

            foreach (ScanDateTime sdt in scanPatternDateTimePairs.Keys)
            {
                ScanPattern selectedScanPattern = scanPatternDateTimePairs[sdt];

                bool jobTaskCreated = false;

                // The first scan time can be treated differently by subclasses that override
                // InsertAllSdtSwellJobTasksOnSubmit.
                bool isFirstScan = (sdt.Equals(minScanDateTime));

                foreach (Swell swell in selectedScanPattern.Swells)
                {
                    IEnumerable<JobTasks> jobTasks =
                        Enumerable.Range(0, selectedScanPattern.ImagesPerSwell)
                            .Select(i => new JobTasks()
                            {
                                AlysJobTaskTypeID = imageAnalysisJobTaskTypeID,
                                JobID = jobID,
                                JobTaskStatusID = incompleteJobTaskStatusID,
                                JobJobTaskIndex = jobTaskIndex + i,
                                ScanDateTime = sdt.ToDateTime(),
                                SwellRow0 = ToByte(swell.RowZeroBased),
                                SwellColumn0 = ToByte(swell.ColumnZeroBased),
                                SwellSite0 = ToByte(i)
                            });

                    // The query is deferred, so Any runs the Select once here and the insert
                    // enumerates it again. Both passes yield the same values because jobTaskIndex
                    // is not changed until after the insert.
                    bool taskCreated = jobTasks.Any();

                    InsertAllSdtSwellJobTasksOnSubmit(isFirstScan, jobTasks);

                    if (!jobTaskCreated)
                    {
                        jobTaskCreated = taskCreated;
                    }

                    // The index advances by ImagesPerSwell even when no task was made, so every
                    // swell at every scan time owns its own block of task indexes.
                    jobTaskIndex += selectedScanPattern.ImagesPerSwell;
                }

                // A scan time whose pattern gives no tasks (no swells, or zero images per swell)
                // gets no scan-time row, no histogram task and no scan directory.
                if (jobTaskCreated)
                {
                    if (hasHistograms)
                    {
                        JobTasks histogramTask = new JobTasks()
                        {
                            AlysJobTaskTypeID = DbEnumTypeConverter.ToAlysJobTaskTypeCodeValue(AlysJobTaskTypeCode.HistogramAggregation),
                            JobID = jobID,
                            JobTaskStatusID = incompleteJobTaskStatusID,
                            JobJobTaskIndex = jobTaskIndex++,
                            ScanDateTime = sdt.ToDateTime()
                        };

                        JobEntityDB.JobTasks.InsertOnSubmit(histogramTask);
                    }

                    //CR-[2] Save the scan time
                    AlysJobScanDateTime res = new AlysJobScanDateTime()
                    {
                        ArtifactsSize_bytes = 0L,
                        AlysJobID = jobID,
                        DataLocationID = 1,
                        ScanDateTime = sdt.ToDateTime(),
                        CreatedAt = DateTime.Now,
                    };

                    MainEntityDB.AlysJobScanDateTimes.InsertOnSubmit(res);
                    sdc.AddScanTime(res.ScanDateTime);
                }
            }

            if (sdc.AnyScanTimes)
            {
                // Scan directories and template copies are made only after the commit succeeds, so
                // a rolled-back job leaves no folders behind.
                DbContext.AddPostCommitTask(sdc.DoIt);
            }

            #endregion //Save Post Scan Tasks/>

        }

        /// <summary>
        /// Inserts the job tasks of one scan time and swell (on submit).
        /// </summary>
        /// <param name="firstScan"></param>
        /// <param name="jobTasks"></param>
        protected virtual void InsertAllSdtSwellJobTasksOnSubmit(bool firstScan, IEnumerable<JobTasks> jobTasks)
        {
            JobEntityDB.JobTasks.InsertAllOnSubmit(jobTasks);
        }

        public void AddJobVersionIfAbsent(JobVersion v)
        {
            // A version already present is left as it is, so its stored name is never updated.
            if (null != VersionsTableWrap.DataAccessor.GetByIdOrDefault(v.ID))
            {
                return;
            }

            Action<IJobVersionMutable> init = jv =>
            {
                jv.ID = v.ID;
                jv.Name = v.Name;
            };

            VersionsTableWrap.CreateAndInsertNew(init);
        }

        #endregion //Shared with other job types/>

        #region Jobtask Handling:

        #region Phase Object Table Handling

        private class PhaseObjectColumnOridinal0
        {
            public int Area;
            public int Eccentricity;
            public int Index0;
            public int Brightness;
            public int Entropy;
        }

        private PhaseObjectColumnOridinal0 GetPhaseObjectTableOridinals(SqlCeResultSet resultSet, bool justIndexAndArea)
        {
            // NB: Mapping must be consistent with tableDefinition used when table is created.

            //Pre-Nametable Case:
            PhaseObjectColumnOridinal0 res = new PhaseObjectColumnOridinal0()
            {
                Area = resultSet.GetOrdinal(nameof(BaPhaseObjects.Area)),
                Index0 = resultSet.GetOrdinal(nameof(BaPhaseObjects.Index0))
            };

            // When only index and area are requested, the other ordinals stay 0 and must not be
            // read.
            if (!justIndexAndArea)
            {
                res.Eccentricity = resultSet.GetOrdinal(nameof(BaPhaseObjects.Eccentricity));
                res.Brightness = resultSet.GetOrdinal(nameof(BaPhaseObjects.MeanBrightness));
                res.Entropy = resultSet.GetOrdinal(nameof(BaPhaseObjects.MeanEntropy));
            }

            return res;
        }

        /// <summary>
        /// NOTE: CALLER MUST CONNECT AND SET THE SqlCeCommand! i.e. FOR THE JobObject Database!!!
        /// 
        /// Save the set of phase objects for the specified job and scan...
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="jobID"></param>
        /// <param name="sdt"></param>
        /// <param name="sw"></param>
        /// <param name="sws"></param>
        /// <param name="tableName"></param>
        /// <param name="phaseObjects"></param>
        /// <param name="justIndexAndArea"></param>
        protected void InsertPhaseObjects(SqlCeCommand cmd, int jobID, ScanDateTime sdt, Swell sw, SwellSite sws, string tableName, IEnumerable<IPhaseObject> phaseObjects, bool justIndexAndArea = false)// Query Table:
        {
            //The PK constrait is added last so that the inserting rows will not have a cost associated with
            //mulitple inserts with a constraint in place.

            #region Insert Data

            cmd.Parameters.Clear();
            // TableDirect opens the named table directly, so CommandText must be a bare table
            // name.
            cmd.CommandType = CommandType.TableDirect;

            cmd.CommandText = tableName;
            using (SqlCeResultSet results = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                SqlCeUpdatableRecord rec = results.CreateRecord();

                PhaseObjectColumnOridinal0 ords = GetPhaseObjectTableOridinals(results, justIndexAndArea);

                foreach (IPhaseObject o in phaseObjects)
                {
                    // NB: Mapping must be consistent with this class
                    rec.SetFloat(ords.Area, o.Area);
                    rec.SetInt32(ords.Index0, o.Index);
                    if (!justIndexAndArea)
                    {
                        rec.SetFloat(ords.Eccentricity, o.Eccentricity);
                        rec.SetFloat(ords.Brightness, o.MeanBrightness);
                        rec.SetFloat(ords.Entropy, o.MeanEntropy);
                    }

                    results.Insert(rec);
                }
            }

            // Create PK:
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = FormatAddObjectTablePkConstraintCmdText(tableName, PhaseObjectTableIndex0ColName);
            cmd.ExecuteNonQuery();

            #endregion //Insert Data/>
        }

        /// <summary>
        /// Returns the phase transport I/F independent of the type(s) of phase objects in the JobOjbect.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="tableName"></param>
        /// <param name="includeBackground"></param>
        /// <param name="justIndexAndArea"></param>
        /// <returns></returns>
        public IEnumerable<IPhaseObject> GetPhaseObjects(JobTaskIdentifierState id, string tableName, bool includeBackground, bool justIndexAndArea)
        {
            ScanVesselImageStackIdentifierState sssi = id.ImageStackIdentifier;
            return GetPhaseObjects(id.JobID, sssi.ScanDateTime, sssi.Swell, sssi.SwellSite, tableName, 
                includeBackground, justIndexAndArea);
        }

        /// <summary>
        /// Returns the phase transport I/F independent of the type(s) of phase objects in the JobOjbect.
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="scanDateTime"></param>
        /// <param name="swell"></param>
        /// <param name="swellSite"></param>
        /// <param name="tableName"></param>
        /// <param name="includeBackground"></param>
        /// <param name="justIndexAndArea"></param>
        /// <returns></returns>
        public IEnumerable<IPhaseObject> GetPhaseObjects(int jobID, DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string tableName, bool includeBackground, bool justIndexAndArea)
        {
            ScanDateTime sdt = new ScanDateTime(scanDateTime);
            Swell sw = new Swell(swell);
            SwellSite sws = new SwellSite(swellSite);
            // When no object database exists for the site, an empty sequence is returned rather
            // than an error.
            if (!RepositorySet.SpecialIO.AlysJobjectDbExists(jobID, sdt, sw, sws, true))
            {
                yield break;
            }
            else
            {
                string connectionString = RepositorySet.SpecialIO.GetAlysJobjectDbConnectionString(jobID, sdt, sw, sws, true);
                // This is an iterator, so the connection is opened on first enumeration and
                // released when enumeration ends or the enumerator is disposed.
                SqlCeConnection conn = null;
                try
                {
                    conn = GetOpenSqlCeConnection(connectionString);
                    using (SqlCeCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.TableDirect;
                        cmd.CommandText = tableName;


                        int index0 = 0;
                        bool isBackgroundObject = false;

                        using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Scrollable))
                        {
                            PhaseObjectColumnOridinal0 ords = GetPhaseObjectTableOridinals(resultSet, justIndexAndArea);
                            while (resultSet.Read())
                            {
                                index0 = resultSet.GetInt32(ords.Index0);
                                // Index 0 is reserved for the background object. It is skipped
                                // unless includeBackground is set and, when returned, is marked as
                                // not passed.
                                isBackgroundObject = index0 == 0;
                                // The non-short-circuit & gives the same result as && here, since
                                // both operands are plain bools.
                                if ((!includeBackground & isBackgroundObject))
                                {
                                    continue;
                                }
                                PhaseObject res = new PhaseObject()
                                {
                                    Area = resultSet.GetFloat(ords.Area),
                                    Index = index0  //0 Index Reserved for Background Images...
                                };

                                //MUST BE KEPT CONSISTENT WITH THE READER!

                                if (!justIndexAndArea)
                                {
                                    res.Eccentricity = resultSet.GetFloat(ords.Eccentricity);
                                    res.MeanBrightness = resultSet.GetFloat(ords.Brightness); //C IC 4.3
                                    res.MeanEntropy = resultSet.GetFloat(ords.Entropy);   //C IC 4.3
                                    res.Passed = !isBackgroundObject;
                                }

                                //Pass back the pair to the collection
                                yield return res;
                            }
                        }
                    }
                }
                finally
                {
                    if (conn != null && !UsesCachedSqlCeConnections)
                    {
                        conn.Dispose();
                    }
                }
                //END USING!
            }
        }

        #endregion //Phase Object Table Handling/>

        #region Color Object Handling

        #region Colour Object Table Handling

        #region Basic Colour Objects

        /// <summary>
        /// Nullable ordinals allow a column to be skipped; GetColorObjectTableOrdinals currently
        /// fills every one, so a missing column throws.
        /// </summary>
        private class BasicColorObjectColumnOridinal0
        {
            public int? Area;
            public int? CentroidX;
            public int? CentroidY;
            public int? Eccentricity;
            public int Index0;
            public int? IntegratedIntensity;
        }


        //Uses Basic color objects still, so can be safely copied:
        private BasicColorObjectColumnOridinal0 GetColorObjectTableOrdinals(SqlCeResultSet resultSet)
        {
            // NB: Mapping must be consistent with tableDefinition used when table is created.

            //Pre-Nametable Case:
            BasicColorObjectColumnOridinal0 res = new BasicColorObjectColumnOridinal0()
            {
                Area = resultSet.GetOrdinal(nameof(BaColor1Objects.Area)),
                CentroidX = resultSet.GetOrdinal(nameof(BaColor1Objects.CentroidX)),
                CentroidY = resultSet.GetOrdinal(nameof(BaColor1Objects.CentroidY)),
                Eccentricity = resultSet.GetOrdinal(nameof(BaColor1Objects.Eccentricity)),
                Index0 = resultSet.GetOrdinal(nameof(BaColor1Objects.Index0)),
                IntegratedIntensity = resultSet.GetOrdinal(nameof(BaColor1Objects.IntegratedIntensity))
            };

            return res;
        }


        //Arguably should not be in this base class
        protected IEnumerable<IBasicColorObject> GetBasicColorObjects(JobTaskIdentifierState id, string tableName, bool includeBackground)
        {
            ScanVesselImageStackIdentifierState sssi = id.ImageStackIdentifier;
            return GetBasicColorObjects(id.JobID, sssi.ScanDateTime, sssi.Swell, sssi.SwellSite, tableName, includeBackground);
        }

        //Arguably should not be in this base class
        protected IEnumerable<IBasicColorObject> GetBasicColorObjects(
            int jobID, DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string tableName, bool includeBackground)
        {
            ScanDateTime sdt = new ScanDateTime(scanDateTime);
            Swell sw = new Swell(swell);
            SwellSite sws = new SwellSite(swellSite);
            if (!RepositorySet.SpecialIO.AlysJobjectDbExists(jobID, sdt, sw, sws, true))
            {
                yield break;
            }
            else
            {
                string connectionString = RepositorySet.SpecialIO.GetAlysJobjectDbConnectionString(jobID, sdt, sw, sws, true);
                SqlCeConnection conn = null;
                try
                {
                    conn = GetOpenSqlCeConnection(connectionString);
                    using (SqlCeCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.TableDirect;
                        cmd.CommandText = tableName;

                        int index0 = 0;
                        bool isBackgroundObject = false;

                        using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Scrollable))
                        {
                            BasicColorObjectColumnOridinal0 ords = GetColorObjectTableOrdinals(resultSet);
                            while (resultSet.Read())
                            {
                                index0 = resultSet.GetInt32(ords.Index0);
                                isBackgroundObject = index0 == 0;
                                if ((!includeBackground & isBackgroundObject))
                                {
                                    continue;
                                }
                                BasicColorObject res = new BasicColorObject();
                                if (ords.Area.HasValue)
                                {
                                    res.Area = resultSet.GetFloat(ords.Area.Value);
                                }
                                res.Index = index0; 
                                res.Passed = !isBackgroundObject;
                                if(ords.CentroidX.HasValue)
                                {
                                    res.CentroidX = resultSet.GetFloat(ords.CentroidX.Value); 
                                }
                                if(ords.CentroidY.HasValue)
                                {
                                    res.CentroidY = resultSet.GetFloat(ords.CentroidY.Value);
                                }
                                if (ords.Eccentricity.HasValue)
                                {
                                    res.Eccentricity = resultSet.GetFloat(ords.Eccentricity.Value);
                                }
                                if (ords.IntegratedIntensity.HasValue)
                                {
                                    res.IntegratedIntensity = resultSet.GetFloat(ords.IntegratedIntensity.Value);
                                }

                                //Pass back the pair to the collection
                                yield return res;
                            }
                        }
                    }
                }
                finally
                {
                    if (conn != null && !UsesCachedSqlCeConnections)
                    {
                        conn.Dispose();
                    }
                }
                //END USING!
            }
        }

        #endregion //Basic Colour Objects/>

        #region Specific Colour Object Handlers

        #region "Color 1"

        /// <summary>
        /// NOTE: CALLER MUST CONNECT AND SET THE SqlCeCommand! i.e. FOR THE JobObject Database!!!
        /// 
        /// Save the set of color objects for the specified job and scan...
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="jobID"></param>
        /// <param name="sdt"></param>
        /// <param name="sw"></param>
        /// <param name="sws"></param>
        /// <param name="tableName"></param>
        /// <param name="colorObjects"></param>
        protected void InsertBasicColorObjects(SqlCeCommand cmd, int jobID, ScanDateTime sdt, Swell sw, SwellSite sws,
                                               string tableName, IEnumerable<IBasicColorObject> colorObjects)
        {
            //The PK constrait is added last so that the inserting rows will not have a cost associated with
            //mulitple inserts with a constraint in place.

            #region Insert Data

            cmd.Parameters.Clear();
            cmd.CommandType = CommandType.TableDirect;

            cmd.CommandText = tableName;
            using (SqlCeResultSet results = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                SqlCeUpdatableRecord rec = results.CreateRecord();

                BasicColorObjectColumnOridinal0 ords = GetColorObjectTableOrdinals(results);

                foreach (IBasicColorObject o in colorObjects)
                {
                    // NB: Mapping must be consistent with this class
                    if (ords.Area != null)
                    {
                        rec.SetFloat(ords.Area.Value, o.Area);
                    }
                    if (ords.CentroidX != null)
                    {
                        rec.SetFloat(ords.CentroidX.Value, o.CentroidX);
                    }
                    if (ords.CentroidY != null)
                    {
                        rec.SetFloat(ords.CentroidY.Value, o.CentroidY);
                    }
                    if (ords.Eccentricity != null)
                    {
                        rec.SetFloat(ords.Eccentricity.Value, o.Eccentricity);
                    }
                    rec.SetInt32(ords.Index0, o.Index);
                    if (ords.IntegratedIntensity != null)
                    {
                        rec.SetFloat(ords.IntegratedIntensity.Value, o.IntegratedIntensity);
                    }

                    results.Insert(rec);
                }
            }

            #endregion //Insert Data/>

            // Create PK:
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = FormatAddObjectTablePkConstraintCmdText(tableName, ColorObjectTableIndex0ColName);
            cmd.ExecuteNonQuery();   
        }


        #endregion "Color 1"

        #endregion //Specific "Color Object" Handlers/>

        #endregion //Colour Object Table Handling/>


        #region SubPop Object Table Handling

        private class SubPopObjectColumnOridinal0
        {
            public int Index0;
            public int? Class;
            public int? AreaGate;
            public int? EccentricityGate;
            public int? FLR1MeanIntensityGate;
            public int? FLR2MeanIntensityGate;
            public int? FLR3MeanIntensityGate;
            public int? Area;
            public int? Eccentricity;
            public int? Texture;
            public int? FLR1MeanIntensity;
            public int? FLR1IntegratedIntensity;
            public int? FLR2MeanIntensity;
            public int? FLR2IntegratedIntensity;
            public int? FLR3MeanIntensity;
            public int? FLR3IntegratedIntensity;
        }

        /// <summary>
        /// A null spec reads every column. The FLR3 columns are looked up with TryGetOrdinal, so
        /// older tables without them leave those ordinals null, while every other requested column
        /// must exist.
        /// </summary>
        private SubPopObjectColumnOridinal0 GetSubPopObjectTableOrdinals(SqlCeResultSet resultSet, SubPopObjectColumnOridinal0RequestSpec spec_allIfOmitted)
        {
            // NB: Mapping must be consistent with tableDefinition used when table is created.

            if (spec_allIfOmitted == null)
            {
                spec_allIfOmitted = SubPopObjectColumnOridinal0RequestSpec.RequestAll();
            }

            //Pre-Nametable Case:
            SubPopObjectColumnOridinal0 res = new SubPopObjectColumnOridinal0();
            if (spec_allIfOmitted.Class)
            {
                res.Class = resultSet.GetOrdinal("Class");
            }
            if (spec_allIfOmitted.AreaGate)
            {
                res.AreaGate = resultSet.GetOrdinal("AreaGate");
            }
            if (spec_allIfOmitted.EccentricityGate)
            {
                res.EccentricityGate = resultSet.GetOrdinal("EccentricityGate");
            }
            if (spec_allIfOmitted.FLR1MeanIntensityGate)
            {
                res.FLR1MeanIntensityGate = resultSet.GetOrdinal("FLR1MeanIntensityGate");
            }
            if (spec_allIfOmitted.FLR2MeanIntensityGate)
            {
                // The name is spelled "Flr2…", unlike the FLR1 name; the table's own spelling has
                // to be matched.
                res.FLR2MeanIntensityGate = resultSet.GetOrdinal("Flr2MeanIntensityGate"); 
            }
            if (spec_allIfOmitted.FLR3MeanIntensityGate)
            {
                resultSet.TryGetOrdinal("Flr3MeanIntensityGate", out res.FLR3MeanIntensityGate);
            }
            if (spec_allIfOmitted.Area)
            {
                res.Area = resultSet.GetOrdinal("Area");
            }
            if (spec_allIfOmitted.Eccentricity)
            {
                res.Eccentricity = resultSet.GetOrdinal("Eccentricity"); 
            }
            if (spec_allIfOmitted.Texture)
            {
                res.Texture = resultSet.GetOrdinal("Texture"); 
            }
            if (spec_allIfOmitted.FLR1MeanIntensity)
            {
                res.FLR1MeanIntensity = resultSet.GetOrdinal("FLR1MeanIntensity"); 
            }
            if (spec_allIfOmitted.FLR1IntegratedIntensity)
            {
                res.FLR1IntegratedIntensity = resultSet.GetOrdinal("FLR1IntegratedIntensity"); 
            }
            if (spec_allIfOmitted.FLR2MeanIntensity)
            {
                res.FLR2MeanIntensity = resultSet.GetOrdinal("FLR2MeanIntensity"); 
            }
            if (spec_allIfOmitted.FLR2IntegratedIntensity)
            {
                res.FLR2IntegratedIntensity = resultSet.GetOrdinal("FLR2IntegratedIntensity"); 
            }
            if (spec_allIfOmitted.FLR3MeanIntensity)
            {
                resultSet.TryGetOrdinal("FLR3MeanIntensity", out res.FLR3MeanIntensity);
            }
            if (spec_allIfOmitted.FLR3IntegratedIntensity)
            {
                resultSet.TryGetOrdinal("FLR3IntegratedIntensity", out res.FLR3IntegratedIntensity);
            }
            res.Index0 = resultSet.GetOrdinal("Index0");

            return res;
        }

        protected IEnumerable<ISubPopObject> GetSubPopObjects(
            int jobID, DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, bool includeBackground)
        {
            ScanDateTime sdt = new ScanDateTime(scanDateTime);
            Swell sw = new Swell(swell);
            SwellSite sws = new SwellSite(swellSite);
            // The sub-population table name is fixed and is not passed in by the caller.
            string tableName = "SubPopObjects";
            if (!RepositorySet.SpecialIO.AlysJobjectDbExists(jobID, sdt, sw, sws, true))
            {
                yield break;
            }
            else
            {
                string connectionString = RepositorySet.SpecialIO.GetAlysJobjectDbConnectionString(jobID, sdt, sw, sws, true);
                SqlCeConnection conn = null;
                try
                {
                    conn = GetOpenSqlCeConnection(connectionString);
                    using (SqlCeCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.TableDirect;
                        cmd.CommandText = tableName;

                        int index0 = 0;
                        bool isBackgroundObject = false;

                        using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Scrollable))
                        {
                            SubPopObjectColumnOridinal0 ords = GetSubPopObjectTableOrdinals(resultSet, null);
                            while (resultSet.Read())
                            {
                                index0 = resultSet.GetInt32(ords.Index0);
                                isBackgroundObject = (index0 == 0);
                                if ((!includeBackground & isBackgroundObject))
                                {
                                    continue;
                                }

                                SubPopObject res = new SubPopObject();
                                if (ords.Area != null)
                                {
                                    res.Area = resultSet.GetFloat(ords.Area.Value);
                                }
                                if (ords.Eccentricity != null)
                                {
                                    res.Eccentricity = resultSet.GetFloat(ords.Eccentricity.Value);
                                }
                                if (ords.Texture != null)
                                {
                                    res.Texture = resultSet.GetFloat(ords.Texture.Value);
                                }
                                if (ords.FLR1MeanIntensity != null)
                                {
                                    res.FLR1MeanIntensity = resultSet.GetFloat(ords.FLR1MeanIntensity.Value);
                                }
                                if (ords.FLR1IntegratedIntensity != null)
                                {
                                    res.FLR1IntegratedIntensity = resultSet.GetFloat(ords.FLR1IntegratedIntensity.Value);
                                }
                                if (ords.FLR2MeanIntensity != null)
                                {
                                    res.FLR2MeanIntensity = resultSet.GetFloat(ords.FLR2MeanIntensity.Value);
                                }
                                if (ords.FLR2IntegratedIntensity != null)
                                {
                                    res.FLR2IntegratedIntensity = resultSet.GetFloat(ords.FLR2IntegratedIntensity.Value);
                                }
                                if (ords.FLR3MeanIntensity != null)
                                {
                                    res.FLR3MeanIntensity = resultSet.GetFloat(ords.FLR3MeanIntensity.Value);
                                }
                                if (ords.FLR3IntegratedIntensity != null)
                                {
                                    res.FLR3IntegratedIntensity = resultSet.GetFloat(ords.FLR3IntegratedIntensity.Value);
                                }
                                // The gate is always created, so Gate is never null even when the
                                // table has no gate columns.
                                res.Gate = new SubPopGate();
                                if (ords.Class != null)
                                {
                                    res.Gate.Class = resultSet.GetInt32(ords.Class.Value);
                                }
                                if (ords.AreaGate != null)
                                {
                                    res.Gate.Area = resultSet.GetBoolean(ords.AreaGate.Value);
                                }
                                if (ords.EccentricityGate != null)
                                {
                                    res.Gate.Eccentricity = resultSet.GetBoolean(ords.EccentricityGate.Value);
                                }              
                                if (ords.FLR1MeanIntensityGate != null)
                                {
                                    res.Gate.FLR1MeanIntensity = resultSet.GetBoolean(ords.FLR1MeanIntensityGate.Value);
                                }
                                if (ords.FLR2MeanIntensityGate != null)
                                {
                                    res.Gate.FLR2MeanIntensity = resultSet.GetBoolean(ords.FLR2MeanIntensityGate.Value);
                                }
                                if (ords.FLR3MeanIntensityGate != null)
                                {
                                    res.Gate.FLR3MeanIntensity = resultSet.GetBoolean(ords.FLR3MeanIntensityGate.Value);
                                }

                                res.Index = index0;
                                res.Passed = !isBackgroundObject;

                                //Pass back the pair to the collection
                                yield return res;
                            }
                        }
                    }
                }
                finally
                {
                    if (conn != null && !UsesCachedSqlCeConnections)
                    {
                        conn.Dispose();
                    }
                }
                //END USING!
            }
        }

        /// <summary>
        /// NOTE: CALLER MUST CONNECT AND SET THE SqlCeCommand! i.e. FOR THE JobObject Database!!!
        /// 
        /// Save the set of sub-pop objects for the specified job and scan...
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="jobID"></param>
        /// <param name="sdt"></param>
        /// <param name="sw"></param>
        /// <param name="sws"></param>
        /// <param name="tableName"></param>
        /// <param name="subPopObjects"></param>
        protected void InsertSubPopObjects(SqlCeCommand cmd, int jobID, ScanDateTime sdt, Swell sw, SwellSite sws,
                                               string tableName, IEnumerable<ISubPopObject> subPopObjects)
        {
            //The PK constrait is added last so that the inserting rows will not have a cost associated with
            //mulitple inserts with a constraint in place.

            #region Insert Data

            cmd.Parameters.Clear();
            cmd.CommandType = CommandType.TableDirect;

            cmd.CommandText = tableName;
            using (SqlCeResultSet results = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                SqlCeUpdatableRecord rec = results.CreateRecord();

                SubPopObjectColumnOridinal0 ords = GetSubPopObjectTableOrdinals(results, null);

                foreach (ISubPopObject o in subPopObjects)
                {
                    if (ords.Class != null)
                    {
                        rec.SetInt32(ords.Class.Value, o.Gate.Class);
                    }
                    if (ords.AreaGate != null)
                    {
                        rec.SetBoolean(ords.AreaGate.Value, o.Gate.Area);
                    }
                    if (ords.EccentricityGate != null)
                    {
                        rec.SetBoolean(ords.EccentricityGate.Value, o.Gate.Eccentricity);
                    }
                    if (ords.FLR1MeanIntensityGate != null)
                    {
                        rec.SetBoolean(ords.FLR1MeanIntensityGate.Value, o.Gate.FLR1MeanIntensity);
                    }
                    if (ords.FLR2MeanIntensityGate != null)
                    {
                        rec.SetBoolean(ords.FLR2MeanIntensityGate.Value, o.Gate.FLR2MeanIntensity);
                    }
                    if (ords.FLR3MeanIntensityGate != null)
                    {
                        rec.SetBoolean(ords.FLR3MeanIntensityGate.Value, o.Gate.FLR3MeanIntensity);
                    }

                    if (ords.Area != null)
                    {
                        rec.SetFloat(ords.Area.Value, o.Area);
                    }
                    if (ords.Eccentricity != null)
                    {
                        rec.SetFloat(ords.Eccentricity.Value, o.Eccentricity);
                    }
                    if (ords.Texture != null)
                    {
                        rec.SetFloat(ords.Texture.Value, o.Texture);
                    }
                    if (ords.FLR1MeanIntensity != null)
                    {
                        rec.SetFloat(ords.FLR1MeanIntensity.Value, o.FLR1MeanIntensity);
                    }
                    if (ords.FLR1IntegratedIntensity != null)
                    {
                        rec.SetFloat(ords.FLR1IntegratedIntensity.Value, o.FLR1IntegratedIntensity);
                    }
                    if (ords.FLR2MeanIntensity != null)
                    {
                        rec.SetFloat(ords.FLR2MeanIntensity.Value, o.FLR2MeanIntensity);
                    }
                    if (ords.FLR2IntegratedIntensity != null)
                    {
                        rec.SetFloat(ords.FLR2IntegratedIntensity.Value, o.FLR2IntegratedIntensity);
                    }
                    if (ords.FLR3MeanIntensity != null)
                    {
                        rec.SetFloat(ords.FLR3MeanIntensity.Value, o.FLR3MeanIntensity);
                    }
                    if (ords.FLR3IntegratedIntensity != null)
                    {
                        rec.SetFloat(ords.FLR3IntegratedIntensity.Value, o.FLR3IntegratedIntensity);
                    }
                    rec.SetInt32(ords.Index0, o.Index);

                    results.Insert(rec);
                }
            }

            #endregion //Insert Data/>

            // Create PK:
            cmd.CommandType = CommandType.Text;
            // Uses the colour index column name constant; all three object tables share the
            // "Index0" key column.
            cmd.CommandText = FormatAddObjectTablePkConstraintCmdText(tableName, ColorObjectTableIndex0ColName);
            cmd.ExecuteNonQuery();   
        }     

        #endregion //SubPop Object Table Handling/>

        #endregion //Color Object Handling/>

        private string ToValueStringOrExplicitNullString(int? i)
        {
            if (i.HasValue)
            {
                // Formats with the current culture; plain ints carry no group separators, so this
                // gives digits with an optional minus sign.
                return i.ToString();
            }
            else //Assume failure to specify value constitutes explicit null (honestly, checking nullibility is usually even worse).
            {
                return "null";
            }
        }

        private string FormatObjectTablePrimaryKeyName(string tableName)
        {
            // One primary key per table name, for example "PK_SubPopObjects".
            return "PK_" + tableName;
        }

        #region Table Constraint Additions:

        protected string FormatAddObjectTablePkConstraintCmdText(string tablename, string pkColumnName)
        {
            string constraintName = FormatObjectTablePrimaryKeyName(tablename);

            // The table and column names are pasted into SQL text, so callers must pass real
            // identifiers.
            return AddPkConstraintFormat.FormatSafe(tablename, constraintName, pkColumnName);
        }

        protected string FormatAddObjectTablePkCompositeConstraintCmdText(string tablename, params string[] pkColumnNames)
        {
            string constraintName = FormatObjectTablePrimaryKeyName(tablename);

            string compositePkColumnNames = string.Join(",", pkColumnNames);

            return AddPkConstraintFormat.FormatSafe(tablename, constraintName, compositePkColumnNames);
        }

        #endregion //Table constraint addition/>

        #endregion //Jobtask handling//>

        #region Helpers

        /// <summary>
        /// Creates a JobVersion for a specified Id, with a name that indicates that this is presumably a "not in IcDB" for now.
        /// </summary>
        /// <param name="versionID"></param>
        /// <returns></returns>
        protected JobVersion GetJobVersionNotInIcDB(int versionID)
        {
            return new JobVersion(versionID, "ID {0} (not found in IcDB)".FormatSafe(versionID));
        }

        #region Image File Handling

        //Label Saving
        protected void SaveLabelsImage(int jobID,
            ScanDateTime sdt, Swell sw, SwellSite sws, JobImageTypeCode it, byte[] bytes)
        {
            SaveAlysImage(jobID, sdt, sw, sws, it, ImageFileTypeCode.TiffLabeled32, bytes);
        }

        //Mask Saving
        protected void SaveMaskImage(int jobID,
            ScanDateTime sdt, Swell sw, SwellSite sws, JobImageTypeCode it, byte[] bytes)
        {
            SaveAlysImage(jobID, sdt, sw,sws, it, ImageFileTypeCode.TiffGray8, bytes);
        }

        protected void SaveAlysImage(int jobID, ScanDateTime sdt, Swell sw, SwellSite sws, JobImageTypeCode it, ImageFileTypeCode fileType, byte[] bytes)
        {
            Uri backgroundImageUri = RepositorySet.ResUriMaker.JobImageTypical(jobID, sdt, sw, sws, it.ToJobImageType(), fileType, false);
            SaveBytes(backgroundImageUri, bytes);
        }

        //Color1ProcessedImage
        protected void SaveAlysImageSourceless(int jobID, ScanDateTime sdt, Swell sw, SwellSite sws, JobImageTypeCode it, ImageFileTypeCode fileType, byte[] bytes)
        {
            Uri backgroundImageUri = RepositorySet.ResUriMaker.JobImageTypicalSourceless(jobID, sdt, sw, sws, it.ToJobImageType(), fileType);
            SaveBytes(backgroundImageUri, bytes);
        }

        protected void SaveBackgroundImage(int jobID, int jobTaskID,
            ScanDateTime sdt, Swell sw, SwellSite sws, ColorImageType svit, ColorBackgroundImageType imageType, byte[] bs)
        {
            // 1) Make sure a task for this background exists
            DateTime vsdt = sdt.ToDateTime(); 

            // With no matching task the background is silently not saved, and no info row is
            // added.
            if (null == JDbTableWraps.JobTasks.GetJobTask(jobID, vsdt, sw.RowZeroBased, sw.ColumnZeroBased, sws.ValueZeroBased))
            {
                return;
            }
            ImageFileTypeCode fileType = IcImageFileType.FromSaveFormat(BackgroundImage.MySaveFormat);

            //2) Save the header info:
            BackgroundImageInfos bi = new BackgroundImageInfos();
            bi.ImageFileTypeID = DbEnumTypeConverter.ToImageFileTypeCodeValue(fileType);

            bi.JobTaskID = jobTaskID;
            bi.ScanVesselColorImageTypeID = DbEnumTypeConverter.ToScanVesselColorImageTypeCodeValue(svit.ColorTypeCode);

            // The info row is only queued; it is written with the job context's next
            // SubmitChanges, while the bytes are written at once.
            RepositorySet.DbContext.JobDbContext.DB.BackgroundImageInfos.InsertOnSubmit(bi);

            //3) Save the actual bytes
            SaveBackgroundImageBytes(jobID, sdt, sw, sws, fileType, imageType, bs);
        }

        private void SaveBackgroundImageBytes(int jobID, ScanDateTime sdt, Swell sw, SwellSite sws, ImageFileTypeCode fileType, ColorBackgroundImageType imageType, byte[] bytes)
        {
            Uri backgroundImageUri = RepositorySet.ResUriMaker.BackgroundImage(jobID, sdt, sw, sws, imageType, fileType, false);
            SaveBytes(backgroundImageUri, bytes);
        }

        protected void SaveImageHistogram(int jobID,
            ScanDateTime sdt, Swell sw, SwellSite sws, 
            IHistogramImageType imageType, List<uint> histogram)
        {
            // Null or empty histograms write no file.
            if (histogram == null || !histogram.Any())
            {
                return;
            }
            IcIO.WriteImageHistogram(new System.IO.FileInfo(RepositorySet.ResUriMaker.ImageHistogram(jobID, sdt, sw, sws, imageType).LocalPath), histogram, true);
        }

        public virtual DomainProcDef GetProcDef(int jobID)
        {
            //Each JobType will likely need their own format
            //so be sure to override this function to handle their proc def format

            JobState job = GetJob(jobID);
            if (job == null)
            {
                return null;
            }

            // Returns null for a missing or deleted job. Subclasses with their own ProcDef format
            // are expected to override this.
            return job.ProcDef.ToProcDef(null);
        }

        #endregion //Image File Handling/>

        /// <summary>
        /// Saves the image, the background and the histogram of a task result.
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="sdt"></param>
        /// <param name="sw"></param>
        /// <param name="sws"></param>
        /// <param name="jitc"></param>
        /// <param name="labels"></param>
        /// <param name="jobTaskID"></param>
        /// <param name="backgroundSourceIT"></param>
        /// <param name="backgroundIT"></param>
        /// <param name="background"></param>
        /// <param name="histogramImageType"></param>
        /// <param name="histogram"></param>
        /// <param name="labelsFileType"></param>
        protected void Save_AlysImage_Background_Histogram(int jobID, ScanDateTime sdt, Swell sw, SwellSite sws,
                JobImageTypeCode jitc, byte[] labels, int jobTaskID, ColorImageType backgroundSourceIT, 
                ColorBackgroundImageType backgroundIT, byte[] background, 
                IHistogramImageType histogramImageType, List<uint> histogram, 
                ImageFileTypeCode labelsFileType = ImageFileTypeCode.TiffLabeled32)
        {
            SaveAlysImage(jobID, sdt, sw, sws, jitc, labelsFileType, labels);
            Save_Background_Histogram(jobID, sdt, sw, sws, jobTaskID, backgroundSourceIT, backgroundIT, background, histogramImageType, histogram);
        }
        /// <summary>
        /// Saves the background (if any) and the histogram of a task result.
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="sdt"></param>
        /// <param name="sw"></param>
        /// <param name="sws"></param>
        /// <param name="jobTaskID"></param>
        /// <param name="backgroundSourceIT"></param>
        /// <param name="backgroundIT"></param>
        /// <param name="background"></param>
        /// <param name="histogramImageType"></param>
        /// <param name="histogram"></param>
        protected void Save_Background_Histogram(int jobID, 
            ScanDateTime sdt, Swell sw, SwellSite sws, int jobTaskID,
            ColorImageType backgroundSourceIT, ColorBackgroundImageType backgroundIT, byte[] background, 
            IHistogramImageType histogramImageType, List<uint> histogram)
        {
            if (background != null)
            {
                SaveBackgroundImage(jobID, jobTaskID, sdt, sw, sws, backgroundSourceIT, backgroundIT, background);
            }

            SaveImageHistogram(jobID, sdt, sw, sws, histogramImageType, histogram);
        }

        #region Package task result converters:

        #region Used by all Job Types

        /// <summary>
        /// () [Used by all JobTypeRepository-derived classes "Save" code].
        /// </summary>
        /// <returns></returns>
        protected SwellSitePairState GetImageAnalysisTaskImageSite(JobTasks t)
        {
            JobRepository.ExposedForTest.AssertImageAnalysisJobTaskTask(t);

            SwellSitePairState res = new SwellSitePairState();
            // Image analysis tasks always carry row, column and site, as asserted above, so .Value
            // is safe to take here.
            res.Swell = new SwellState(t.SwellRow0.Value, t.SwellColumn0.Value);
            res.SwellSite = new SwellSiteState(t.SwellSite0.Value);

            return res;
        }

        protected JobTaskIdentifierState CreateJobTaskIdentifier(
            AlysJob j, JobTasks task)
        {
            JobRepository.ExposedForTest.AssertImageAnalysisJobTaskTask(task);

            JobTaskIdentifierState res = new JobTaskIdentifierState()
            {
                ImageStackIdentifier = JobRepository.ExposedForTest.CreateImageAnalysisTaskIdentifier(this.IcDbTypeConverter, j, task),
                JobID = j.AlysJobID
            };

            return res;
        }

        #region Wide Job Spec

        protected void ApplyTo(AlysJob j, JobWideSpecState val)
        {
            ScanOpticsConfigState soc = RepositorySet.Vessels.GetScanOpticsConfig(j.VesselID);

            val.ControllerSerialNumber = RepositorySet.AppSettings.ControllerSerialNumber;
            val.JobID = j.AlysJobID;
            val.JobName = j.Name;
            val.SystemIdentifier = RepositorySet.AppSettings.SystemIdentifier;
            val.Vessel = IcDbTypeConverter.ConvertJobWideVesselSpec(j, soc);
        }

        #endregion //Wide Job Spec/>

        protected void SetId0(List<ProcDefMetricState> metrics)
        {
            if (metrics == null)
            {
                return;
            }

            foreach (ProcDefMetricState m in metrics)
            {
                // Zeroing the IDs makes the metrics count as new rows when they are saved again.
                m.ID = 0;
            }
        }

        #endregion //Used by all Job Types/>

        #endregion //Package task result converters/>

        #endregion //Helpers/>

        #region Task Handling

        public TJobState GetJob<TJobState>(int jobID) where TJobState : JobState
        {
            // Throws InvalidCastException if the subclass builds another JobState type; a null job
            // passes through as null.
            return (TJobState)GetJob(jobID);
        }

        /// <summary>
        /// NOTE: THIS STRATEGY MAY NOT BE SUSTAINABLE.  An alternate, though littered at this point,
        /// could be:
        /// 1. Create your jobstate (instantiate fresh one) for the jobID.
        /// 2. From there, with each property needing fetch, make IChannelHandler
        /// request(s).
        /// </summary>
        /// <returns>A freshly completed JobState </returns>
        public virtual JobState GetJob(int jobID)
        {
            //Before JobType inheritance
            AlysJob j = RepositorySet.Jobs.TableWrap.GetJobNotDeleted(jobID);

            if (j == null)
            {
                return null;
            }

            JobVersion version = this.GetJobVersion(j.AlysJobVersionID);

            IJobTypeProcDef procDef = JobTypeProcDefsTableWrap.DataAccessor.GetByID(j.ProcDefID);

            ImageStackTimeSpaceScopeState jobIdentity =
                this.IcDbTypeConverter.ConvertImageStackTimeSpaceScope(j.AlysJobScanDateTimes, j.AlysJobSwells, j.AlysJobSwellSites);

            //Get Job State:
            List<DateTimeScanPatternPair> scanDateTimeScanPatterns = RepositorySet.Jobs.GetTimeRangeScanPatternsForJob(j.AlysJobID, jobIdentity);

            return this.IcDbTypeConverter.ConvertJob(j, version, procDef, jobIdentity, scanDateTimeScanPatterns);

        }

        public virtual JobDetailsState GetJobDetails(int jobID)
        {
            //Before JobType inheritance
            AlysJob j = RepositorySet.Jobs.TableWrap.GetJobNotDeleted(jobID);

            if (j == null)
            {
                return null;
            }


            // Expose the failed tasks:
            IEnumerable<byte> desiredTaskStatus =
                JobTaskStatus.All.Where(ts => ts.ShowInJobDetailsFailuresList).Select(
                    ts => IcDbTypeConverter.Convert(ts.TypeCode));

            // Deferred query. Only statuses flagged for the failure list are returned, and the
            // count below includes every task.
            var tasksQ = JobEntityDB.JobTasks.Where(t => t.JobID == jobID && desiredTaskStatus.Contains(t.JobTaskStatusID));
            int numberOfTasks = JobEntityDB.JobTasks.Where(t => (t.JobID == jobID)).Count();

            // Can't link to data object property converter from Solletra.IncuCyte.Models.Data.JobEntityFramework:
            List<JobTaskErrorState> taskErrors =
                tasksQ.Select(t => this.JDbTypeConverter.ConvertJobTaskError(t)).ToList();

            IJobTypeProcDef procDef = JobTypeProcDefsTableWrap.DataAccessor.GetByID(j.ProcDefID);

            JobVersion version = this.GetJobVersion(j.AlysJobVersionID);

            ImageStackTimeSpaceScopeState jobIdentity =
                this.IcDbTypeConverter.ConvertImageStackTimeSpaceScope(j.AlysJobScanDateTimes, j.AlysJobSwells, j.AlysJobSwellSites);

            //Get Job State:
            List<DateTimeScanPatternPair> scanDateTimeScanPatterns = RepositorySet.Jobs.GetTimeRangeScanPatternsForJob(j.AlysJobID, jobIdentity);

            ScanOpticsConfigState soc = RepositorySet.Vessels.GetScanOpticsConfig(j.VesselID);

            return this.IcDbTypeConverter.ConvertJobDetails(j, numberOfTasks, taskErrors, procDef, version, soc, scanDateTimeScanPatterns);
        }

        public virtual JobWideSpecState GetJobWideSpec(int jobID)
        {
            //Before JobType inheritance
            AlysJob j = RepositorySet.Jobs.TableWrap.GetProcessPendingJob(jobID);

            if (j == null)
            {
                return null;
            }

            ScanOpticsConfigState soc = RepositorySet.Vessels.GetScanOpticsConfig(j.VesselID);

            JobVersion version = this.GetJobVersion(j.AlysJobVersionID);

            IJobTypeProcDef procDef = this.JobTypeProcDefsTableWrap.DataAccessor.GetByID(j.ProcDefID);

            string controllerSerialNumber = RepositorySet.AppSettings.ControllerSerialNumber;

            string systemIdenifier = RepositorySet.AppSettings.SystemIdentifier;

            int imageCountSeam = this.RepositorySet.Vessels.GetFrameCount(j.VesselID);

            //Get Job State:
            return this.IcDbTypeConverter.ConvertJobWideSpecState(j, version, procDef, soc, controllerSerialNumber, systemIdenifier, imageCountSeam);
        }

        #region Versions

        public JobVersion GetJobVersion(int versionID)
        {
            IJobVersionMutable jv = VersionsTableWrap.DataAccessor.GetByIdOrDefault(versionID);
            if (null == jv)
            {
                // A version missing from IcDB yields a placeholder name, not null.
                return GetJobVersionNotInIcDB(versionID);
            }

            JobVersion res = IcDbTypeConverter.ConvertVersion(jv);

            return res;
        }

        #endregion //Versions/>

        /// <summary>
        /// Gets the ScanDateTimes and ScanPatterns associated with the job
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        protected List<DateTimeScanPatternPair> GetJobScanDateTimeScanPatterns(int jobID)
        {
            // Null when the job does not exist or is deleted.
            return this.GetJob(jobID)?.ScanDateTimeScanPatterns;
        }

        #region Save Task Results

        #region IResult->Save Task Bytes/Metrics:

        public void SaveTaskResult(int jobID, 
                JobTaskResultState taskState, DateTime scanDateTime, SwellState swell, SwellSiteState swellSite)
        {
            // When we handle cancelling tasks we could probably remove this check here since we're
            // already checking for the IsComplete flags on the click handler.:
            JobTasks jt = JobTasksTableWrap.GetJobTask(jobID, scanDateTime, swell, swellSite);
            if (jt == null)
            {
                return;
            }

            // Only incomplete tasks accept a result, so a second result for a finished task is
            // ignored.
            if (IcDbTypeConverter.ConvertJobTaskStatusID(jt.JobTaskStatusID) != JobTaskStatusTypeCode.Incomplete)
            {
                return;
            }

            JobTaskStatsState jtss = taskState.Stats;

            // A non-complete status, such as a failure, is recorded with its stats, and no bytes,
            // metrics or objects are saved.
            if (taskState.Status != JobTaskStatusTypeCode.Complete)
            {
                RepositorySet.Jobs.SetJobTaskStatus(jt, taskState.Status, null, jtss);
                return; // Side effect of TakeActionWith... is to set the status.
            }

            ScanDateTime sdt = new ScanDateTime(scanDateTime);
            Swell sw = new Swell(swell);
            SwellSite sws = new SwellSite(swellSite);

            // Only one thread at a time may create the job object database file.
            // If a database that is not stale already exists, nothing more is saved.
            lock (Locks.GetJobobjectInsertLock(jobID, true))
            {
                // Checked and created under the per-job insert lock, so two results for the same
                // site cannot both create the object database. If a database that is not stale
                // already exists, this result is dropped without saving bytes, metrics or status.
                if (RepositorySet.SpecialIO.JobjectDbExistsNotStale(jobID, sdt, sw, sws, true,
                    RepositorySet.AppSettings.StaleJobjectDbThreshold_ms)) //Pro-active prevent duplicate DB
                {
                    return;
                }

                //Ensure that Database Is Setup For Job Object Save:
                RepositorySet.SpecialIO.CreateAlysJobjectDB(jobID, sdt, sw, sws, true);
            }

            Cube cube = new Cube(RepositorySet.Jobs.GetJobCube(jobID));

            // Bytes and metrics are saved before the objects, and the status is set to complete in
            // between. An exception while saving objects therefore leaves the task marked complete
            // without its objects.
            SaveTaskResultBytes(jobID, taskState, jt.JobTaskID, sdt, sw, sws, cube);

            RepositorySet.Jobs.SetJobTaskStatus(jt, taskState.Status, null, jtss);

            SaveTaskResultMetrics(taskState, jt.JobTaskID);

            // Get the connection (if open):
            string connectionString = RepositorySet.SpecialIO.GetAlysJobjectDbConnectionString(
                jobID, sdt, sw, sws, true);

            //CONNECTION1 IS FOR THE JOB OBJECT DB
            SqlCeConnection conn = null;
            try
            {
                conn = GetOpenSqlCeConnection(connectionString);
                using (SqlCeCommand cmd2 = conn.CreateCommand())
                {
                    SaveTaskResultObjects(cmd2, jobID, taskState, sdt, sw, sws);
                }
            }
            finally
            {
                // With cached connections the connection stays open for reuse, so it is disposed
                // only when caching is off.
                if (conn != null && !UsesCachedSqlCeConnections)
                {
                    conn.Dispose();
                }
            }

            SaveTaskResultAdditionalActions(jobID, taskState, jt.JobTaskID, sdt, sw, sws);
        }



        /// <summary>
        /// Default implementation of nop unless overridden in a subclass needing and additional task result action
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="taskResultState"></param>
        /// <param name="jobTaskId"></param>
        /// <param name="sdt"></param>
        /// <param name="sw"></param>
        /// <param name="sws"></param>
        protected virtual void SaveTaskResultAdditionalActions(int jobID, JobTaskResultState taskResultState, int jobTaskId, ScanDateTime sdt, 
            Swell sw, SwellSite sws)
        {
        }

        #endregion //IResult->Save Task Bytes/Metrics/>

        #region Update to Procdef Objects

        /// <summary>
        /// Just save the name...
        /// </summary>
        /// <param name="pdState"></param>
        public virtual void UpdateProcDefObjectNames(ProcDefState pdState)
        {
            ProcDefEntity pd = IcDbTableWraps.ProcDefs.GetProcDef(pdState.ID, true);
            pd.PhaseObjectName = pdState.PhaseObjectName;

            IcDbTypeConverter.ApplyColorObjectNames(pdState.ColorObjectNames, pd);
        }

        #endregion //Update to Procdef Objects/>

        #endregion //Save Task Results/>


        #region Object Transport I/F Support

        #region Stream to Metric Converters:

        #region Object

        #region Phase

        /// <summary>
        /// Returns the phase transport I/F independent of the type(s) of phase objects in the JobOjbect.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="includeBackground"></param>
        /// <param name="act"></param>
        /// <returns></returns>
        public ObjectTransport<TObject> GetObjects<TObject>(ImageStackIdentifierState id, bool includeBackground, AlysChannelType act) where TObject : IAlysObject
        {
            // Casts through object because the non-generic GetObjects returns the untyped
            // ObjectTransport; the call throws InvalidCastException unless the subclass really
            // returns ObjectTransport<TObject> for this channel type.
            return (ObjectTransport<TObject>)(object)GetObjects(id, includeBackground, act);
        }

        /// <summary>
        /// () - Converter From Local Data Model To Metrics State.
        /// </summary>
        /// <returns></returns>
        protected ObjectTransport<IPhaseObject> GetPhaseObjects(ImageStackIdentifierState id, bool includeBackground, string tableName)
        {
            ScanVesselImageStackIdentifierState sssi = id.ScanVesselIdentifier;
            IEnumerable<IPhaseObject> objects = GetPhaseObjects(id.JobID, sssi.ScanDateTime, sssi.Swell, sssi.SwellSite, tableName, includeBackground, false);

            return GetObjects<IPhaseObject>(id.JobID, sssi, objects);
        }

        #endregion //Phase/>
        

        #region Color ("Segment") Objects:

        #region Color 1

        protected ObjectTransport<IBasicColorObject> GetColorObjects(ImageStackIdentifierState id, bool includeBackground, string tablename)
        {
            ScanVesselImageStackIdentifierState sssi = id.ScanVesselIdentifier;
            IEnumerable<IBasicColorObject> objects = GetBasicColorObjects(id.JobID, sssi.ScanDateTime, sssi.Swell, sssi.SwellSite, tablename, includeBackground);

            return GetObjects<IBasicColorObject>(id.JobID, sssi, objects);
        }

        #endregion //Color 1/>

        #endregion //Color ("Segment") Objects/>

        #endregion //Object/>

        #region Helpers:

        /// <summary>
        /// Tediously boilerplate method to convert from ScanVesselImageStackIdentifierState, and IEnumerable of objects derived from IAlysObject into AlysChannelData.
        /// </summary>
        /// <returns></returns>
        protected ObjectTransport<TObject> GetObjects<TObject>(int jobId, ScanVesselImageStackIdentifierState site, IEnumerable<TObject> objects) where TObject : IAlysObject
        {
            ObjectTransport<TObject> res = new ObjectTransport<TObject>();
            res.Column0 = site.Swell.ColumnZeroBased;
            res.Objects = objects.ToList();
            res.Row0 = site.Swell.RowZeroBased;
            res.Site0 = site.SwellSite.ValueZeroBased;
            // Single throws if the job row is missing, even though the objects were already read.
            res.JobVersionId = (from j in MainEntityDB.AlysJobs where j.AlysJobID == jobId select j.AlysJobVersionID).Single();

            return res;
        }

        #region Metrics

        /// <summary>
        /// 
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="scanDateTime"></param>
        /// <param name="getMetricsFromTask">
        /// A function appropriate for the job repo type (e.g. BasicColorObjs for standard),
        /// which exposes the metrics fromTask accessor specific to the job repo (e.g. Color1 basic color objs)!
        /// </param>
        /// <param name="convertDbType">
        /// How to convert an IAlysJobColorObjectEditable to the state (e.g. BasicColorMetrics)...
        /// </param>
        /// <returns></returns>
        protected List<MetricSetState<TMetrics>> GetMetrics<TMetrics, TDbMetrics>(int jobID, DateTime scanDateTime,
            Func<JobTasks, TDbMetrics> getMetricsFromTask, Func<TDbMetrics, TMetrics> convertDbType) where TMetrics: IChannelMetrics
        {
            List<MetricSetState<TMetrics>> res = new List<MetricSetState<TMetrics>>();

            IEnumerable<JobTasks> tasks = JDbTableWraps.JobTasks.GetImageAnalysisTasks(jobID, scanDateTime);

            foreach (JobTasks t in tasks)
            {
                TDbMetrics metricsEditable = getMetricsFromTask(t);

                // Tasks without metrics for this channel are left out, so the result can be
                // shorter than the task list.
                if(null != metricsEditable) //binding filter condition!
                {
                    res.Add(new MetricSetState<TMetrics>(GetImageAnalysisTaskImageSite(t), convertDbType(metricsEditable)));
                }
            }
            return res;
        }

        protected List<MetricSetState<IPhaseMetrics>> GetPhaseMetrics(
            int jobID, DateTime scanDateTime, Func<JobTasks, IPhaseMetricsEditable> getMetricsFromTask)
        {
            return GetMetrics<IPhaseMetrics, IPhaseMetricsEditable>(
                jobID, scanDateTime, getMetricsFromTask, JDbTypeConverter.Convert);
        }

        #region Color X Specific

        protected List<MetricSetState<IBasicColorMetrics>> GetColorMetrics(
            int jobID, DateTime scanDateTime, Func<JobTasks, IBasicColorMetricsEditable> getMetricsFromTask)
        {
            return GetMetrics<IBasicColorMetrics, IBasicColorMetricsEditable>(
                jobID, scanDateTime, getMetricsFromTask, JDbTypeConverter.Convert);
        }

        protected List<MetricSetState<IOverlapMetrics>> GetOverlapMetrics(
            int jobID, DateTime scanDateTime, Func<JobTasks, IOverlapMetricsEditable> getMetricsFromTask)
        {
            return GetMetrics<IOverlapMetrics, IOverlapMetricsEditable>(
                jobID, scanDateTime, getMetricsFromTask, JDbTypeConverter.Convert);
        }

        #endregion //Color X Specific/>

        #endregion //Metrics/>

        #region TaskHelpers

        public virtual AlysChannelTaskResultState GetColorTaskResult(JobTaskIdentifierState identifier, JobImageInfoState info, ColorAlysChannelType alysChannelType)
        {
            throw new IcNotExpectedFunctionalityException("Not yet implemented for this job");
        }

        public virtual AlysChannelTaskResultState GetPhaseTaskResult(JobTaskIdentifierState identifier, JobImageInfoState info, JobImageTypeCode jitc)
        {
            throw new IcNotExpectedFunctionalityException("Not yet implemented for this job");
        }

        protected AlysChannelTaskResultState<TObject, TMetrics> GetTaskResult<TObject, TMetrics>(
            JobTaskIdentifierState id, JobImageInfoState info, AlysChannelTypeCode actc,
            Func<IEnumerable<TObject>> getObjects) 
            where TObject: IAlysObject
            where TMetrics : IChannelMetrics
        {
            return GetTaskResult<
                AlysChannelTaskResultState<TObject, TMetrics>, TObject, TMetrics>(id, info, actc, getObjects);
        }

        /// <summary>
        /// Extracted GetTaskResult pattern that is shared between seperate "sections" of the logic for this Job Repository (e.g. color aand phase handling are seperate spec sections).
        /// </summary>
        /// <param name="id"></param>
        /// <param name="info"></param>
        /// <param name="actc"></param>
        /// <param name="getObjects"></param>
        /// <returns></returns>
        protected TTaskResultState GetTaskResult<TTaskResultState, TObject, TMetrics>(
            JobTaskIdentifierState id, JobImageInfoState info, AlysChannelTypeCode actc,
            Func<IEnumerable<TObject>> getObjects)
            where TTaskResultState: AlysChannelTaskResultState<TObject, TMetrics>, new()
            where TObject : IAlysObject
            where TMetrics : IChannelMetrics
        {
            //Start by validating the input for the cray ways that things can go horrible wrong!
            if (JobTasksTableWrap.GetJobTask(id) == null)
            {
                return null;
            }

            //We must have a meaningful result in this case...
            TTaskResultState res = new TTaskResultState();
            res.ChannelType = actc;
            // The objects are materialised here, so a lazy database reader is fully consumed and
            // its connection released.
            res.Objects = getObjects().ToList();

            return res;
        }

        #endregion //Task Helpers/>

        #endregion //Helpers/>

        #endregion //Stream to Metric Converters/>

        #endregion //Object Transport I/F Support/>

        #endregion //Task Handling/>
    }
}
