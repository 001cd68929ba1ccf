using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Data.AdoNets.IncuCyteDBs.Commands;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Repositories.Locals.Jobs;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Angiogenesis;
using Solletra.IncuCyte.Repositories.Locals.Jobs.BasicAnalyzer;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Chemotaxis;
using Solletra.IncuCyte.Repositories.Locals.Jobs.NeuroTrack;
using Solletra.IncuCyte.Repositories.Locals.Jobs.OrganoidQC;
using Solletra.IncuCyte.Repositories.Locals.Jobs.ScratchWound;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Spheroid;
using Solletra.IncuCyte.Repositories.Locals.Jobs.SpontaneousSynapticActivity;
using Solletra.IncuCyte.Repositories.Locals.Jobs.SubPopulation;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Utils;
using AtpRepository = Solletra.IncuCyte.Repositories.Locals.Jobs.AtpJobRepository.AtpJobRepository;

namespace Solletra.IncuCyte.Repositories.Locals
{
    /// <summary>
    /// The analysis jobs of the IncuCyte DB, whatever their type; what differs by type is handed to
    /// the job type's own repository (GetJobTypeRepository).
    /// </summary>
    public partial class JobRepository : LocalRepository
    {
        /// <summary>
        /// One lock set for the process, so two repository sets working on the same job serialise
        /// its status changes and object inserts.
        /// </summary>
        private static readonly JobRepositoryLockSet Locks = new JobRepositoryLockSet();

        private readonly Dictionary<JobTypeCode, JobTypeRepository> _jobTypeRepositories = new Dictionary<JobTypeCode, JobTypeRepository>();

        public JobRepository(LocalRepositorySet aRepository) : base(aRepository)
        {
        }

        public AlysJobsTableWrap TableWrap
        {
            get { return IcDbTableWraps.Jobs; }
        }

        public JobTypeRepository GetJobTypeRepository(JobType jobType)
        {
            SnAssert.NotNull(jobType);
            JobTypeRepository repo;
            if (!_jobTypeRepositories.TryGetValue(jobType.TypeCode, out repo))
            {
                repo = CreateJobTypeRepository(jobType.TypeCode);
                _jobTypeRepositories.Add(jobType.TypeCode, repo);
            }
            return repo;
        }

        public JobTypeRepository GetJobTypeRepoByJobID(int jobID)
        {
            return GetJobTypeRepository(GetJobTypeByJobID(jobID));
        }

        public JobType GetJobTypeByJobID(int jobID)
        {
            return ((JobTypeCode)TableWrap.GetJobAsserted(jobID, false).AlysJobTypeID).ToJobType();
        }

        /// <summary>The job as its job type reads it, or null when it is gone.</summary>
        public JobState GetJob(int jobID)
        {
            return GetJobTypeRepoByJobID(jobID).GetJob(jobID);
        }

        public AlysJob GetJobAsserted(int jobID, bool asserted)
        {
            return TableWrap.GetJobAsserted(jobID, asserted);
        }

        /// <summary>The cube of the job's analysis definition.</summary>
        public Solletra.IncuCyte.Models.Devices.Optics.CubeState GetJobCube(int jobID)
        {
            return IcDbTypeConverter.Convert(TableWrap.GetJobCube(jobID));
        }

        /// <summary>
        /// A job that is gone counts as deleted.
        /// </summary>
        public bool IsDeleted(int jobID)
        {
            var job = TableWrap.GetJob(jobID);
            return job == null || job.IsDeleted;
        }

        private JobTypeRepository CreateJobTypeRepository(JobTypeCode code)
        {
            switch (code)
            {
                case JobTypeCode.Angiogenesis: return new AngJobRepository(RepositorySet, Locks);
                case JobTypeCode.BasicAnalyzer: return new BaJobRepository(RepositorySet, Locks);
                case JobTypeCode.ChemotaxisTop: return new ChemoTopJobRepository(RepositorySet, Locks);
                case JobTypeCode.ChemotaxisTopBot: return new ChemoDualPlaneJobRepository(RepositorySet, Locks);
                case JobTypeCode.NeuroTrack: return new NtJobRepository(RepositorySet, Locks);
                case JobTypeCode.ScratchWound: return new SwJobRepository(RepositorySet, Locks);
                case JobTypeCode.Spheroid: return new SphJobRepository(RepositorySet, Locks);
                case JobTypeCode.Ssa: return new SsaJobRepository(RepositorySet, Locks);
                case JobTypeCode.SubPopulation: return new SubPopJobRepository(RepositorySet, Locks);
                case JobTypeCode.SubPopGating: return new SubPopGatingJobRepository(RepositorySet, Locks);
                case JobTypeCode.Atp: return new AtpRepository(RepositorySet, Locks);
                case JobTypeCode.AdherentSubPopulation: return new AdherentSubPopJobRepository(RepositorySet, Locks);
                case JobTypeCode.SpheroidInvasion: return new SphInvJobRepository(RepositorySet, Locks);
                case JobTypeCode.OrganoidQC: return new OqcJobRepository(RepositorySet, Locks);
                default: throw new UnexpectedCaseException("No job repository for job type {0}.", code);
            }
        }

        #region Typed job type repositories and shared helper

        public BaJobRepository BA => (BaJobRepository)GetJobTypeRepository(JobTypeCode.BasicAnalyzer.ToJobType());
        public SphJobRepository Sph => (SphJobRepository)GetJobTypeRepository(JobTypeCode.Spheroid.ToJobType());
        public SsaJobRepository Ssa => (SsaJobRepository)GetJobTypeRepository(JobTypeCode.Ssa.ToJobType());

        private JobRepositoryHelper _helper;

        public JobRepositoryHelper Helper => _helper ?? (_helper = new JobRepositoryHelper(RepositorySet, Locks));

        #endregion

        #region Jobs handed to their job type

        public int AddAlysJobFromSchedule(NewJob job)
        {
            return GetJobTypeRepository(job.JobType.ToJobType()).AddAlysJobFromSchedule(job);
        }

        public JobDetailsState GetJobDetails(int jobID)
        {
            return GetJobTypeRepoByJobID(jobID).GetJobDetails(jobID);
        }

        public JobWideSpecState GetJobWideSpec(int jobID)
        {
            return GetJobTypeRepoByJobID(jobID).GetJobWideSpec(jobID);
        }

        public void SaveTaskResult(int jobID, JobTaskResultState result, DateTime scanDateTime, SwellState swell, SwellSiteState swellSite)
        {
            GetJobTypeRepoByJobID(jobID).SaveTaskResult(jobID, result, scanDateTime, swell, swellSite);
        }

        public void UpdateProcDefObjectNames(int jobID, ProcDefState procDef)
        {
            GetJobTypeRepoByJobID(jobID).UpdateProcDefObjectNames(procDef);
        }

        /// <summary>
        /// Tool tips for the objects of the requested mask images, read from the job's saved
        /// objects.
        /// </summary>
        public DvAlysJobObjectToolTipInfo FetchAlysJobObjectInfo(DvMaskObjectDataRequestSpec spec)
        {
            var info = new DvAlysJobObjectToolTipInfo(spec.Identifier);
            var jobTypeRepo = GetJobTypeRepoByJobID(spec.Identifier.JobID);
            var procDef = jobTypeRepo.GetProcDef(spec.Identifier.JobID);
            foreach (var code in spec.JobImageTypes)
            {
                // Only mask images describe objects.
                if (code.ToJobImageType() is AlysJobMaskType maskType)
                {
                    maskType.FetchAlysJobObjectInfo(this, info, spec.Identifier, procDef, jobTypeRepo);
                }
            }
            return info;
        }

        #endregion

        #region Search and status

        public IEnumerable<SearchJob> AllSearchJobs()
        {
            return TableWrap.GetAllJobsNotDeleted().Where(j => j.DeleteBeginAt == null).Select(j => IcDbTypeConverter.ConvertSearchJob(j, j.User));
        }

        public IEnumerable<SearchJob> AllSearchJobsForVesselID(int vesselID)
        {
            return TableWrap.GetAllJobsForVesselNotDeleted(vesselID).Where(j => j.DeleteBeginAt == null).Select(j => IcDbTypeConverter.ConvertSearchJob(j, j.User));
        }

        public SearchJob GetSearchJob(int jobID)
        {
            var j = TableWrap.GetJobNotDeleted(jobID);
            return j == null ? null : IcDbTypeConverter.ConvertSearchJob(j, j.User);
        }

        /// <summary>
        /// The job as a search job with each of its analysed scans and the scan pattern the scan was
        /// taken with; null when the job is gone.
        /// </summary>
        public SearchJobAndScanTimes GetSearchJobAndScanTimes(int jobID)
        {
            var job = GetSearchJob(jobID);
            if (job == null) return null;
            var times = new HashSet<DateTime>(AllJobScanDateTimes(jobID));
            var scans = RepositorySet.Vessels.GetTimeRangeScanPatterns(job.VesselID).Where(p => times.Contains(p.Time)).OrderBy(p => p.Time);
            return new SearchJobAndScanTimes(job, scans);
        }

        public IEnumerable<DateTime> AllJobScanDateTimes(int jobID)
        {
            return MainEntityDB.AlysJobScanDateTimes.Where(s => s.AlysJobID == jobID).OrderBy(s => s.ScanDateTime)
                .Select(s => s.ScanDateTime).ToList().Select(IcDbTypeConverter.Ensure);
        }

        public void Rename(int jobID, string name)
        {
            TableWrap.GetJobAsserted(jobID, true).Name = name;
        }

        public void UpdateJobNotes(int jobID, string notes)
        {
            TableWrap.GetJobAsserted(jobID, true).Notes = notes;
        }

        /// <summary>True once the job's status (main database) says some or all of it is done.</summary>
        public bool IsSomeCompleteForNow(int jobID)
        {
            return TableWrap.GetJobAsserted(jobID, true).AlysJobStatusID.ToJobStatusTypeCode().ToJobStatus().IsSomeCompleteForNow;
        }

        /// <summary>
        /// The jobs still waiting for processing, each with the tasks it has left (null when its
        /// job database cannot be read).
        /// </summary>
        public IEnumerable<StatusAlysJob> GetAlysJobStatuses()
        {
            byte incomplete = JobTaskStatusTypeCode.Incomplete.Convert();
            foreach (var j in TableWrap.GetProcessPendingJobs().ToList())
            {
                int? remaining = null;
                try
                {
                    using (var connection = new SqlCeConnection(SIO.GetAlysJobDbConnectionString(j.AlysJobID)))
                    using (var cmd = connection.CreateCommand())
                    {
                        connection.Open();
                        cmd.CommandText = "SELECT COUNT(*) FROM JobTasks WHERE JobID = @jobID AND JobTaskStatusID = @status";
                        cmd.Parameters.AddWithValue("@jobID", j.AlysJobID);
                        cmd.Parameters.AddWithValue("@status", incomplete);
                        remaining = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                }
                yield return new StatusAlysJob(IcDbTypeConverter.ConvertSearchJob(j, j.User), remaining);
            }
        }

        /// <summary>How many image analysis tasks of one scan are done and how many are not.</summary>
        public AlysJobTaskCompletionStatus GetAlysJobStatus(int jobID, DateTime scanDateTime)
        {
            byte complete = JobTaskStatusTypeCode.Complete.Convert();
            byte incomplete = JobTaskStatusTypeCode.Incomplete.Convert();
            var statuses = JDbTableWraps.JobTasks.GetImageAnalysisTasks(jobID, scanDateTime).Select(t => t.JobTaskStatusID).ToList();
            return new AlysJobTaskCompletionStatus(statuses.Count(s => s == complete), statuses.Count(s => s == incomplete));
        }

        #endregion

        #region Tasks

        public bool HasIncompleteJobTasks(int jobID)
        {
            byte incomplete = JobTaskStatusTypeCode.Incomplete.Convert();
            return JobEntityDB.JobTasks.Any(t => t.JobID == jobID && t.JobTaskStatusID == incomplete);
        }

        public bool HasIncompleteJobTasks(int jobID, DateTime scanDateTime)
        {
            byte incomplete = JobTaskStatusTypeCode.Incomplete.Convert();
            return JobEntityDB.JobTasks.Any(t => t.JobID == jobID && t.ScanDateTime == scanDateTime && t.JobTaskStatusID == incomplete);
        }

        public int GetRemainingJobTaskCount(int jobID)
        {
            byte incomplete = JobTaskStatusTypeCode.Incomplete.Convert();
            return JobEntityDB.JobTasks.Count(t => t.JobID == jobID && t.JobTaskStatusID == incomplete);
        }

        /// <summary>The job's incomplete tasks, in task order.</summary>
        public List<IncompleteJobTaskSummary> GetIncompleteJobTaskSummaries(int jobID)
        {
            byte incomplete = JobTaskStatusTypeCode.Incomplete.Convert();
            return JobEntityDB.JobTasks.Where(t => t.JobID == jobID && t.JobTaskStatusID == incomplete).OrderBy(t => t.JobTaskID).ToList()
                .Select(t => new IncompleteJobTaskSummary { AlysJobTaskTypeID = t.AlysJobTaskTypeID, ScanDateTime = t.ScanDateTime, JobTaskID = t.JobTaskID })
                .ToList();
        }

        public AlysJobTaskTypeCode GetTaskType(int jobID, int jobTaskID)
        {
            var type = GetAlysJobTaskType(jobID, jobTaskID);
            if (!type.HasValue)
                throw new UnexpectedCaseException("Job {0} has no task {1}.", jobID, jobTaskID);
            return type.Value;
        }

        /// <summary>Null when the job has no such task.</summary>
        public AlysJobTaskTypeCode? GetAlysJobTaskType(int jobID, int jobTaskID)
        {
            var jt = JDbTableWraps.JobTasks.GetJobTask(jobID, jobTaskID);
            return jt == null ? (AlysJobTaskTypeCode?)null : DbEnumTypeConverter.ToAlysJobTaskTypeCode(jt.AlysJobTaskTypeID);
        }

        /// <summary>
        /// The incomplete tasks of a job that is waiting for processing. A scan's tasks form one
        /// group, in scan order, and its histogram aggregation the group after it, so the
        /// aggregation runs once the scan's images are analysed.
        /// </summary>
        public IEnumerable<ProcessPendingAlysJobTaskState> GetProcessPendingAlysJobTasks(int jobID)
        {
            if (TableWrap.GetProcessPendingJob(jobID) == null)
                return Enumerable.Empty<ProcessPendingAlysJobTaskState>();

            byte incomplete = JobTaskStatusTypeCode.Incomplete.Convert();
            byte histogram = DbEnumTypeConverter.ToAlysJobTaskTypeCodeValue(AlysJobTaskTypeCode.HistogramAggregation);
            var scanTimes = JobEntityDB.JobTasks.Where(t => t.JobID == jobID).Select(t => t.ScanDateTime).Distinct().OrderBy(d => d).ToList();
            return JobEntityDB.JobTasks
                .Where(t => t.JobID == jobID && t.JobTaskStatusID == incomplete)
                .OrderBy(t => t.JobTaskID)
                .ToList()
                .Select(t => new ProcessPendingAlysJobTaskState
                {
                    TaskID = t.JobTaskID,
                    GroupID = scanTimes.IndexOf(t.ScanDateTime) * 2 + (t.AlysJobTaskTypeID == histogram ? 1 : 0),
                })
                .ToList();
        }

        /// <summary>
        /// The image analysis task to hand out, or null when the job is not waiting for
        /// processing or the task is not an incomplete task of it. A job with nothing left is
        /// finalized instead.
        /// </summary>
        public ImageAnalysisJobTaskSpecState GetImageAnalysisTaskByTaskID(int jobID, int jobTaskID)
        {
            var job = TableWrap.GetProcessPendingJob(jobID);
            if (job == null)
                return null;

            int remaining = GetRemainingJobTaskCount(jobID);
            if (remaining == 0)
            {
                Helper.EnsureTasklessJobFinalized(jobID);
                return null;
            }

            var jt = JDbTableWraps.JobTasks.GetJobTask(jobID, jobTaskID);
            if (jt == null || jt.JobTaskStatusID != JobTaskStatusTypeCode.Incomplete.Convert())
                return null;

            return new ImageAnalysisJobTaskSpecState
            {
                Identifier = ExposedForTest.CreateImageAnalysisTaskIdentifier(IcDbTypeConverter, job, jt),
                DeviceActivity = RepositorySet.DeviceStatuses.CurrentDeviceActivity,
                // The count handed on leaves out the task being handed out.
                RemainingJobTaskCount = remaining - 1,
            };
        }

        /// <summary>The incomplete histogram aggregation task, or null.</summary>
        public HistogramTaskSpecState GetHistogramTask(int jobID, int jobTaskID)
        {
            var jt = JDbTableWraps.JobTasks.GetJobTask(jobID, jobTaskID);
            if (jt == null
                || jt.AlysJobTaskTypeID != DbEnumTypeConverter.ToAlysJobTaskTypeCodeValue(AlysJobTaskTypeCode.HistogramAggregation)
                || jt.JobTaskStatusID != JobTaskStatusTypeCode.Incomplete.Convert())
            {
                return null;
            }
            return new HistogramTaskSpecState
            {
                ZoomMachineName = Environment.MachineName,
                JobID = jobID,
                JobTaskID = jobTaskID,
                ScanDateTime = new ScanDateTimeState(IcDbTypeConverter.Ensure(jt.ScanDateTime)),
                DeviceActivity = RepositorySet.DeviceStatuses.CurrentDeviceActivity,
                RemainingJobTaskCount = GetRemainingJobTaskCount(jobID) - 1,
            };
        }

        public void SaveHistogramTaskResult(HistogramTaskResultState result)
        {
            var jt = JDbTableWraps.JobTasks.GetJobTask(result.JobID, result.JobTaskID);
            // A result for a task that is gone or already finished is dropped.
            if (jt == null || jt.JobTaskStatusID != JobTaskStatusTypeCode.Incomplete.Convert())
                return;
            SetJobTaskStatus(jt, result.Status, result.Error, result.Stats);
        }

        /// <summary>
        /// Records a task's status, message and processing figures. Once a task is finished, the
        /// scan and the job it belongs to are finalized when nothing of them is left to do.
        /// </summary>
        public void SetJobTaskStatus(JobTasks jt, JobTaskStatusTypeCode status, string message, JobTaskStatsState stats)
        {
            SnAssert.NotNull(jt);
            jt.JobTaskStatusID = status.Convert();
            jt.ErrorText = message;
            if (stats != null)
            {
                jt.ProcessingDuration_sec = stats.ProcessingDuration_sec;
                jt.MemoryUsage_MB = stats.MemoryUsage_MB;
                jt.ConcurrentProcessorCount = stats.ConcurrentProcessorCount;
                jt.HostName = stats.ProcessingMachineName;
                jt.UserID = stats.ProcessingUserID;
                jt.ProcessorID = stats.JobProcessorID;
            }
            if (status != JobTaskStatusTypeCode.Incomplete)
            {
                // The counts below are read from the database, so the change must reach it first
                // (inside the repository set's transaction).
                JobEntityDB.SubmitChanges();
                Helper.HandleJobTaskFinished(jt.JobID, jt.ScanDateTime);
            }
        }

        /// <summary>
        /// The form the repository's own status changes take: the analyzer stands as the host;
        /// the job tasks table keeps no algorithm, count or object columns.
        /// </summary>
        public void SetJobTaskStatus(JobTasks jt, JobTaskStatusTypeCode status, string message, int algorithmID, string analyzerName,
            int? passFilterObjectCount, int? criticalRegionObjectID, int? woundObjectID)
        {
            SnAssert.NotNull(jt);
            jt.HostName = analyzerName;
            SetJobTaskStatus(jt, status, message, null);
        }

        public void SaveTaskResultDuration(int jobID, int jobTaskID, float seconds, int attemptCount)
        {
            var jt = JDbTableWraps.JobTasks.GetJobTask(jobID, jobTaskID);
            if (jt == null)
                return;
            jt.SaveDuration_sec = seconds;
            jt.SaveAttemptCount = attemptCount;
        }

        /// <summary>Part A, in the IncuCyte DB: the job ends with errors.</summary>
        public void MarkJobAsCatastrophicFailure_PartA(int jobID)
        {
            var j = TableWrap.GetJob(jobID);
            if (j == null)
                return;
            lock (Locks.GetJobStatusChangeLock(jobID))
            {
                Helper.SetJobStatus(JobStatusTypeCode.CompleteWithErrors, j);
            }
        }

        /// <summary>Part B, in the job database: every task still to do fails.</summary>
        public void MarkJobAsCatastrophicFailure_PartB(int jobID)
        {
            byte failed = JobTaskStatusTypeCode.FailedBySystem.Convert();
            foreach (var jt in JDbTableWraps.JobTasks.GetIncompleteJobTasks(jobID).ToList())
            {
                jt.JobTaskStatusID = failed;
            }
        }

        #endregion

        #region Processing models

        /// <summary>The stored model of the job's tasks of this type, or an invalid one.</summary>
        public ProcessingModel GetProcessingModel(int jobID, AlysJobTaskTypeCode taskType)
        {
            var stored = IcDbTableWraps.AlysJobProcessingModels.GetProcessingModel(jobID, taskType);
            return stored == null ? ProcessingModel.GetInvalidProcessingModel() : IcDbTypeConverter.ToProcessingModel(stored);
        }

        /// <summary>
        /// A model from the job's finished tasks of this type: the most memory one took, the mean
        /// processing and save times; the load and calc times of the stored model are kept. Null
        /// while no finished task has its figures.
        /// </summary>
        public ProcessingModel CalculateProcessingModel(int jobID, AlysJobTaskTypeCode taskType)
        {
            byte typeID = DbEnumTypeConverter.ToAlysJobTaskTypeCodeValue(taskType);
            byte complete = JobTaskStatusTypeCode.Complete.Convert();
            var done = JobEntityDB.JobTasks
                .Where(t => t.JobID == jobID && t.AlysJobTaskTypeID == typeID && t.JobTaskStatusID == complete
                            && t.ProcessingDuration_sec != null && t.MemoryUsage_MB != null)
                .Select(t => new { t.ProcessingDuration_sec, t.SaveDuration_sec, t.MemoryUsage_MB })
                .ToList();
            if (done.Count == 0)
                return null;

            var stored = GetProcessingModel(jobID, taskType);
            var saves = done.Where(d => d.SaveDuration_sec.HasValue).Select(d => d.SaveDuration_sec.Value).ToList();
            return new ProcessingModel(
                true,
                done.Max(d => d.MemoryUsage_MB.Value),
                done.Average(d => d.ProcessingDuration_sec.Value) * 1000f,
                saves.Count == 0 ? 0f : saves.Average() * 1000f,
                stored.LoadExistingValuesDuration_millisec,
                stored.CalcThisDuration_millisec);
        }

        public void SaveProcessingModel(int jobID, int jobTaskID, AlysJobTaskTypeCode taskType, ProcessingModel model)
        {
            var row = IcDbTableWraps.AlysJobProcessingModels.GetProcessingModel(jobID, taskType);
            if (row == null)
            {
                row = new AlysJobProcessingModels();
                MainEntityDB.AlysJobProcessingModels.InsertOnSubmit(row);
            }
            IcDbTypeConverter.ApplyProcessingModel(model, jobID, jobTaskID, DbEnumTypeConverter.ToAlysJobTaskTypeCodeValue32(taskType), row);
        }

        #endregion

        #region Scan patterns, open-ended jobs, licences

        /// <summary>The scan pattern each scan of the job was taken with, over the job's wells.</summary>
        public List<DateTimeScanPatternPair> GetTimeRangeScanPatternsForJob(int jobID, ImageStackTimeSpaceScopeState scope)
        {
            var job = TableWrap.GetJobAsserted(jobID, false);
            var patterns = RepositorySet.Vessels.GetScanPatternSetForVessel(job.VesselID);
            var swells = scope.Swells.Select(s => new Swell(s)).ToList();
            return patterns
                .GetSelectedScanPatternsForTimes(scope.ScanDateTimes.Select(d => new ScanDateTime(d)), swells)
                .OrderBy(p => p.Key.ToDateTime())
                .Select(p => new DateTimeScanPatternPair(p.Key.ToDateTime(), new ScanPatternState(p.Value)))
                .ToList();
        }

        /// <summary>
        /// The open-ended jobs whose vessel was scanned at this time and that do not hold the scan
        /// yet, each with the scan pattern the scan was taken with.
        /// </summary>
        public IEnumerable<OpenEndedJobContinuationInfo> GetOpenEndedJobContinuationInfo(ScanDateTime scanDateTime)
        {
            var dt = scanDateTime.ToDateTime();
            var vesselIDs = MainEntityDB.VesselScans.Where(s => s.ScanDateTime == dt).Select(s => s.VesselID).ToList();
            var result = new List<OpenEndedJobContinuationInfo>();
            foreach (var vesselID in vesselIDs.Distinct())
            {
                var pattern = RepositorySet.Vessels.GetScanPatternSetForVessel(vesselID).GetScanPattern(scanDateTime);
                if (pattern == null)
                    continue;
                foreach (var j in TableWrap.GetOpenEndedJobsForVesselNotDeleted(vesselID).Where(j => j.DeleteBeginAt == null).ToList())
                {
                    if (j.AlysJobScanDateTimes.Any(s => s.ScanDateTime == dt))
                        continue;
                    result.Add(new OpenEndedJobContinuationInfo { JobID = j.AlysJobID, VesselID = vesselID, ScanDateTime = scanDateTime, ScanPatternID = pattern.ID });
                }
            }
            return result;
        }

        /// <summary>
        /// Adds the scan to an open-ended job: one task per image of the job's wells, a histogram
        /// task when the job's analysis makes histograms, and the scan time row; the job is
        /// incomplete again. The repository set must be opened on the job.
        /// </summary>
        public void ContinueOpenEndedJob(OpenEndedJobContinuationInfo continuation)
        {
            var job = TableWrap.GetJobNotDeleted(continuation.JobID);
            var dt = continuation.ScanDateTime.ToDateTime();
            if (job == null || !job.IsOpenEnded || job.AlysJobScanDateTimes.Any(s => s.ScanDateTime == dt))
                return;

            var jobSwells = job.AlysJobSwells.Select(s => new Swell(s.Row0, s.Column0)).ToList();
            var pattern = RepositorySet.Vessels.GetScanPatternSetForVessel(job.VesselID)
                .GetSelectedScanPatternsForTimes(new[] { continuation.ScanDateTime }, jobSwells)
                .Select(p => p.Value).FirstOrDefault();
            if (pattern == null)
                return;

            byte incomplete = JobTaskStatusTypeCode.Incomplete.Convert();
            byte imageAnalysis = DbEnumTypeConverter.ToAlysJobTaskTypeCodeValue(AlysJobTaskTypeCode.ImageAnalysis);
            int index = JobEntityDB.JobTasks.Where(t => t.JobID == job.AlysJobID).Select(t => (int?)t.JobJobTaskIndex).Max() + 1 ?? 0;
            foreach (var swell in pattern.Swells)
            {
                JobEntityDB.JobTasks.InsertAllOnSubmit(Enumerable.Range(0, pattern.ImagesPerSwell).Select(i => new JobTasks
                {
                    AlysJobTaskTypeID = imageAnalysis,
                    JobID = job.AlysJobID,
                    JobTaskStatusID = incomplete,
                    JobJobTaskIndex = index + i,
                    ScanDateTime = dt,
                    SwellRow0 = ToByte(swell.RowZeroBased),
                    SwellColumn0 = ToByte(swell.ColumnZeroBased),
                    SwellSite0 = ToByte(i),
                }).ToList());
                index += pattern.ImagesPerSwell;
            }

            var jobType = ((JobTypeCode)job.AlysJobTypeID).ToJobType();
            if (RepositorySet.ProcDefs.GetJobTypeProcDefRepository(jobType).HasHistograms(job.ProcDefID))
            {
                JobEntityDB.JobTasks.InsertOnSubmit(new JobTasks
                {
                    AlysJobTaskTypeID = DbEnumTypeConverter.ToAlysJobTaskTypeCodeValue(AlysJobTaskTypeCode.HistogramAggregation),
                    JobID = job.AlysJobID,
                    JobTaskStatusID = incomplete,
                    JobJobTaskIndex = index,
                    ScanDateTime = dt,
                });
            }

            MainEntityDB.AlysJobScanDateTimes.InsertOnSubmit(new AlysJobScanDateTime
            {
                ArtifactsSize_bytes = 0L,
                AlysJobID = job.AlysJobID,
                DataLocationID = 1,
                ScanDateTime = dt,
                CreatedAt = DateTime.Now,
            });
            var dirs = new AlysJobScanDirCreatorAndTemplateCopier(job.AlysJobID, SIO);
            dirs.AddScanTime(dt);
            DbContext.AddPostCommitTask(dirs.DoIt);

            job.AlysJobStatusID = JobStatusTypeCode.Incomplete.Convert();
            job.CompletedAt = null;
        }

        /// <summary>
        /// Jobs waiting for processing whose analysis the licences no longer allow end as
        /// licence-expired. True when any did.
        /// </summary>
        public bool PruneInvalidLicenseQueuedAnalysis()
        {
            var valid = RepositorySet.Licenses.ValidJobTypes.ToList();
            var pruned = false;
            foreach (var j in TableWrap.GetProcessPendingJobs().ToList())
            {
                if (!valid.Contains(DbEnumTypeConverter.ToJobTypeCode(j.AlysJobTypeID)))
                {
                    j.AlysJobStatusID = JobStatusTypeCode.LicenseExpired.Convert();
                    pruned = true;
                }
            }
            return pruned;
        }

        #endregion

        #region Deletes

        /// <summary>Throws when a delete block stands for the job.</summary>
        public void AssertDeleteAttempt(int jobID)
        {
            if (new HasAlysJobDeleteBlockCommand(DbContext.MainDbContext.MainDbCommand).Execute(jobID))
            {
                throw new IncuCyteException($@"Delete is not allowed for Analysis Job ID={jobID}.");
            }
        }

        /// <summary>The job is marked deleted; its files are removed by the caller.</summary>
        public void DeleteJobFromDB(int jobID)
        {
            var j = TableWrap.GetJob(jobID);
            if (j != null && !j.DeletedAt.HasValue)
            {
                j.DeletedAt = DateTime.Now;
            }
        }

        public void DeleteJobsFromDbByJobIDs(IEnumerable<int> jobIDs, bool assertDeleteAttempts)
        {
            foreach (var jobID in jobIDs)
            {
                if (assertDeleteAttempts)
                    AssertDeleteAttempt(jobID);
                DeleteJobFromDB(jobID);
            }
        }

        #endregion

        public static class ExposedForTest
        {
            /// <summary>
            /// An image analysis task names its swell and site; other task kinds (histograms) do not.
            /// </summary>
            public static void AssertImageAnalysisJobTaskTask(JobTasks task)
            {
                SnAssert.NotNull(task);
                if (task.AlysJobTaskTypeID != DbEnumTypeConverter.ToAlysJobTaskTypeCodeValue(AlysJobTaskTypeCode.ImageAnalysis)
                    || !task.SwellRow0.HasValue || !task.SwellColumn0.HasValue || !task.SwellSite0.HasValue)
                {
                    throw new UnexpectedCaseException("Job task {0} is not an image analysis task with a swell and site.", task.JobTaskID);
                }
            }

            public static ScanVesselImageStackIdentifierState CreateImageAnalysisTaskIdentifier(IncuCyteDbTypeConverter converter, AlysJob job, JobTasks task)
            {
                AssertImageAnalysisJobTaskTask(task);
                return new ScanVesselImageStackIdentifierState
                {
                    VesselID = job.VesselID,
                    ScanDateTime = task.ScanDateTime,
                    Swell = new SwellState(task.SwellRow0.Value, task.SwellColumn0.Value),
                    SwellSite = new SwellSiteState(task.SwellSite0.Value),
                };
            }
        }
    }
}
