/*
 * Persists and reads analysis jobs through repository sets that CreateRepoSet opens per call,
 * either for one job's database or without a job ID. Read methods turn stored states into domain
 * objects, and write methods commit task results, histogram results, names, notes and new jobs.
 * SaveTaskResult, SaveHistogramTaskResult, Delete and the second step of AddNewJob all take the
 * same WriteJdbLock. Delete records the job ID in RecentlyDeletedJobIDs so that the pending-job
 * enumeration skips it afterwards. Several readers cast the job-type repository to its
 * scratch-wound, SSA or sub-population subclass, and the async methods run the same synchronous
 * work inside Task.Run.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Threading.Tasks;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Repositories.Locals.Factories;
using Solletra.IncuCyte.Repositories.Locals.Jobs.ScratchWound;
using Solletra.IncuCyte.Repositories.Locals.Jobs.SpontaneousSynapticActivity;
using Solletra.IncuCyte.Repositories.Locals.Jobs.SubPopulation;
using Solletra.IncuCyte.Repositories.Locals.SpecialDeletes;
using Solletra.IncuCyte.Repositories.Locals.TransactionGroups;
using ProcDef = Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef;
using ScanOpticsConfig = Solletra.IncuCyte.Models.Devices.Optics.ScanOpticsConfig;
using User = Solletra.IncuCyte.Models.Domain.Users.User;
using IAlysObject = VelveVo.Processing.IAlysObject;

namespace Solletra.IncuCyte.Stores.Archives
{
	public class JobStore
		: ArchiveStoreBase,
			IJobStore
	{

		public JobStore(ArchiveStoreSet aSet)
			: base(aSet)
		{
		}

		/// <summary>
		/// Shared by SaveTaskResult, SaveHistogramTaskResult, AddNewJob step 2 and Delete. Rename,
		/// UpdateNotes, ProcDef name updates and AddNewJob steps 1 and 3 commit without taking it.
		/// </summary>
		private readonly object WriteJdbLock = new object();
		/// <summary>
		/// Delete adds to this list and nothing in this class removes from it, so a deleted ID
		/// stays skipped by GetProcessPendingAlysJobs for the life of this instance.
		/// </summary>
		private List<int> RecentlyDeletedJobIDs = new List<int>();

		/// <summary>
		/// Loads the job state and, if it has a parent, the parent state as well. Each lookup opens
		/// its own repo set. The store itself is passed to ToJob together with the vessel.
		/// </summary>
		public Job GetJob(int jobID, ScanVessel v)
		{
			var j = GetJobState(jobID);
			JobState pj = null;
			// The null test comes first so that a missing job never reaches HasParentJob. The
			// method then returns null for that job.
			if (j != null && j.HasParentJob)
			{
				pj = GetJobState(j.ParentJobID);
			}
			if (j == null)
			{
				return null;
			}
			return j.ToJob(this, v, pj);
		}

		public JobDetails GetJobDetails(int jobID)
		{
			// The null-conditional call returns null when no details state exists, so a missing
			// job gives null rather than an exception.
			return GetJobDetailsState(jobID)?.ToJobDetails(ScanVesselImageFactory);
		}

		public JobWideSpec GetJobWideSpec(int jobID)
		{
			// GetJobWideSpecState already returns null on JobDbNotFoundException, and that null
			// passes straight through here.
			return GetJobWideSpecState(jobID)?.ToJobWideSpec(ScanVesselImageFactory);
		}

		public void SaveTaskResult(int jobID, JobTask task)
		{
			// These conversions happen before the try block. A failure here therefore propagates
			// without the cleanup in the general catch.
			var result = task.Result.ToTaskResultState();
			var imgDateTime = task.Identifier.ScanDateTime.ToDateTime();
			var swState = new SwellState(task.Identifier.Swell);
			var sstate = new SwellSiteState(task.Identifier.SwellSite);
			try
			{
				// Only the database write and commit run under the lock. The state objects above
				// are built outside it.
				lock (WriteJdbLock)
				{
					using (var repoSet = CreateRepoSet(jobID))
					{
						repoSet.Jobs.SaveTaskResult(jobID, result, imgDateTime, swState, sstate);
						repoSet.Commit();
					}
				}
			}
			catch (JobDbNotFoundException)
			{
			}
			catch (ChangeConflictException e)
			{
				// A change conflict is traced and swallowed, so the caller sees no failure and
				// this result is not saved.
				SnTrace.WriteLine(e);
			}
			catch (Exception e)
			{
				// Any other failure is traced first. The stored object data for this scan time,
				// well and site is then removed, and the exception is rethrown.
				SnTrace.WriteLine(e);

				var io = SpecialIO
					.CreateForLocalDevice();

				io
					.DeleteAlysJobjectDBSafe(jobID, imgDateTime, swState, sstate, true);

				// A bare throw keeps the original stack trace after the cleanup.
				throw;
			}
		}

		public void SaveTaskResultDurationAndUpdateProcessingModel(int jobID, int jobTaskID, float seconds, int attemptCount)
		{
			// The transaction group works on ArchiveDir for this job. WriteJdbLock is not taken
			// here.
			var group =
				new ArchiveRepositorySetTrxGroup(ArchiveDir, jobID);
			group.SaveTaskResultDurationAndUpdateProcessingModel(jobTaskID, seconds, attemptCount);
		}

		public IProcessingModel GetProcessingModel(int jobID, AlysJobTaskType taskType)
		{
			using (var repoSet = CreateRepoSet(jobID))
			{
				// The repository is queried by the task type's Code, not by the type object
				// itself.
				return repoSet.Jobs.GetProcessingModel(jobID, taskType.Code);
			}
		}

		/// <summary>
		/// This is an iterator, so the repo set opened here stays open until enumeration finishes
		/// or the enumerator is disposed. Each pending job not in RecentlyDeletedJobIDs yields
		/// exactly one item. If its type or processing model cannot be resolved, the item still
		/// appears, with Error filled in.
		/// </summary>
		public IEnumerable<ProcessPendingAlysJob> GetProcessPendingAlysJobs()
		{
			using (var repo = CreateRepoSet())
			{
				foreach (var aj in repo.Jobs.TableWrap.GetProcessPendingJobs())
				{
					// to avoid exceptions, check to see if recently deleted
					if (!RecentlyDeletedJobIDs.Contains(aj.AlysJobID))
					{
						var state = new ProcessPendingAlysJobState();
						state.JobID = aj.AlysJobID;
						state.CreatedAt = aj.CreatedAt;
						try
						{
							var jobID = new JobID(aj.AlysJobID);

							// The next call can throw an exception if the job does not exist because we called
							// IN GetProcessPendingAlysJobs() above and then the job was removed outside this IncuCyteService process; in this case we just 
							// ignore this job with an erroro message but return an object.
							var jobType = aj.AlysJobTypeID.ToJobTypeCode();
							state.JobType = jobType;
							// The result is discarded. Any exception it raises lands in the catch
							// below and is recorded in state.Error.
							jobType.ToJobType();
							// The processing model is always looked up for the image-analysis task
							// type, whatever the job's type.
							var taskType = new ImageAnalysisTaskType();
							state.ProcessingModel = GetProcessingModel(jobID.Value, taskType);
						}
						catch (Exception ex)
						{
							SnTrace.WriteLine(ex);
							state.Error = ex.GetFullReport();
						}
						yield return new ProcessPendingAlysJob(state);
					}
				}
			}
		}

		public IEnumerable<ProcessPendingAlysJobTask> GetProcessPendingAlysJobTasks(int jobID)
		{
			using (var repoSet = CreateRepoSet(jobID))
			{
				// ToArray runs the query while the repo set is still open. A lazy Select returned
				// from inside the using block would run only after disposal.
				return repoSet
					.Jobs
					.GetProcessPendingAlysJobTasks(jobID)
					.Select(val =>
						{
							return new ProcessPendingAlysJobTask(val);
						}
					).ToArray();
			}
		}
		
		/// <summary>
		/// Creates a job in three steps, each in its own repo set and committed separately. Only
		/// step 2 holds WriteJdbLock. The job processor is stopped if it was running and restarted
		/// only in that case.
		/// </summary>
		public int AddNewJob(NewJob j)
		{
			int newJobID;

			var processorRunning = StoreSet.AlysJobProcessor.IsRunning;
			if (processorRunning) {
				StoreSet.AlysJobProcessor.Stop();
			}

			var jobType = j.JobType.ToJobType();
			// operation is broken up to avoid potential for database deadlocks

			// part 1
			using (var repoSet = CreateRepoSet())
			{
				// Step 1 produces the new job ID that steps 2 and 3 and the return value use.
				newJobID = repoSet.Jobs.GetJobTypeRepository(jobType).AddMinimalNewJob_Step1of3(j);
				repoSet.Commit();
			}

			// part 2
			lock (WriteJdbLock)
			{
				using (var repoSet = CreateRepoSet())
				{
					repoSet.Jobs.GetJobTypeRepository(jobType).PopulateMinimalNewJob_Step2of3(j, newJobID);
					repoSet.Commit();
				}
			}
			
			// part 3
			using (var repoSet = CreateRepoSet())
			{
				repoSet.Jobs.GetJobTypeRepository(jobType).CompletePopulatedNewJob_Step3of3(newJobID);
				repoSet.Commit();
			}

			if (processorRunning) {
				StoreSet.AlysJobProcessor.Start();
			}

			return newJobID;
		}


		/// <summary>
		/// ToArray materializes the search jobs before the repo set is disposed.
		/// </summary>
		public IEnumerable<SearchJob> AllSearchJobs()
		{
			using (var repoSet = CreateRepoSet())
			{
				return repoSet.Jobs.AllSearchJobs().ToArray();
			}
		}


		/// <summary>
		/// This uses the general repo set, not one opened for alysJobId.
		/// </summary>
		public IEnumerable<DateTime> AllJobScanDateTimes(int alysJobId)
		{
			using (var repoSet = CreateRepoSet())
			{
				return repoSet.Jobs.AllJobScanDateTimes(alysJobId).ToArray();
			}
		}


		public IEnumerable<SearchJob> AllSearchJobsForVesselID(int vesselID)
		{
			using (var repoSet = CreateRepoSet())
			{
				return repoSet.Jobs.AllSearchJobsForVesselID(vesselID).ToArray();
			}
		}

		public bool IsSomeCompleteForNow(int jobID)
		{
			using (var repoSet = CreateRepoSet())
			{
				return repoSet.Jobs.IsSomeCompleteForNow(jobID);
			}
		}

		public void Rename(int jobID, string name)
		{
			using (var repoSet = CreateRepoSet(jobID))
			{
				repoSet.Jobs.Rename(jobID, name);
				repoSet.Commit();
			}
		}

		public void UpdateNotes(int jobID, string notes)
		{
			using (var repoSet = CreateRepoSet(jobID))
			{
				repoSet.Jobs.UpdateJobNotes(jobID, notes);
				repoSet.Commit();
			}
		}

		public bool IsDeleted(int jobID)
		{
			using (var repoSet = CreateRepoSet(jobID))
			{
				return repoSet.Jobs.IsDeleted(jobID);
			}
		}

		/// <summary>
		/// Order matters here. The ID is recorded first so that pending-job enumeration skips it,
		/// then the processor winds the job down, and only then does the locked delete run.
		/// </summary>
		public void Delete(int jobID, User deletingUser)
		{
			// must prevent exceptions occurring in asynch calls
			RecentlyDeletedJobIDs.Add(jobID);
			// for deletion, must wind down any processing of the job
			StoreSet.AlysJobProcessor.PrepareForDeleteJob(jobID);

			lock (WriteJdbLock)
			{
				// Cached connections related to the job's local path are disposed before the
				// deleter removes the job.
				SqlCeConnectionCache.DisposeRelatedConnections(StoreSet.UriMaker.Pather.Job(jobID).LocalPath);

				var rsetFact = new ArchiveRepositorySetFactory(ArchiveDir);
				var sio = StoreSet.SIO;
				var repoDeleter = new LocalRepositorySetSpecialDeleter(rsetFact, sio);
				// The deleting user's ID and false are passed as they stand to the special
				// deleter.
				repoDeleter.DeleteAlysJob(jobID, deletingUser.ID, false);
			}
		}

		public IEnumerable<StatusAlysJob> GetAlysJobStatuses()
		{
			using (var repoSet = CreateRepoSet())
			{
				return repoSet.Jobs.GetAlysJobStatuses().ToArray();
			}
		}

		public AlysJobTaskType GetTaskType(int jobID, int taskID)
		{
			using (var repoSet = CreateRepoSet(jobID))
			{
				// The stored task type is converted to the domain AlysJobTaskType before the repo
				// set is disposed.
				return repoSet.Jobs.GetTaskType(jobID, taskID).ToAlysJobTaskType();
			}
		}

		public SessionType GetSessionType()
		{
			return StoreSet.SessionType;
		}

		/// <summary>
		/// This explicit interface implementation is reachable only through IJobProcessorServices.
		/// It builds a new services object on every call.
		/// </summary>
		IHistogramAggregatorServices IJobProcessorServices.GetHistogramAggregatorServices()
		{
			return new HistogramAggregatorServices(StoreSet.FactoryFactory, StoreSet.UriMaker);
		}

		public HistogramTaskSpec GetHistogramTask(int jobID, int taskID)
		{
			using (var repoSet = CreateRepoSet(jobID))
			{
				// The repository state is wrapped into a HistogramTaskSpec while the repo set is
				// open.
				return HistogramTaskSpec.CreateHistogramTaskSpec(repoSet.Jobs.GetHistogramTask(jobID, taskID));
			}
		}

		/// <summary>
		/// Uses the same lock and the same swallowing of missing-database and conflict exceptions
		/// as SaveTaskResult. Any other exception propagates with no tracing and no cleanup.
		/// </summary>
		public void SaveHistogramTaskResult(HistogramTask val)
		{
			try
			{
				lock (WriteJdbLock)
				{
					using (var repoSet = CreateRepoSet(val.JobID))
					{
						var s = new HistogramTaskResultState(val);
						repoSet.Jobs.SaveHistogramTaskResult(s);
						repoSet.Commit();
					}
				}
			}
			catch (JobDbNotFoundException)
			{
				// uh oh, ignore!
			}
			catch (ChangeConflictException e)
			{
				SnTrace.WriteLine(e);
			}
		}

		/// <summary>
		/// A missing job database is ignored, so marking a job that no longer exists does nothing.
		/// </summary>
		public void MarkJobAsCatastrophicFailure(int jobID)
		{
			try
			{
				var group =
					new ArchiveRepositorySetTrxGroup(ArchiveDir, jobID);
				group.MarkJobAsCatastrophicFailure();
			}
			catch (JobDbNotFoundException)
			{
				// must ignore..
			}
		}

		/// <summary>
		/// Task.Run moves the synchronous query to the thread pool. The repo set is created and
		/// disposed on that thread.
		/// </summary>
		public async Task<DvAlysJobObjectToolTipInfo> FetchAlysJobObjectInfo(DvMaskObjectDataRequestSpec spec)
		{
			return await Task.Run(() =>
			{
				using (var repoSet = CreateRepoSet(spec.Identifier.JobID))
				{
					return repoSet.Jobs.FetchAlysJobObjectInfo(spec);
				}
			});
		}

		public ScanOpticsConfig GetScanOpticsConfig(int vesselID)
		{
			return StoreSet.Images().GetScanOpticsConfig(vesselID);
		}

		/// <summary>
		/// Returns null when no vessel or no job is found. The vessel repo set is disposed before
		/// GetJob opens its own.
		/// </summary>
		public IScanVesselJobPair GetScanVesselJobPair(SearchJob sj, UserPermissionLevel pl)
		{
			ScanVessel v;
			using (var repoSet = CreateRepoSet())
			{
				// The permission level decides whether diagnostic vessel metrics are loaded.
				var s = repoSet.Vessels.GetScanVesselForAlysJob(sj.VesselID, pl.GetsDiagnosticScanVesselMetrics, sj.JobID);
				if (s == null)
				{
					return null;
				}
				v = new ScanVessel(s);
			}
			var j = GetJob(sj.JobID, v);
			if (j == null)
			{
				return null;
			}
			return new ScanVesselJobPair(v, j);
		}

		public SearchJob GetSearchJob(int jobID)
		{
			using (var repoSet = CreateRepoSet(jobID))
			{
				return repoSet.Jobs.GetSearchJob(jobID);
			}
		}

		public JobState GetJobState(int jobID)
		{
			using (var repoSet = CreateRepoSet(jobID))
			{
				return repoSet.Jobs.GetJob(jobID);
			}
		}

		public JobDetailsState GetJobDetailsState(int jobID)
		{
			using (var repoSet = CreateRepoSet(jobID))
			{
				return repoSet.Jobs.GetJobDetails(jobID);
			}
		}

		/// <summary>
		/// Both vessel and details are read in one repo set on a pool thread. A null last-scan time
		/// is passed as DateTime.MinValue.
		/// </summary>
		public Task<ScanVesselJobDetailPair> GetJobDetailsWithScan(SearchJob sj)
		{
			return Task.Run(() =>
			{
				using (var repoSet = CreateRepoSet(sj.JobID))
				{
					return new ScanVesselJobDetailPair
					{
						ScanVessel = repoSet.Vessels.GetScanVessel(sj.VesselID, sj.VesselLastScannedAt ?? DateTime.MinValue, false),
						JobDetails = repoSet.Jobs.GetJobDetails(sj.JobID)
					};
				}
			});
		}

		/// <summary>
		/// Returns null when the job database does not exist, and other exceptions propagate.
		/// </summary>
		public JobWideSpecState GetJobWideSpecState(int jobID)
		{
			try
			{
				using (var repoSet = CreateRepoSet(jobID))
				{
					return repoSet
						.Jobs
						.GetJobWideSpec(jobID);
				}
			}
			catch (JobDbNotFoundException)
			{
				return null;
			}
		}

		/// <summary>
		/// The caller supplies the function that builds the spec from the factories, the stored
		/// state and the session's inject-rejection flag. Returns null when the task or the job
		/// database is missing.
		/// </summary>
		public JobTaskSpec GetTaskByTaskID(
			int jobID, int jobTaskID, 
			Func<IScanVesselImageFactory, IJobImageFactory, ImageAnalysisJobTaskSpecState, bool, JobTaskSpec> createTaskSpecFunc)
		{
			try
			{
				using (var repoSet = CreateRepoSet(jobID))
				{
					var state = repoSet.Jobs.GetImageAnalysisTaskByTaskID(jobID, jobTaskID);

					if (state == null)
					{
						return null;
					}

					var result = createTaskSpecFunc(StoreSet.ScanVesselImageFactory, StoreSet.JobImageFactory, state, 
						StoreSet.SessionType.AnalysisRejectsInjectedImages);
					// Commit runs after the spec is built, within the same repo set, before the
					// result is returned.
					repoSet.Commit();
					return result;
				}
			}
			catch (JobDbNotFoundException)
			{
				return null;
			}
		}

		public void UpdateJobProcDefObjectNames(int jobID, ProcDef pd)
		{
			using (var repoSet = CreateRepoSet(jobID))
			{
				var state = pd.ToProcDefState();
				repoSet.Jobs.UpdateProcDefObjectNames(jobID, state);
				repoSet.Commit();
			}
		}

		public Dictionary<SwellSitePair, List<TObject>> GetPassFilterObjects<TObject>(ImageStackIdentifier id, AlysChannelType act)
			where TObject : IAlysObject
		{
			ObjectTransport<TObject> trans;
			var idState = new ImageStackIdentifierState(id);
			using (var repoSet = CreateRepoSet(id.JobID))
			{
				// The objects are read inside the repo set, and the dictionary is built only after
				// it closes.
				trans = repoSet.Jobs.GetJobTypeRepoByJobID(id.JobID).GetObjects<TObject>(idState, false, act);
			}

			return CommonMembers.ToDictionary<TObject>(trans);
		}

		public Dictionary<SwellSitePair, TMetrics> GetMetrics<TMetrics>(int jobID, ScanDateTime sdt, AlysChannelType act)
			where TMetrics : IChannelMetrics
		{
			IEnumerable<MetricSetState> metStates;
			using (var repoSet = CreateRepoSet(jobID))
			{
				// The scan time is converted to DateTime for the repository query.
				metStates = repoSet.Jobs.GetJobTypeRepoByJobID(jobID).GetMetrics(jobID, sdt.ToDateTime(), act);
			}
			return MetricSetState<TMetrics>.ToDictionary(metStates);
		}


		public SwJobTaskSpec GetSwTaskByTaskID(int jobID, int jobTaskID)
		{
			try
			{
				using (var repoSet = CreateRepoSet(jobID))
				{
					// The direct cast throws InvalidCastException if the scratch-wound repository
					// is not a SwJobRepository. Only JobDbNotFoundException is caught here.
					var state = ((SwJobRepository) repoSet.Jobs.GetJobTypeRepository(JobTypeCode.ScratchWound.ToJobType())).GetSwTaskByTaskID(jobID, jobTaskID);

					// This mirrors GetTaskByTaskID with a fixed factory, committing after the spec
					// is built.
					var result = SwJobTaskSpec.CreateSwJobTaskSpec(StoreSet.ScanVesselImageFactory, StoreSet.JobImageFactory, state, 
						StoreSet.SessionType.AnalysisRejectsInjectedImages);
					repoSet.Commit();
					return result;
				}
			}
			catch (JobDbNotFoundException)
			{
				return null;
			}
		}

		public Dictionary<SwellSitePair, ISsaMetrics> GetSsaColor1MetricsWithMeanIntensities(int jobID, 
			ScanDateTime sdt, SwellList swells)
		{
			IEnumerable<MetricSetState<ISsaMetrics>> metStates;
			using (var repoSet = CreateRepoSet(jobID))
			{
				// This cast to SsaJobRepository throws when it fails, since the method catches
				// nothing.
				metStates = ((SsaJobRepository)repoSet.Jobs.GetJobTypeRepository(JobTypeCode.Ssa.ToJobType())).GetSsaColorMetricsWithMeanIntensities(jobID, sdt.ToDateTime(), swells);
			}
			return MetricSetState<ISsaMetrics>.ToDictionary(metStates);
		}

		public Dictionary<SwellSitePair, List<ISsaObject>> GetSsaColor1ActivityFieldObjects(ImageStackIdentifier id, bool includeObjectIntensities)
		{
			ObjectTransport<ISsaObject> trans;
			using (var repoSet = CreateRepoSet(id.JobID))
			{
				// The object intensities are included only when the caller asks for them.
				trans =
					((SsaJobRepository)repoSet.Jobs.GetJobTypeRepository(JobTypeCode.Ssa.ToJobType()))
						.GetColorObjects(new ImageStackIdentifierState(id), false, includeObjectIntensities);
			}

			return CommonMembers.ToDictionary<ISsaObject>(trans);
		}

		public async Task<SsaObject> FetchCompleteSsaObjectData(DvSsaCompleteObjectDataRequestSpec spec)
		{
			return await Task.Run(() =>
			{
				using (var repoSet = CreateRepoSet(spec.Identifier.JobID))
				{
					// Runs on a pool thread. The repo set lives and is disposed inside the lambda.
					return ((SsaJobRepository) repoSet.Jobs.GetJobTypeRepository(JobTypeCode.Ssa.ToJobType()))
						.GetCompleteObjectData(spec.Identifier, spec.ObjectId);
				}
			});
		}

		public List<ImageSiteSubPopObjects> GetSubPopCompleteData(
			int jobID, ScanDateTime sdt, List<Swell> swells, JobType jt)
		{
			using (var repoSet = CreateRepoSet(jobID))
			{
				// The as cast returns null when this job type's repository is not a sub-population
				// repository, where the other readers use direct casts that throw.
				var repo = repoSet.Jobs.GetJobTypeRepository(jt) as BaseSubPopJobRepository;
				if (repo == null)
				{
					return null;
				}
				return repo.GetSubPopObjectsComplete(jobID, sdt, swells, false);
			}
		}

		public async Task<List<ImageSiteSubPopObjects>> GetSubPopCompleteDataAsync(
			int jobID, ScanDateTime sdt, List<Swell> swells, JobType jt)
		{
			// Same lookup as GetSubPopCompleteData, moved to the thread pool.
			return await Task.Run(() =>
			{
				using (var repoSet = CreateRepoSet(jobID))
				{
					var repo = repoSet.Jobs.GetJobTypeRepository(jt) as BaseSubPopJobRepository;
					if (repo == null)
					{
						return null;
					}
					return repo.GetSubPopObjectsComplete(jobID, sdt, swells, false);
				}
			});
		}
		
		public SubPopGatingParentTaskInfo GetSubPopGatingParentTaskInfo(
			int jobID, ScanDateTime sdt, ImageSite imageSite)
		{
			using (var repoSet = CreateRepoSet(jobID))
			{
				// The direct cast to SubPopGatingJobRepository throws if the gating repository is
				// some other type.
				return ((SubPopGatingJobRepository)repoSet.Jobs.GetJobTypeRepository(JobTypeCode.SubPopGating.ToJobType())).
					GetSubPopGatingParentTaskInfo(jobID, sdt, imageSite);
			}
		}

		public List<ImageSiteSubPopObjects> GetSubPopObjectsCompleteForGating(
			int jobId, ScanDateTime sdt, List<Swell> swells)
		{
			using (var repoSet = CreateRepoSet(jobId))
			{
				// Unlike GetSubPopCompleteData, this overload gets no fourth false argument.
				return ((SubPopGatingJobRepository)repoSet.Jobs.GetJobTypeRepository(JobTypeCode.SubPopGating.ToJobType())).
					GetSubPopObjectsComplete(jobId, sdt, swells);
			}
		}

		public int GetPeakMemoryUsage_MB()
		{
			return CommonMembers.GetPeakMemoryUsage_MB();
		}
	}
}
