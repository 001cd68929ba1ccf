/*
 * Stores and reads back scratch-wound analysis data for jobs, on top of the shared job-type
 * repository it extends. The first scan of each well site gets an extra SwInitialJobTasks row.
 * That row is filled with the wound-mask bias, threshold and pass-filter count once its task
 * result is saved. Later tasks at the same well row, column and site are handed out only after
 * that initial task is Complete, and they carry its values as their starting point. Results are
 * split by channel: phase (with its wound mask) is always handled, and colors 1 to 3 only when
 * present. Images are saved through URIs, metrics through the job entity context, and objects
 * through a shared SqlCeCommand into per-channel tables.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;


using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Cube = Solletra.IncuCyte.Models.Devices.Optics.Cube;
using SwPhaseMetrics = Solletra.IncuCyte.Models.Data.JobEntityFramework.SwPhaseMetrics;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs.ScratchWound
{
    public class SwJobRepository : JobTypeRepository
    {
        /// <summary>
        /// Identifies this repository as the ScratchWound job type to the base class.
        /// </summary>
        public override JobType JobType
        {
            get
            {
                return JobTypeCode.ScratchWound.ToJobType();
            }
        }

        /// <summary>
        /// Scratch-wound processing definitions table, supplied to the base repository.
        /// </summary>
        public override IJobTypeProcDefsTableWrap JobTypeProcDefsTableWrap
        {
            get
            {
                return IcDbTableWraps.SwProcDefs;
            }
        }

        /// <summary>
        /// Scratch-wound versions table, supplied to the base repository.
        /// </summary>
        public override IJobTypeVersionsTableWrap VersionsTableWrap
        {
            get
            {
                return IcDbTableWraps.SwVersions;
            }
        }

        public SwJobRepository(LocalRepositorySet aRepository, JobRepositoryLockSet aLocks)
            :
            base(aRepository, aLocks)
        {
        }

        /// <summary>
        /// Queues the given tasks for insertion. On the first scan it also gives every task a
        /// matching SwInitialJobTasks row whose key is the task's own JobTaskID. Bias and Threshold
        /// start null and are filled later by SaveTaskResultAdditionalActions.
        /// </summary>
        protected override void InsertAllSdtSwellJobTasksOnSubmit(bool firstScan, IEnumerable<JobTasks> jobTasks)
        {
            // Materialized once so the same entity instances are inserted here and then read for
            // their IDs below.
            JobTasks[] jta = jobTasks.ToArray();
            JobEntityDB.JobTasks.InsertAllOnSubmit(jta);

            if (firstScan)
            {
                // Submitted before the projection so the JobTaskID of each new task is set when
                // the initial rows copy it. On later scans nothing is submitted here, and the
                // inserts stay pending for the caller.
                JobEntityDB.SubmitChanges();

                IEnumerable<SwInitialJobTasks> sijt = jta.Select(
                    jt => new SwInitialJobTasks()
                    {
                        Bias = null,
                        Threshold = null,
                        SwInitialJobTaskID = jt.JobTaskID
                    });
                JobEntityDB.SwInitialJobTasks.InsertAllOnSubmit(sijt);

            }
        }

        /// <summary>
        /// Builds the spec handed to an analyzer for one image-analysis task. InitialTaskValues is
        /// filled from the completed first-scan task of the same well site. It is null when the
        /// task is Incomplete but has no usable initial values.
        /// </summary>
        private SwJobTaskSpecState GetSwImageAnalysisTask(AlysJob job, JobTasks task, int remainingJobTaskCount)
        {
            JobRepository.ExposedForTest.AssertImageAnalysisJobTaskTask(task);

            SwInitialTaskValuesState initialTaskValues = new SwInitialTaskValuesState();
            SwInitialJobTasks sijt = GetInitialScratchWoundTask(task);
            // No usable initial task: either none exists, it is still running, or it ended in
            // another status.
            if (sijt == null)
            {
                // GetInitialScratchWoundTask may have just marked the task
                // ScratchWoundInitialMaskNotFound. A task that is no longer Incomplete yields no
                // spec. An Incomplete one, such as a first-scan task matching its own
                // still-running initial row, gets a spec without initial values.
                if (task.JobTaskStatusID != JobTaskStatusTypeCode.Incomplete.Convert())
                {
                    return null;
                }
                initialTaskValues = null;
            }
            else
            {
                // Missing database values become 0 here. The swell and site are copied from this
                // task, so a null SwellColumn0, SwellRow0 or SwellSite0 throws
                // InvalidOperationException.
                initialTaskValues.RelativeWoundDensityBias = sijt.Bias.GetValueOrDefault();
                initialTaskValues.RelativeWoundDensityThreshold = sijt.Threshold.GetValueOrDefault();
                initialTaskValues.Swell = new SwellState
                {
                    ColumnZeroBased = task.SwellColumn0.Value,
                    RowZeroBased = task.SwellRow0.Value
                };
                initialTaskValues.SwellSite = new SwellSiteState
                {
                    ValueZeroBased = task.SwellSite0.Value
                };
                initialTaskValues.PassFilterObjectCount = sijt.PassFilterObjectCount.GetValueOrDefault();
            }
            JobTaskIdentifierState jtis = CreateJobTaskIdentifier(job, task);
            return new SwJobTaskSpecState
            {
                Identifier = jtis,
                DeviceActivity = this.RepositorySet.DeviceStatuses.CurrentDeviceActivity,
                InitialTaskValues = initialTaskValues,
                RemainingJobTaskCount = remainingJobTaskCount
            };
        }

        /// <summary>
        /// Returns the spec for one task of a pending job, or null when the job is not pending, has
        /// no remaining tasks, does not own the task, or the task is not Incomplete.
        /// </summary>
        public SwJobTaskSpecState GetSwTaskByTaskID(int jobID, int jobTaskID)
        {

            AlysJob job = this.RepositorySet.Jobs.TableWrap.GetProcessPendingJob(jobID);
            if (job == null)
            {
                return null;
            }

            int remainingJobTaskCount = this.RepositorySet.Jobs.GetRemainingJobTaskCount(jobID);
            // A pending job with no tasks left is finalized instead of returning work.
            if (remainingJobTaskCount == 0)
            {
                this.RepositorySet.Jobs.Helper.EnsureTasklessJobFinalized(jobID);
                return null;
            }

            JobTasks jt = this.JobEntityDB.JobTasks
                .Where(jt1 => jt1.JobID == jobID && jt1.JobTaskID == jobTaskID)
                .FirstOrDefault();
            if (jt == null)
            {
                return null;
            }
            byte incompleteJobTaskStatus = JobTaskStatusTypeCode.Incomplete.Convert();
            if (jt.JobTaskStatusID != incompleteJobTaskStatus)
            {
                return null;
            }
            // The count passed on excludes the task being handed out: with 5 remaining, the spec
            // reports 4.
            SwJobTaskSpecState result = GetSwImageAnalysisTask(job, jt, remainingJobTaskCount - 1);

            return result;
        }

        /// <summary>
        /// Lists the IDs of Incomplete first-scan tasks. If there are none, it lists the IDs of
        /// every Incomplete job task instead.
        /// </summary>
        private List<int> GetIncompleteScratchWoundIndexes()
        {
            byte incompleteJobTaskStatus = JobTaskStatusTypeCode.Incomplete.Convert();

            IQueryable<int> task = JobEntityDB.SwInitialJobTasks
                .Where(jt => jt.JobTasks.JobTaskStatusID == incompleteJobTaskStatus)
                .Select(jt => jt.JobTasks.JobTaskID);
            if (!task.Any())
            {
                task = JobEntityDB.JobTasks
                    .Where(jt => jt.JobTaskStatusID == incompleteJobTaskStatus)
                    .Select(jt => jt.JobTaskID);
            }
            List<int> result = task.ToList();

            return result;
        }

        /// <summary>
        /// Finds the first-scan row for the task's well site and decides whether the task can go
        /// ahead. A Complete initial task is returned. An Incomplete one returns null and leaves
        /// the status alone, so the task can be tried again. A missing initial task, or one in any
        /// other status, marks this task ScratchWoundInitialMaskNotFound and returns null.
        /// </summary>
        private SwInitialJobTasks GetInitialScratchWoundTask(JobTasks task)
        {
            // Matching uses only the well row, column and site, not scan time, so the initial row
            // of the earliest scan is found for every later task at that site.
            var sijt = JobEntityDB.SwInitialJobTasks
                .Where(
                    s =>
                    s.JobTasks.SwellRow0 == task.SwellRow0 &&
                    s.JobTasks.SwellColumn0 == task.SwellColumn0 &&
                    s.JobTasks.SwellSite0 == task.SwellSite0
                ).FirstOrDefault();
            const int setJobTaskStatusAlgorithmID = 2;
            // The local machine name is recorded as the analyzer on any status set below.
            string analyzerName = Environment.MachineName;
            if (sijt == null)
            {
                this.RepositorySet.Jobs.SetJobTaskStatus(
                    jt: task,
                    status: JobTaskStatusTypeCode.ScratchWoundInitialMaskNotFound,
                    message: null,
                    algorithmID: setJobTaskStatusAlgorithmID,
                    analyzerName: analyzerName,
                    passFilterObjectCount: null,
                    criticalRegionObjectID: null,
                    woundObjectID: null);
                return null;
            }
            if (sijt.JobTasks.JobTaskStatusID == JobTaskStatusTypeCode.Incomplete.Convert())
            {
                return null;
            }
            else if (sijt.JobTasks.JobTaskStatusID == JobTaskStatusTypeCode.Complete.Convert())
            {
                return sijt;
            }
            else
            {
                this.RepositorySet.Jobs.SetJobTaskStatus(
                    jt: task,
                    status: JobTaskStatusTypeCode.ScratchWoundInitialMaskNotFound,
                    message: null,
                    algorithmID: setJobTaskStatusAlgorithmID,
                    analyzerName: analyzerName,
                    passFilterObjectCount: null,
                    criticalRegionObjectID: null,
                    woundObjectID: null);
                return null;
            }
        }

        /// <summary>
        /// Returns the earliest ScanDateTime across the JobTasks in the job entity database, which
        /// the initial-mask lookup treats as the first scan.
        /// </summary>
        public DateTime GetScratchWoundInitialScanDateTime(int jobID)
        {
            return this.JobEntityDB.JobTasks.Select(t => t.ScanDateTime).Min();
        }

        /// <summary>
        /// Writes the image outputs of one scratch-wound task result. Phase is dereferenced without
        /// a check, so this path expects a phase result.
        /// </summary>
        protected override void SaveTaskResultBytes(int jobID, JobTaskResultState taskResultState, int jobTaskId, ScanDateTime sdt, Swell sw, SwellSite sws, Cube cube)
        {

            SwTaskResultState typedTrs = (SwTaskResultState)taskResultState;

            this.SaveLabelsImage(
                jobID, sdt, sw, sws, JobImageTypeCode.SwPhaseMask, typedTrs.ChannelTaskResults.Phase.Labels);

            this.SaveMaskImage(
                jobID, sdt, sw, sws, JobImageTypeCode.SwWoundMask, typedTrs.ChannelTaskResults.Phase.WoundMask.Mask);
            // Initial wound-mask values are present only for a first-scan result. In that case the
            // wound mask is also stored at the initial-mask image URI, so later scans of the site
            // can refer to it.
            if (typedTrs.ChannelTaskResults.Phase.WoundMask.InitialWoundMaskValues != null)
            {
                Uri uri = this.RepositorySet.ResUriMaker.SwimImage(jobID, sw, sws, false);

                this.SaveBytes(uri, typedTrs.ChannelTaskResults.Phase.WoundMask.Mask);
            }

            // Each color channel present gets its labels saved as a 32-bit labeled TIFF, with its
            // own background image and background-subtracted histogram. Absent channels are
            // skipped.
            var ctr1 = typedTrs.ChannelTaskResults.Color1;
            if (ctr1 != null)
            {
                var c1BackgroundType = new C1BackgroundSinglePlaneImageType();
                Save_AlysImage_Background_Histogram(
                    jobID, sdt, sw, sws,
                    JobImageTypeCode.SwColor1Mask,
                    ctr1.Labels,
                    jobTaskId, new Color1SinglePlaneImageType(),
                    c1BackgroundType, typedTrs.C1Background, c1BackgroundType, typedTrs.C1BackgroundSubHistogram,
                    Models.Domain.Images.ImageFileTypeCode.TiffLabeled32);
            }

            var ctr2 = typedTrs.ChannelTaskResults.Color2;
            if (ctr2 != null)
            {
                var c2BackgroundType = new C2BackgroundSinglePlaneImageType();
                Save_AlysImage_Background_Histogram(
                    jobID, sdt, sw, sws,
                    JobImageTypeCode.SwColor2Mask,
                    ctr2.Labels,
                    jobTaskId, new Color2SinglePlaneImageType(),
                    c2BackgroundType, typedTrs.C2Background, c2BackgroundType, typedTrs.C2BackgroundSubHistogram,
                    Models.Domain.Images.ImageFileTypeCode.TiffLabeled32);
            }

            var ctr3 = typedTrs.ChannelTaskResults.Color3;
            if (ctr3 != null)
            {
                var c3BackgroundType = new C3BackgroundSinglePlaneImageType();
                Save_AlysImage_Background_Histogram(
                    jobID, sdt, sw, sws,
                    JobImageTypeCode.SwColor3Mask,
                    ctr3.Labels,
                    jobTaskId, new Color3SinglePlaneImageType(),
                    c3BackgroundType, typedTrs.C3Background, c3BackgroundType, typedTrs.C3BackgroundSubHistogram,
                    Models.Domain.Images.ImageFileTypeCode.TiffLabeled32);
            }
        }

        /// <summary>
        /// Converts each channel's metrics into rows keyed by jobTaskId and queues them for
        /// insertion. Nothing is submitted here, and channels that are null add no rows.
        /// </summary>
        protected override void SaveTaskResultMetrics(JobTaskResultState taskResultState, int jobTaskId)
        {
            SwTaskResultState typedTrs = (SwTaskResultState)taskResultState;

            if (typedTrs.ChannelTaskResults.Phase != null)
            {
                SwPhaseMetrics phaseMetrics = typedTrs.ChannelTaskResults.Phase.Metrics.Convert(jobTaskId);
                this.JobEntityDB.SwPhaseMetrics.InsertOnSubmit(phaseMetrics);
            }
            if (typedTrs.ChannelTaskResults.Color1 != null)
            {
                Models.Data.JobEntityFramework.SwColor1Metrics m1 = typedTrs.ChannelTaskResults.Color1.Metrics.ConvertColor1Metrics(jobTaskId);
                this.JobEntityDB.SwColor1Metrics.InsertOnSubmit(m1);
            }
            if (typedTrs.ChannelTaskResults.Color2 != null)
            {
                Models.Data.JobEntityFramework.SwColor2Metrics m2 = typedTrs.ChannelTaskResults.Color2.Metrics.ConvertColor2Metrics(jobTaskId);
                this.JobEntityDB.SwColor2Metrics.InsertOnSubmit(m2);
            }
            if (typedTrs.ChannelTaskResults.Color3 != null)
            {
                Models.Data.JobEntityFramework.SwColor3Metrics m3 = typedTrs.ChannelTaskResults.Color3.Metrics.ConvertColor3Metrics(jobTaskId);
                this.JobEntityDB.SwColor3Metrics.InsertOnSubmit(m3);
            }
        }

        /// <summary>
        /// Inserts object rows through the caller's command. Phase objects go to SwPhaseObjects and
        /// wound-mask objects to SwWoundObjects, with the final flag set only for the wound table.
        /// Each color channel present writes to its own SwColorNObjects table.
        /// </summary>
        protected override void SaveTaskResultObjects(SqlCeCommand cmd, int jobID, JobTaskResultState taskResultState, ScanDateTime sdt, Swell sw, SwellSite sws)
        {
            SwTaskResultState typedTrs = (SwTaskResultState)taskResultState;

            List<IPhaseObject> phaseObjects = typedTrs.ChannelTaskResults.Phase.Objects;
            this.InsertPhaseObjects(cmd, jobID, sdt, sw, sws, "SwPhaseObjects", phaseObjects, false);

            this.InsertPhaseObjects(cmd, jobID, sdt, sw, sws, "SwWoundObjects", typedTrs.ChannelTaskResults.Phase.WoundMask.Objects, true);

            var ctr1 = typedTrs.ChannelTaskResults.Color1;
            if (ctr1 != null)
            {
                List<IBasicColorObject> basicColorObjects1 = ctr1.Objects;
                this.InsertBasicColorObjects(cmd, jobID, sdt, sw, sws, "SwColor1Objects", basicColorObjects1);
            }

            var ctr2 = typedTrs.ChannelTaskResults.Color2;
            if (ctr2 != null)
            {
                List<IBasicColorObject> basicColorObjects2 = ctr2.Objects;
                this.InsertBasicColorObjects(cmd, jobID, sdt, sw, sws, "SwColor2Objects", basicColorObjects2);
            }

            var ctr3 = typedTrs.ChannelTaskResults.Color3;
            if (ctr3 != null)
            {
                List<IBasicColorObject> basicColorObjects3 = ctr3.Objects;
                this.InsertBasicColorObjects(cmd, jobID, sdt, sw, sws, "SwColor3Objects", basicColorObjects3);
            }
        }

        /// <summary>
        /// Completes a first-scan result by copying its bias, threshold and pass-filter count into
        /// the SwInitialJobTasks row created for that task. GetSwImageAnalysisTask and
        /// GetScratchWoundInitialWoundMaskTaskResult read them from there. Results without initial
        /// values change nothing.
        /// </summary>
        protected override void SaveTaskResultAdditionalActions(
            int jobID, JobTaskResultState taskResultState, int jobTaskId,
            ScanDateTime sdt, Swell sw, SwellSite sws
        )
        {
            SwTaskResultState typedTrs = (SwTaskResultState)taskResultState;
            var iwmtr = typedTrs.ChannelTaskResults.Phase.WoundMask.InitialWoundMaskValues;
            if (iwmtr != null)
            {
                SwInitialJobTasks sijt = JobEntityDB.SwInitialJobTasks
                    .Where(t => t.SwInitialJobTaskID == jobTaskId)
                    .FirstOrDefault();
                // Initial values reported for a task that was not created on the first scan have
                // no row to land in, so they are rejected with an IncuCyteException.
                if (sijt == null)
                {
                    throw new IncuCyteException(
                        string.Format("ScratchWound InitialJobTask ID={0} was not found.", jobTaskId)
                    );
                }
                sijt.Bias = iwmtr.RelativeWoundDensityBias;
                sijt.Threshold = iwmtr.RelativeWoundDensityThreshold;
                sijt.PassFilterObjectCount = iwmtr.PassFilterObjectCount;
            }
        }

        /// <summary>
        /// Leaves it to the channel type to choose the object query, passing this repository so the
        /// phase or color getters below can be reached.
        /// </summary>
        public override ObjectTransport GetObjects(ImageStackIdentifierState id, bool includeBackground, AlysChannelType act)
        {
            ObjectTransport result = act.GetObjects(this, id, includeBackground);

            return result;
        }

        /// <summary>
        /// Reads phase objects from the SwPhaseObjects table.
        /// </summary>
        public ObjectTransport<IPhaseObject> GetPhaseObjects(ImageStackIdentifierState id, bool includeBackground)
        {
            return this.GetPhaseObjects(id, includeBackground, "SwPhaseObjects");
        }

        /// <summary>
        /// Reads the wound-mask objects of one site and scan from SwWoundObjects as PhaseObject
        /// instances. Both flags are passed as true.
        /// </summary>
        private List<PhaseObject> GetScratchWoundWoundMaskObjects(int jobID, DateTime scanDateTime, SwellState sw, SwellSiteState sws)
        {
            var result = this.GetPhaseObjects(jobID, scanDateTime, sw, sws, "SwWoundObjects", true, true)
                .Cast<PhaseObject>().ToList();

            return result;
        }

        /// <summary>
        /// The object table comes from the color channel type, so one method serves all three
        /// colors.
        /// </summary>
        public ObjectTransport<IBasicColorObject> GetColorObjects(ImageStackIdentifierState id, bool includeBackground, ColorAlysChannelType act)
        {
            var result = this.GetColorObjects(id, includeBackground, act.SwObjectsTableName);

            return result;
        }

        /// <summary>
        /// Returns the wound objects for the identified scan and site, or null when no job task
        /// matches that scan time and site. It differs from GetScratchWoundWoundMaskObjects only in
        /// passing false as the first flag.
        /// </summary>
        public List<PhaseObject> GetScratchWoundPassFilterWoundObjects(ImageStackIdentifierState id)
        {
            // Used only as an existence check; the row itself is not read further.
            JobTasks passFilterJobTask = this.JobEntityDB.JobTasks
                .Where(t => t.ScanDateTime == id.ScanVesselIdentifier.ScanDateTime &&
                    t.SwellColumn0 == id.ScanVesselIdentifier.Swell.ColumnZeroBased &&
                    t.SwellRow0 == id.ScanVesselIdentifier.Swell.RowZeroBased &&
                    t.SwellSite0 == id.ScanVesselIdentifier.SwellSite.ValueZeroBased
                    )
                .FirstOrDefault();
            if (passFilterJobTask == null)
            {
                return null;
            }
            var result = this.GetPhaseObjects(id.JobID, id.ScanVesselIdentifier.ScanDateTime, id.ScanVesselIdentifier.Swell, id.ScanVesselIdentifier.SwellSite,
                "SwWoundObjects", false, true).Cast<PhaseObject>().ToList();

            return result;
        }

        /// <summary>
        /// Delegates to the channel type, which picks the phase or color metrics getter, and
        /// materializes the result.
        /// </summary>
        public override List<MetricSetState> GetMetrics(int jobID, DateTime scanDateTime, AlysChannelType act)
        {
            var result = act.GetMetrics(this, jobID, scanDateTime).ToList();

            return result;
        }

        /// <summary>
        /// Reads phase metrics through each task's SwPhaseMetrics navigation, converting every
        /// stored row back to the domain interface.
        /// </summary>
        public IEnumerable<MetricSetState<ISwPhaseMetrics>> GetPhaseMetrics(int jobID, DateTime scanDateTime)
        {
            var result = this.GetMetrics(jobID, scanDateTime,
                (Models.Data.JobEntityFramework.JobTasks t) => t.SwPhaseMetrics,
                (Models.Data.JobEntityFramework.SwPhaseMetrics m) => m.Convert());

            return result;
        }

        /// <summary>
        /// The channel type supplies the accessor for its own color metrics table, and each row is
        /// converted the same way.
        /// </summary>
        public IEnumerable<MetricSetState<ISwColorMetrics>> GetColorMetrics(int jobID, DateTime scanDateTime, ColorAlysChannelType act)
        {
            var result = this.GetMetrics(jobID, scanDateTime,
                act.GetSwMetrics,
                (ISwColorMetricsEditable m) => m.Convert());

            return result;
        }

        /// <summary>
        /// Builds the generic phase task result from SwPhaseObjects, then attaches the wound-mask
        /// result, which may be null if the job task is missing.
        /// </summary>
        public override AlysChannelTaskResultState GetPhaseTaskResult(JobTaskIdentifierState id, JobImageInfoState info, JobImageTypeCode jitc)
        {
            SwPhaseChannelTaskResultState result = this.GetTaskResult<SwPhaseChannelTaskResultState, IPhaseObject, ISwPhaseMetrics>(
                id, info,
                AlysChannelTypeCode.Phase,
                () => this.GetPhaseObjects(id, "SwPhaseObjects", true, false)
            );
            result.WoundMask = this.GetScratchWoundWoundMaskTaskResult(id, info);

            return result;
        }

        /// <summary>
        /// Returns null when the job task does not exist. Otherwise it wraps that site and scan's
        /// wound-mask objects; no other fields of the result are set.
        /// </summary>
        public SwWoundMaskTaskResultState GetScratchWoundWoundMaskTaskResult(JobTaskIdentifierState id, JobImageInfoState info)
        {
            if (this.JobTasksTableWrap.GetJobTask(id) == null)
            {
                return null;
            }

            ScanVesselImageStackIdentifierState i = id.ImageStackIdentifier;
            List<PhaseObject> phaseObjs = this.GetScratchWoundWoundMaskObjects(
                id.JobID, i.ScanDateTime, i.Swell, i.SwellSite);
            SwWoundMaskTaskResultState result =
                new SwWoundMaskTaskResultState
                {
                    Objects = phaseObjs,
                };

            return result;
        }

        /// <summary>
        /// Returns the initial wound mask for one well site: its objects from the earliest scan
        /// plus the stored bias, threshold and pass-filter count. It returns null unless a task
        /// exists at that first scan time for the site, is Complete, and has an SwInitialJobTasks
        /// row.
        /// </summary>
        public ScratchWoundInitialWoundMaskTaskResultStateWrapper GetScratchWoundInitialWoundMaskTaskResult(int jobID, SwellState sw, SwellSiteState sws, JobImageInfoState info)
        {
            DateTime initialSdt = this.GetScratchWoundInitialScanDateTime(jobID);
            JobTasks initialTask = this.JobEntityDB.JobTasks
                .Where(t => t.ScanDateTime == initialSdt &&
                    t.SwellColumn0 == sw.ColumnZeroBased &&
                    t.SwellRow0 == sw.RowZeroBased &&
                    t.SwellSite0 == sws.ValueZeroBased
                    )
                .FirstOrDefault();
            if (initialTask == null)
            {
                return null;
            }
            if (initialTask.JobTaskStatusID != JobTaskStatusTypeCode.Complete.Convert())
            {
                return null;
            }
            SwInitialJobTasks sijt = this.JobEntityDB.SwInitialJobTasks
                .Where(t => t.SwInitialJobTaskID == initialTask.JobTaskID)
                .FirstOrDefault();
            if (sijt == null)
            {
                return null;
            }

            ScratchWoundInitialWoundMaskTaskResultStateWrapper result = new ScratchWoundInitialWoundMaskTaskResultStateWrapper();
            
            var objs = GetScratchWoundWoundMaskObjects(jobID, initialSdt, sw, sws);
            result.Objects = objs;

            // Nullable values stored as null come back as 0, matching the defaults used in
            // GetSwImageAnalysisTask.
            result.TaskResult = new SwInitialWoundMaskTaskResultState
            {
                PassFilterObjectCount = sijt.PassFilterObjectCount.GetValueOrDefault(),
                RelativeWoundDensityBias = sijt.Bias.GetValueOrDefault(),
                RelativeWoundDensityThreshold = sijt.Threshold.GetValueOrDefault(),
            };

            return result;
        }

        /// <summary>
        /// Builds the color task result from the basic color objects in the table named by the
        /// channel type, keyed by that channel's code.
        /// </summary>
        public override AlysChannelTaskResultState GetColorTaskResult(JobTaskIdentifierState id, JobImageInfoState info, ColorAlysChannelType act)
        {
            var result = this.GetTaskResult<IBasicColorObject, ISwColorMetrics>(
                id, info,
                act.Code,
                () => this.GetBasicColorObjects(id, act.SwObjectsTableName, true)
            );

            return result;
        }
    }
}
