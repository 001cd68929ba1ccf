/*
 * Stores and reads sub-population gating analysis jobs, each of which is expected to have a parent
 * sub-population job. Each read path loads the job row, finds the parent job's type and asks that
 * type's repository for the parent's domain processing definition. It then passes that definition,
 * with this job's own definition and its gate rows, to IcDbTypeConverter. Creating a job saves a
 * copy of the chosen definition and its gates, and the job points at the copy. Task results are
 * written as a label mask image, gating metric rows and object rows, and user-built definitions
 * are saved with X and Y gate rows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.AlysJobDBs.Accessing;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using ProcDef = Solletra.IncuCyte.Models.Data.EntityFramework.ProcDef;
using Cube = Solletra.IncuCyte.Models.Devices.Optics.Cube;
using Vessel = Solletra.IncuCyte.Models.Data.EntityFramework.Vessel;
using SubPopMetrics = Solletra.IncuCyte.Models.Data.JobEntityFramework.SubPopMetrics;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs.SubPopulation
{
    /// <summary>
    /// Repository for the SubPopGating job type. It uses the shared machinery of
    /// BaseSubPopJobRepository and supplies the gating-specific conversions and result storage.
    /// </summary>
    public class SubPopGatingJobRepository : BaseSubPopJobRepository
    {
        public override JobType JobType
        {
            get { return JobTypeCode.SubPopGating.ToJobType(); }
        }

        public override IJobTypeProcDefsTableWrap JobTypeProcDefsTableWrap
        {
            get
            {
                return IcDbTableWraps.SubPopGatingProcDefs;
            }
        }

        public override IJobTypeVersionsTableWrap VersionsTableWrap
        {
            get 
            {
                return IcDbTableWraps.SubPopVersions;
            }
        }

        public SubPopGatingJobRepository(LocalRepositorySet aRepository, JobRepositoryLockSet aLocks)
            : base(aRepository, aLocks) { }

        /// <summary>
        /// Builds the AlysJob entity for a new gating job. The parent job must exist and its type
        /// repository must derive from BaseSubPopJobRepository, since both are dereferenced without
        /// checks. nj.ParentJobID must have a value, or .Value throws.
        /// </summary>
        protected override AlysJob CreateJobEntityFrom(NewJob nj)
        {
            ProcDef pdef = (ProcDef)JobTypeProcDefsTableWrap.DataAccessor.GetByID(nj.ProcDefID);
            Vessel vessel = IcDbTableWraps.Vessels.GetVessel(nj.VesselID);
            AlysJob job = CreateJobEntity(nj, pdef, vessel);

            // This query is deferred. It runs against the main context only when
            // SaveSubPopProcDefCopyForAlysJob calls ToList on it.
            var gates = from g in DbContext.MainDbContext.DB.SubPopMetricGateDefs
                        where g.ProcDefID == pdef.ProcDefID
                        select g;

            // The parent's definition is needed because the converter builds the gating state from
            // the parent's definition as well as this one.
            AlysJob parentJob = MainEntityDB.AlysJobs.Where(j => j.AlysJobID == nj.ParentJobID.Value).FirstOrDefault();
            JobTypeCode parentJobTypeCode = parentJob.AlysJobTypeID.ToJobTypeCode();
            BaseSubPopJobRepository parentJobTypeRepo = RepositorySet.Jobs.GetJobTypeRepository(parentJobTypeCode.ToJobType()) as BaseSubPopJobRepository;
            Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef ppDef = parentJobTypeRepo.GetProcDef(parentJob.AlysJobID);
            // The job stores the ID returned for the saved copy, not nj.ProcDefID, so later reads
            // load the copy's gate rows.
            job.ProcDefID = this.SaveSubPopProcDefCopyForAlysJob(pdef, gates, ppDef);

            job.AlysJobVersionID = nj.JobVersion.ID;
            job.ParentAlysJobID = nj.ParentJobID.Value;
            return job;
        }

        /// <summary>
        /// Converts the row, its gate rows and the parent definition into a gating state and calls
        /// Reset_SaveCopy on it. It then saves the state through the ProcDefs repository and
        /// returns the ID that call yields.
        /// </summary>
        private int SaveSubPopProcDefCopyForAlysJob(ProcDef copyMe, IEnumerable<SubPopMetricGateDefs> gates, Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef ppDef)
        {
            SubPopGatingProcDefState state = IcDbTypeConverter.ConvertSubPopGatingDef(copyMe, gates.ToList(), ppDef);
            state.Reset_SaveCopy();
            return this.RepositorySet.ProcDefs.SaveProcDef(state, false, true);
        }

        /// <summary>
        /// Copies the high and low threshold names from the state's X and Y gates onto the stored
        /// gate rows, matching each row by its axis ID. Rows with any other axis ID are left
        /// unchanged. No SubmitChanges is called here.
        /// </summary>
        public override void UpdateProcDefObjectNames(ProcDefState pdState)
        {
            SubPopGatingProcDefState spgpdState = (SubPopGatingProcDefState)pdState;
            IList<SubPopMetricGateDefs> gateDefs = IcDbTableWraps.SubPopMetricGateDefs.GetSubPopMetricGateDefs(spgpdState.ID, true);
            foreach (var gd in gateDefs)
            {
                if (gd.MetricAxisID == SubPopGatingMetricAxis.XAxis.ToSubPopGatingMetricAxisValue())
                {
                    // With the null-conditional, a missing XGate sets both names on the X row to
                    // null rather than leaving them as stored.
                    gd.GatingHighThresholdName = spgpdState.XGate?.GatingHighThresholdName;
                    gd.GatingLowThresholdName = spgpdState.XGate?.GatingLowThresholdName;
                }
                else if (gd.MetricAxisID == SubPopGatingMetricAxis.YAxis.ToSubPopGatingMetricAxisValue())
                {
                    gd.GatingHighThresholdName = spgpdState.YGate?.GatingHighThresholdName;
                    gd.GatingLowThresholdName = spgpdState.YGate?.GatingLowThresholdName;
                }
            }
        }
        
        /// <summary>
        /// Returns null for a missing or deleted job. Otherwise it assembles the parent's
        /// definition and state, the version, this job's definition and gates, and the image scope
        /// with its scan patterns, then converts them all into one JobState.
        /// </summary>
        public override JobState GetJob(int jobID)
        {
            AlysJob job = this.RepositorySet.Jobs.TableWrap.GetJobNotDeleted(jobID);
            if (job == null)
            {
                return null;
            }

            // A gating job without a parent violates this assertion, and the lookups below rely on
            // the parent ID.
            SnAssert.IsTrue(job.ParentAlysJobID.HasValue);
            AlysJob parentJob = MainEntityDB.AlysJobs
                .Where(j => j.AlysJobID == job.ParentAlysJobID)
                .FirstOrDefault();
            JobTypeCode parentJobTypeCode = parentJob.AlysJobTypeID.ToJobTypeCode();

            BaseSubPopJobRepository parentJobTypeRepo = this.RepositorySet.Jobs.GetJobTypeRepository(parentJobTypeCode.ToJobType()) as BaseSubPopJobRepository;

            Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef ppDef = parentJobTypeRepo.GetProcDef(parentJob.AlysJobID);

            // The parent repository decides what state it hands to a gating child. This class's
            // own override returns null, so a gating job whose parent is also a gating job gets a
            // null parentJobState.
            JobState parentJobState = parentJobTypeRepo.GetJobForGatingChildJob(job.ParentAlysJobID.Value);

            JobVersion jobVersion = GetJobVersion(job.AlysJobVersionID);

            ProcDef pDef = (ProcDef)JobTypeProcDefsTableWrap.DataAccessor.GetByID(job.ProcDefID);
            // The gate rows are keyed by the job's ProcDefID, which for jobs made through
            // CreateJobEntityFrom is the saved copy.
            List<SubPopMetricGateDefs> gates = IcDbTableWraps.SubPopMetricGateDefs.GetSubPopMetricGateDefs(job.ProcDefID, true);

            // The scope is built from the job's own scan times, wells and well sites. The scan
            // patterns are then fetched for exactly that scope.
            ImageStackTimeSpaceScopeState imageStackTimeSpaceScope =
                IcDbTypeConverter.ConvertImageStackTimeSpaceScope(job.AlysJobScanDateTimes, job.AlysJobSwells, job.AlysJobSwellSites);

            List<DateTimeScanPatternPair> timeScanPatterns = this.RepositorySet.Jobs.GetTimeRangeScanPatternsForJob(job.AlysJobID, imageStackTimeSpaceScope);

            return IcDbTypeConverter.ConvertSubPopGatingJob(
                    job,
                    jobVersion,
                    pDef, gates,
                    imageStackTimeSpaceScope, timeScanPatterns,
                    parentJobState, ppDef);
        }

        /// <summary>
        /// Only the Phase channel's label image is stored, under the SubPopGatingMask image type.
        /// taskResultState must be a SubPopGatingTaskResultState, or the cast throws
        /// InvalidCastException.
        /// </summary>
        protected override void SaveTaskResultBytes(int jobID,
                            JobTaskResultState taskResultState, int jobTaskId,
                            ScanDateTime sdt, Swell sw, SwellSite sws, Cube cube)
        {
            var seg = ((SubPopGatingTaskResultState)taskResultState).ChannelTaskResults.Phase;

            this.SaveLabelsImage(jobID, sdt, sw, sws, JobImageTypeCode.SubPopGatingMask, seg.Labels);
        }

        /// <summary>
        /// Converts each gating metric with the task ID and queues it with InsertOnSubmit. The rows
        /// reach the database only when SubmitChanges later runs on JobEntityDB.
        /// </summary>
        protected override void SaveTaskResultMetrics(JobTaskResultState taskResultState, int jobTaskID)
        {
            var gatingMetrics = from m in ((SubPopGatingTaskResultState)taskResultState).ChannelTaskResults.Phase.Metrics.GatingMetrics
                                select JDbTypeConverter.Convert(m, jobTaskID);

            foreach (SubPopMetrics m in gatingMetrics)
            {
                JobEntityDB.SubPopMetrics.InsertOnSubmit(m);
            }
        }

        /// <summary>
        /// Writes the Phase channel's objects into the SubPopObjects table through the shared
        /// command, keyed by job, scan time, well and site.
        /// </summary>
        protected override void SaveTaskResultObjects(SqlCeCommand cmd, int jobID,
            JobTaskResultState taskResultState, ScanDateTime sdt, Swell sw, SwellSite sws)
        {
            List<ISubPopObject> objects = ((SubPopGatingTaskResultState)taskResultState).ChannelTaskResults.Phase.Objects;

            this.InsertSubPopObjects(cmd, jobID, sdt, sw, sws, "SubPopObjects", objects);
        }

        /// <summary>
        /// Returns null for a missing or deleted job. totalTasks counts every task of the job,
        /// while taskErrors holds only tasks whose status is flagged ShowInJobDetailsFailuresList.
        /// For example, 10 tasks with 2 in such a status give totalTasks 10 and two error entries.
        /// </summary>
        public override JobDetailsState GetJobDetails(int jobID)
        {
            AlysJob job = this.RepositorySet.Jobs.TableWrap.GetJobNotDeleted(jobID);
            if (job == null)
            {
                return null;
            }

            int totalTasks;
            
            // This converts the flagged statuses to their database IDs. The Contains in the next
            // query then filters tasks by that set of IDs.
            var desiredTaskStatus = JobTaskStatus.All.Where(ts => ts.ShowInJobDetailsFailuresList).Select(ts => IcDbTypeConverter.Convert(ts.TypeCode));
            var tasks = from t in JobEntityDB.JobTasks
                        where t.JobID == jobID && desiredTaskStatus.Contains(t.JobTaskStatusID)
                        select t;
            // This is a separate count query over all of the job's tasks, independent of the
            // status filter above.
            totalTasks = (from t in JobEntityDB.JobTasks
                            where t.JobID == jobID
                            select t).Count();

            List<JobTaskErrorState> taskErrors = tasks.Select(t => JDbTypeConverter.ConvertJobTaskError(t)).ToList();

            // Unlike GetJob, this method does not assert that ParentAlysJobID has a value before
            // looking up the parent.
            AlysJob parentJob = MainEntityDB.AlysJobs
                .Where(j => j.AlysJobID == job.ParentAlysJobID)
                .FirstOrDefault();
            JobTypeCode parentJobTypeCode = parentJob.AlysJobTypeID.ToJobTypeCode();

            BaseSubPopJobRepository parentJobTypeRepo = this.RepositorySet.Jobs.GetJobTypeRepository(parentJobTypeCode.ToJobType()) as BaseSubPopJobRepository;

            Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef ppDef = parentJobTypeRepo.GetProcDef(parentJob.AlysJobID);

            ProcDef pDef = (ProcDef)JobTypeProcDefsTableWrap.DataAccessor.GetByID(job.ProcDefID);
            List<SubPopMetricGateDefs> gates = IcDbTableWraps.SubPopMetricGateDefs.GetSubPopMetricGateDefs(job.ProcDefID, true);

            JobVersion jobVersion = GetJobVersion(job.AlysJobVersionID);
            ImageStackTimeSpaceScopeState imageStackTimeSpaceScope =
                IcDbTypeConverter.ConvertImageStackTimeSpaceScope(job.AlysJobScanDateTimes, job.AlysJobSwells, job.AlysJobSwellSites);

            List<DateTimeScanPatternPair> timeScanPatterns = this.RepositorySet.Jobs.GetTimeRangeScanPatternsForJob(job.AlysJobID, imageStackTimeSpaceScope);
            // The optics configuration comes from the job's vessel and is passed to the details
            // converter.
            ScanOpticsConfigState scanOpticsConfig = this.RepositorySet.Vessels.GetScanOpticsConfig(job.VesselID);
            return IcDbTypeConverter.ConvertSubPopGatingJobDetails(job, totalTasks, taskErrors,
                                        pDef, gates, jobVersion,
                                        scanOpticsConfig, timeScanPatterns, ppDef);
        }
        
        /// <summary>
        /// Looks the job up with GetProcessPendingJob and returns null when that finds nothing. The
        /// spec gets the base fields through ApplyTo, plus the converted gating definition, the
        /// parent job ID and the version.
        /// </summary>
        public override JobWideSpecState GetJobWideSpec(int jobID)
        {
            AlysJob job = RepositorySet.Jobs.TableWrap.GetProcessPendingJob(jobID);

            if (job == null)
            {
                return null;
            }

            ScanOpticsConfigState cfg = RepositorySet.Vessels.GetScanOpticsConfig(job.VesselID);

            ProcDef pDef = (ProcDef)JobTypeProcDefsTableWrap.DataAccessor.GetByID(job.ProcDefID);
            List<SubPopMetricGateDefs> gates = IcDbTableWraps.SubPopMetricGateDefs.GetSubPopMetricGateDefs(job.ProcDefID, true);

            AlysJob parentJob = MainEntityDB.AlysJobs
                .Where(j => j.AlysJobID == job.ParentAlysJobID)
                .FirstOrDefault();
            JobTypeCode parentJobTypeCode = parentJob.AlysJobTypeID.ToJobTypeCode();
                      
            BaseSubPopJobRepository parentJobTypeRepo = this.RepositorySet.Jobs.GetJobTypeRepository(parentJobTypeCode.ToJobType()) as BaseSubPopJobRepository;

            Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef ppDef = parentJobTypeRepo.GetProcDef(parentJob.AlysJobID);

            JobWideSpecState state = new JobWideSpecState();
            ApplyTo(job, state);
            state.ProcDef = (IcDbTypeConverter.ConvertSubPopGatingDef(pDef, gates, ppDef));
            // ParentAlysJobID.Value throws if the job has no parent.
            state.ParentJobID = job.ParentAlysJobID.Value;
            state.Version = GetJobVersion(job.AlysJobVersionID);
            return state;
        }

        /// <summary>
        /// For one scan time and image site, this collects the parent job's processed area from its
        /// metrics and the parent's objects at that site. It throws IncuCyteException when the
        /// parent task, its metrics or the parent job is missing, or when the parent's type
        /// repository is not a BaseSubPopJobRepository.
        /// </summary>
        public SubPopGatingParentTaskInfo GetSubPopGatingParentTaskInfo(int jobID, ScanDateTime dt, ImageSite imageSite)
        {
            AlysJob job = IcDbTableWraps.Jobs.GetJobAsserted(jobID, true);
            int parentJobID = job.ParentAlysJobID.Value;

            float parentProcessedAreauMSq;
            List<SubPopObject> parentSubPopObjects;
            // The repository set opened for the parent job ID is disposed at the end of the using
            // block. The task and metrics lookups read through this set.
            using (LocalRepositorySet parentRepo = this.RepositorySet.NewSet(parentJobID))
            {
                // The SubPopGating repository inside the parent set is used only for its
                // JobTasksTableWrap, to find the parent's task by row, column and site index.
                var pTaskTableWrap = (parentRepo.Jobs.GetJobTypeRepository(JobTypeCode.SubPopGating.ToJobType()) as SubPopGatingJobRepository).JobTasksTableWrap;

                JobTasks parentTask = pTaskTableWrap.GetJobTask(
                                        parentJobID,
                                        dt.ToDateTime(), imageSite.Swell.RowZeroBased, imageSite.Swell.ColumnZeroBased,
                                        imageSite.SwellSite.ValueZeroBased);

                if (parentTask == null)
                {
                    throw new IncuCyteException(string.Format("Parent JobTask not found {0} '{1}' {2}", parentJobID, dt, imageSite));
                }

                // Reads from the parent set's SubPopMetrics table, not from this job's table.
                SubPopMetricsDA da = new SubPopMetricsDA(parentRepo.DbContext.JobDbContext.DB.SubPopMetrics.Select(x => x));
                SubPopMetrics parentTaskMetrics = da.GetSubPopMetrics(parentTask.JobTaskID);

                if (parentTaskMetrics == null)
                {
                    throw new IncuCyteException(string.Format("Parent SubPopMetrics not found {0} '{1}' {2}", parentJobID, dt, imageSite));
                }

                parentProcessedAreauMSq = parentTaskMetrics.ProcessedArea_umSq;


                // The parent job row and its type repository come from this repository set, not
                // from parentRepo.
                AlysJob masterJob = MainEntityDB.AlysJobs
                    .Where(pj => pj.AlysJobID == parentJobID)
                    .FirstOrDefault();

                if (masterJob == null)
                {
                    throw new IncuCyteException(string.Format("Parent job not found {0} '{1}' {2}", parentJobID, dt, imageSite));
                }

                JobType masterJobType = masterJob.AlysJobTypeID.ToJobTypeCode().ToJobType();
                BaseSubPopJobRepository masterJobTypeRepo = this.RepositorySet.Jobs.GetJobTypeRepository(masterJobType) as BaseSubPopJobRepository;

                if (masterJobTypeRepo == null)
                {
                    throw new IncuCyteException(string.Format("Parent job not found {0} '{1}' {2}", parentJobID, dt, imageSite));
                }

                // The result is narrowed to the entry whose ImageSite equals imageSite. First
                // throws InvalidOperationException if no entry matches.
                parentSubPopObjects = masterJobTypeRepo.GetSubPopObjectsComplete(
                                                        parentJobID, dt,
                                                        new List<Swell> { imageSite.Swell },
                                                        true)
                    .Where(x => x.ImageSite.Equals(imageSite))
                    .First().Objects;

                return new SubPopGatingParentTaskInfo(parentProcessedAreauMSq, parentSubPopObjects);
            }
        }

        /// <summary>
        /// Returns null when the job is missing or has no scan pattern at dt. Otherwise there is
        /// one entry per image of each pattern well that also appears in swells, listed well by
        /// well. For example, 2 matching wells with 4 images per well give 8 entries.
        /// </summary>
        public List<Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase.ImageSiteSubPopObjects> GetSubPopObjectsComplete(int jobID, ScanDateTime dt, List<Swell> swells)
        {
            List<ImageSiteSubPopObjects> result = new List<ImageSiteSubPopObjects>();

            JobState job = GetJob(jobID);
            if (job == null)
            {
                return null;
            }

            ScanPatternState tpFound = job.ScanDateTimeScanPatterns
                                    .Where(s => s.Time.Equals(dt.ToDateTime()))
                                    .Select(s => s.State)
                                    .FirstOrDefault();
            if (tpFound == null)
            {
                return null;
            }

            // Wells in swells that are absent from the scan pattern add no entries, and neither do
            // pattern wells absent from swells.
            foreach (var swl in tpFound.Swells.Where(s => swells.Contains(new Swell(s))))
            {
                for (int imgNum = 0; imgNum < tpFound.ImagesPerSwell; imgNum++)
                {
                    // Each image index from 0 to ImagesPerSwell minus 1 becomes the site index for
                    // both the ImageSite and the SwellSiteState.
                    ImageSite imageSite = new ImageSite(swl.RowZeroBased, swl.ColumnZeroBased, imgNum);
                    SwellSiteState ws1 = new SwellSiteState(imgNum);

                    var subPopObjs = GetSubPopObjects(jobID, dt.ToDateTime(), swl, ws1, false);
                    
                    result.Add(new ImageSiteSubPopObjects(imageSite, subPopObjs.Cast<SubPopObject>().ToList()));
                }
            }

            return result;
        }

        #region Analysis via UI Methods
        /// <summary>
        /// Checks for an exact name match across every ProcDefs row, whatever its job type.
        /// </summary>
        public bool IsGatingDefNameInUse(string saveDefName)
        {
            return MainEntityDB.ProcDefs.Any(s => s.Name == saveDefName);
        }

        /// <summary>
        /// When def.ID matches a stored row, only its name is updated. Otherwise a new row is
        /// inserted with the definition's fields, followed by one gate row for each non-null X or Y
        /// gate. Either way it returns the row's ProcDefID.
        /// </summary>
        public int SaveSubPopGatingDefinition(SubPopGatingProcDef def, bool alysJobCopy)
        {
            ProcDef procDef = MainEntityDB.ProcDefs.Where(s => s.ProcDefID == def.ID).FirstOrDefault();

            if (procDef == null)
            {
                procDef = new ProcDef();

                procDef.CubeID = def.Cube.ID;
                procDef.Name = def.Name;

                procDef.LastModified = DateTime.Now;
                procDef.ProcDefUsageTypeID = def.ProcDefUsageType.ToProcDefUsageTypeCodeValue();
                procDef.AlysJobCopy = alysJobCopy;

                procDef.UserID = def.User.ID;
                procDef.ObjectiveMagnificationID = def.Magnification.TypeCode.ToValue();
                procDef.MicronsPerPixel = def.MicronsPerPixel;
                procDef.ProcDefImageStackSetID = null;
                procDef.JobTypeID = def.JobType.TypeCode.ToJobTypeCodeValue();
                procDef.BuildTypeID = def.BuildType.TypeCode.ToBuildTypeCodeValue();

                MainEntityDB.ProcDefs.InsertOnSubmit(procDef);
                // The definition is submitted before any gate row is built, because each gate row
                // copies procDef.ProcDefID.
                MainEntityDB.SubmitChanges();

                if (def.XGate != null)
                {
                    // A color metric also adds a ProcDefColor to the definition's collection. It
                    // is saved by the SubmitChanges at the end of this block, so an X and a Y
                    // color gate add two colors.
                    if (def.XGate.GateMetricType.IsColor())
                    {
                        ProcDefColor pdColor = new ProcDefColor();
                        pdColor.ColorAlysChannelTypeID = def.XGate.GateMetricType.ColorChannelType().ToValue();
                        procDef.ProcDefColors.Add(pdColor);
                    }

                    SubPopMetricGateDefs gate = new SubPopMetricGateDefs();
                    gate.GateThreshold = def.XGate.Gate;
                    gate.GatingHighThresholdName = def.XGate.GatingHighThresholdName;
                    gate.GatingLowThresholdName = def.XGate.GatingLowThresholdName;
                    gate.GatingTypeID = def.XGate.GateMetricType.ToGatingMetricTypeValue();
                    gate.ProcDefID = procDef.ProcDefID;

                    // The axis ID is what UpdateProcDefObjectNames later matches on to tell X rows
                    // from Y rows.
                    gate.MetricAxisID = def.XGate.Axis.ToSubPopGatingMetricAxisValue();

                    MainEntityDB.SubPopMetricGateDefs.InsertOnSubmit(gate);
                    MainEntityDB.SubmitChanges();
                }

                if (def.YGate != null)
                {
                    if (def.YGate.GateMetricType.IsColor())
                    {
                        ProcDefColor pdColor = new ProcDefColor();
                        pdColor.ColorAlysChannelTypeID = def.YGate.GateMetricType.ColorChannelType().ToValue();
                        procDef.ProcDefColors.Add(pdColor);
                    }

                    SubPopMetricGateDefs gate = new SubPopMetricGateDefs();
                    gate.GateThreshold = def.YGate.Gate;
                    gate.GatingHighThresholdName = def.YGate.GatingHighThresholdName;
                    gate.GatingLowThresholdName = def.YGate.GatingLowThresholdName;
                    gate.GatingTypeID = def.YGate.GateMetricType.ToGatingMetricTypeValue();
                    gate.ProcDefID = procDef.ProcDefID;
                    gate.MetricAxisID = def.YGate.Axis.ToSubPopGatingMetricAxisValue();

                    MainEntityDB.SubPopMetricGateDefs.InsertOnSubmit(gate);
                    MainEntityDB.SubmitChanges();
                }
            }

            else
            {
                // Only the name changes for an existing definition. Gates, colors, cube and the
                // alysJobCopy argument are not applied.
                procDef.Name = def.Name;

                MainEntityDB.SubmitChanges();
            }

            return procDef.ProcDefID;
        }
        #endregion

        /// <summary>
        /// Returns null for a missing job. Otherwise it converts this job's definition and gate
        /// rows together with the parent's definition. When the parent's repository is also of this
        /// class, the same lookup repeats one level up the job chain.
        /// </summary>
        public override Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef GetProcDef(int jobID)
        {
            AlysJob job = IcDbTableWraps.Jobs.GetJob(jobID);
            if (job == null)
            {
                return null;
            }
            ProcDef pDef = (ProcDef)JobTypeProcDefsTableWrap.DataAccessor.GetByID(job.ProcDefID);

            AlysJob parentJob = MainEntityDB.AlysJobs.Where(jo => jo.AlysJobID == job.ParentAlysJobID).FirstOrDefault();
            JobTypeCode parentJobTypeCode = parentJob.AlysJobTypeID.ToJobTypeCode();

            Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef ppDef = ((this.RepositorySet.Jobs.GetJobTypeRepository(parentJobTypeCode.ToJobType()) as BaseSubPopJobRepository).GetProcDef(parentJob.AlysJobID));

            List<SubPopMetricGateDefs> gates = DbContext.MainDbContext.DB.SubPopMetricGateDefs
                                                .Where(g => g.ProcDefID == job.ProcDefID)
                                                .ToList();

            SubPopGatingProcDefState j = IcDbTypeConverter.ConvertSubPopGatingDef(pDef, gates, ppDef);
            // If the converter returns null, the method returns null instead of throwing.
            return j?.ToProcDef(null);
        }

        /// <summary>
        /// A gating job supplies no state to a gating child. GetJob therefore passes null as
        /// parentJobState when the parent is a gating job.
        /// </summary>
        public override JobState GetJobForGatingChildJob(int parentAlysJobID)
        {
            return null;
        }

        /// <summary>
        /// The channel type supplies the metric sets, given this repository, the job and the scan
        /// time.
        /// </summary>
        public override List<MetricSetState> GetMetrics(int jobID, DateTime scanDateTime, Models.Domain.Analysis.AlysChannelTypes.AlysChannelType act)
        {
            return act.GetMetrics(this, jobID, scanDateTime).ToList();
        }

        /// <summary>
        /// Gathers the gating metrics of the image analysis tasks at one scan time, skipping tasks
        /// whose SubPopMetrics is null, and groups them into one metric set per image site. The
        /// query is deferred and runs only when the caller enumerates the result.
        /// </summary>
        public IEnumerable<MetricSetState<SubPopGatingMetrics>> GetGatingMetrics(int jobID, DateTime scanDateTime)
        {
            var tasksWithMetrics = from t in JDbTableWraps.JobTasks.GetImageAnalysisTasks(jobID, scanDateTime)
                                   where t.SubPopMetrics != null
                                   select t;

            //adds multiple grouping level because type is List<>, and mechanism will flatten list for you
            var groupedBySwellSitePair = (from j in tasksWithMetrics
                                          group JDbTypeConverter.Convert(j.SubPopMetrics.ToList()) by GetImageAnalysisTaskImageSite(j));



            // Each group holds one converted list per task, and SelectMany flattens them. For
            // example, two tasks at the same site with 3 rows each give one set built from 6
            // converted metrics.
            var metricSets = from x in groupedBySwellSitePair
                             select new MetricSetState<SubPopGatingMetrics>(x.Key,
                                             new SubPopGatingMetrics(x.SelectMany(m => m).AsEnumerable()));

            return metricSets;
        }       
    }
}
