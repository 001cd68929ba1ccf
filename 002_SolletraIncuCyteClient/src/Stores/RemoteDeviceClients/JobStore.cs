/*
 * Carries out the job store's operations on a remote device by sending each one over the network.
 * Simple lookups and changes go through the Standard service via Call, which builds a request for
 * the store set's device descriptor. Richer objects travel as JSON through Post to the device's
 * Web API requests, with a fixed timeout. Replies come back as service or transport states and are
 * turned into domain objects here, often with the store set's image factories. Opening a job
 * chains requests: the scan vessel first, then the job, then its parent when it has one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Client.WebServices.Requests.Analysis;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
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
using Solletra.IncuCyte.Stores;
using Solletra.IncuCyte.WebServices.WebApiRequests;
using Solletra.IncuCyte.WebServices.WebApiRequests.Analysis;
using Solletra.IncuCyte.WebServices.WebApiRequests.Trios;
using IAlysObject = VelveVo.Processing.IAlysObject;
using Ws = Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's analysis jobs: their lists, details, renaming, launch and deletion through the
    /// Standard service, a job as it is opened and what a job processor reads and saves through
    /// the device's Jobs routes, and a finished job's metrics, objects and SSA and sub-population
    /// data for its graphs, exports and gating. The device runs its own queue of pending jobs.
    /// </summary>
    public class JobStore : RemoteDeviceClientStore, IJobStore
    {
        public JobStore(RemoteDeviceClientStoreSet aStoreSet)
            : base(aStoreSet)
        {
        }

        /// <summary>
        /// Only Post passes this timeout; requests made through Call do not use it.
        /// </summary>
        private const int Timeout_s = 120;

        /// <summary>
        /// Each call builds a fresh StandardServiceReq and reads the store set's device descriptor
        /// at that moment, so a changed descriptor is used from the next call on. The lambda picks
        /// the service operation, and the whole typed response is returned, so callers read Value
        /// themselves.
        /// </summary>
        private T Call<T>(Func<Ws.Standard, T> call) where T : Solletra.Messaging.WebServices.IWebServicesResponse
        {
            return new StandardServiceReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do(call);
        }

        /// <summary>
        /// TReq names the Web API request type and T the type the JSON reply is read into. Callers
        /// here treat a null result as "not found".
        /// </summary>
        private T Post<TReq, T>(object parm) where TReq : WebApiRequest, new()
        {
            return MakeWebApiRequest<TReq, T>(parm, WebApiRequestHandler.WebApiFormat.Json, Timeout_s);
        }

        public IScanVesselImageFactory ScanVesselImageFactory
        {
            get { return StoreSet.ScanVesselImageFactory; }
        }

        public IJobImageFactory JobImageFactory
        {
            get { return StoreSet.JobImageFactory; }
        }

        #region Lists, details and changes

        public IEnumerable<SearchJob> AllSearchJobs()
        {
            // WsConvert maps the service array to domain search jobs. A null reply becomes an
            // empty array, so callers can enumerate without checking for null.
            return WsConvert.To<SearchJob[]>(Call(s => s.AllSearchJobs()).Value) ?? new SearchJob[0];
        }

        public IEnumerable<SearchJob> AllSearchJobsForVesselID(int vesselID)
        {
            return WsConvert.To<SearchJob[]>(Call(s => s.AllSearchJobsForVesselID(vesselID)).Value) ?? new SearchJob[0];
        }

        public IEnumerable<DateTime> AllJobScanDateTimes(int alysJobId)
        {
            // No conversion is needed for the dates, but a null reply still becomes an empty
            // array.
            return Call(s => s.AllJobScanDateTimes(alysJobId)).Value ?? new DateTime[0];
        }

        public bool IsSomeCompleteForNow(int jobID)
        {
            return Call(s => s.IsJobSomeCompleteForNow(jobID)).Value;
        }

        public void Rename(int jobID, string name)
        {
            Call(s => s.RenameJob(jobID, name));
        }

        public void UpdateNotes(int jobID, string notes)
        {
            Call(s => s.UpdateJobNotes(jobID, notes));
        }

        public bool IsDeleted(int jobID)
        {
            return Call(s => s.IsJobDeleted(jobID)).Value;
        }

        public void Delete(int jobID, User deletingUser)
        {
            // Only the deleting user's ID goes to the device. A null user fails with a
            // NullReferenceException when the lambda runs.
            Call(s => s.DeleteAlysJob(jobID, deletingUser.ID));
        }

        public int AddNewJob(NewJob j)
        {
            // The domain NewJob is mapped to the service's NewJob type. The int comes straight
            // from the response's Value.
            return Call(s => s.AddNewJob(WsConvert.To<Ws.NewJob>(j))).Value;
        }

        public IEnumerable<StatusAlysJob> GetAlysJobStatuses()
        {
            return WsConvert.To<StatusAlysJob[]>(Call(s => s.GetAlysJobStatuses()).Value) ?? new StatusAlysJob[0];
        }

        public SearchJob GetSearchJob(int jobID)
        {
            return WsConvert.To<SearchJob>(Call(s => s.GetSearchJobByID(jobID)).Value);
        }

        /// <summary>
        /// Null means no job with this ID; the parent job is read only for jobs that have one.
        /// </summary>
        public Job GetJob(int jobID, ScanVessel v)
        {
            // The Web API reply is the job's state, or null when there is no such job.
            var j = Post<GetJobReq, JobState>(new JobIDReqParams(jobID));
            if (j == null)
            {
                return null;
            }
            // A second request is made only when HasParentJob is set; otherwise ToJob gets a null
            // parent. The store itself is handed to ToJob along with the vessel.
            var pj = j.HasParentJob ? Post<GetJobReq, JobState>(new JobIDReqParams(j.ParentJobID)) : null;
            return j.ToJob(this, v, pj);
        }

        public JobDetails GetJobDetails(int jobID)
        {
            // The null-conditional returns null for a missing job instead of converting.
            return Post<GetJobDetailsReq, JobDetailsState>(new JobIDReqParams(jobID))?.ToJobDetails(ScanVesselImageFactory);
        }

        public Task<ScanVesselJobDetailPair> GetJobDetailsWithScan(SearchJob sj)
        {
            // The search job itself is the request body. The blocking request runs on a
            // thread-pool thread, and the task completes with its reply.
            return Task.Run(() => Post<GetJobDetailsWithScanReq, ScanVesselJobDetailPair>(sj));
        }

        /// <summary>
        /// Null when the vessel has no scan for this job; the job is then not read.
        /// </summary>
        public IScanVesselJobPair GetScanVesselJobPair(SearchJob sj, UserPermissionLevel pl)
        {
            // The permission level decides whether diagnostic scan vessel metrics are asked for.
            // The vessel is read first because GetJob needs the ScanVessel to build the job. A
            // missing scan costs one request and gives null; a found scan with a missing job costs
            // two requests and still gives null.
            var s = WsConvert.To<ScanVesselState>(Call(ws => ws.GetScanVesselForAlysJob(sj.VesselID, pl.GetsDiagnosticScanVesselMetrics, sj.JobID)).Value);
            if (s == null)
            {
                return null;
            }
            var v = new ScanVessel(s);
            var j = GetJob(sj.JobID, v);
            return j == null ? null : new ScanVesselJobPair(v, j);
        }

        public void UpdateJobProcDefObjectNames(int jobID, ProcDef pd)
        {
            // The definition is sent as its state, and the bool reply is not read.
            Post<UpdateJobProcDefObjectNamesReq, bool>(new UpdateJobProcDefObjectNamesRequestParams(jobID, pd.ToProcDefState()));
        }

        public Task<DvAlysJobObjectToolTipInfo> FetchAlysJobObjectInfo(DvMaskObjectDataRequestSpec spec)
        {
            return Task.Run(() => Post<FetchAlysJobObjectInfoDataReq, DvAlysJobObjectToolTipInfo>(spec));
        }

        public Task<SsaObject> FetchCompleteSsaObjectData(DvSsaCompleteObjectDataRequestSpec spec)
        {
            return Task.Run(() => Post<FetchCompleteSsaObjectDataReq, SsaObject>(spec));
        }

        #endregion

        #region Job processing

        /// <summary>
        /// The device's own job processing keeps the queue of pending jobs.
        /// </summary>
        public IEnumerable<ProcessPendingAlysJob> GetProcessPendingAlysJobs() { throw StoreSet.NotBuilt("JobStore.GetProcessPendingAlysJobs"); }

        public IEnumerable<ProcessPendingAlysJobTask> GetProcessPendingAlysJobTasks(int alysJobID) { throw StoreSet.NotBuilt("JobStore.GetProcessPendingAlysJobTasks"); }

        public SessionType GetSessionType()
        {
            // Always the device session type; no request is made.
            return SessionTypeCode.Device.ToSessionType();
        }

        public AlysJobTaskType GetTaskType(int jobID, int taskID)
        {
            // The device's task type code is converted to the domain task type.
            return Call(s => s.GetAlysJobTaskType(jobID, taskID)).Value.ToAlysJobTaskType();
        }

        /// <summary>
        /// The histogram task processor reads and writes the job's histogram files as local files
        /// (it runs on the device, in the device's folders), so it gets the local device's paths.
        /// </summary>
        IHistogramAggregatorServices IJobProcessorServices.GetHistogramAggregatorServices()
        {
            return new HistogramAggregatorServices(StoreSet.FactoryFactory, IcResUriMaker.CreateForLocalDevice());
        }

        public HistogramTaskSpec GetHistogramTask(int jobID, int taskID)
        {
            // The service reply is mapped to a HistogramTaskSpecState before the spec factory
            // builds the spec from it.
            return HistogramTaskSpec.CreateHistogramTaskSpec(WsConvert.To<HistogramTaskSpecState>(Call(s => s.GetHistogramTask(jobID, taskID)).Value));
        }

        public void SaveHistogramTaskResult(HistogramTask val)
        {
            // The whole task is wrapped in a result state; the bool reply is discarded.
            Post<SaveHistogramTaskResultReq, bool>(new HistogramTaskResultState(val));
        }

        public void MarkJobAsCatastrophicFailure(int jobID)
        {
            Call(s => s.MarkJobAsCatastrophicFailure(jobID));
        }

        /// <summary>
        /// Null when the job's database is gone.
        /// </summary>
        public JobWideSpec GetJobWideSpec(int jobID)
        {
            return Post<GetJobWideSpecReq, JobWideSpecState>(new JobIDReqParams(jobID))?.ToJobWideSpec(ScanVesselImageFactory);
        }

        public void SaveTaskResult(int jobID, JobTask task)
        {
            // The task's identifier supplies the scan time, well and site sent with the result, so
            // task.Result and task.Identifier are dereferenced and must not be null.
            var parms = new SaveTaskResultReqParams(jobID, task.Result.ToTaskResultState(), task.Identifier.ScanDateTime.ToDateTime(),
                new SwellState(task.Identifier.Swell), new SwellSiteState(task.Identifier.SwellSite));
            Post<SaveTaskResultReq, bool>(parms);
        }

        public void SaveTaskResultDurationAndUpdateProcessingModel(int jobID, int jobTaskID, float seconds, int attemptCount)
        {
            // The duration in seconds and the attempt count for one task go in a single request;
            // the reply is not read.
            Post<SaveTaskResultDurationAndUpdateProcessingModelReq, bool>(new SaveTaskResultDurationAndUpdateProcessingModelReqParams(jobID, jobTaskID, seconds, attemptCount));
        }

        public ScanOpticsConfig GetScanOpticsConfig(int vesselID)
        {
            // Answered by the image store of the same store set, not by a job request.
            return StoreSet.Images().GetScanOpticsConfig(vesselID);
        }

        /// <summary>
        /// Null when the job is not waiting for processing or the task is not one of its
        /// incomplete tasks.
        /// </summary>
        public JobTaskSpec GetTaskByTaskID(int jobID, int jobTaskID,
            Func<IScanVesselImageFactory, IJobImageFactory, ImageAnalysisJobTaskSpecState, bool, JobTaskSpec> createTaskSpecFunc)
        {
            var state = Post<GetTaskByTaskIDReq, ImageAnalysisJobTaskSpecState>(new GetTaskByTaskIDReqParams(jobID, jobTaskID));
            if (state == null)
            {
                return null;
            }
            // The caller's factory builds the spec from both image factories, the state, and the
            // device session's AnalysisRejectsInjectedImages flag.
            return createTaskSpecFunc(ScanVesselImageFactory, JobImageFactory, state, GetSessionType().AnalysisRejectsInjectedImages);
        }

        public SwJobTaskSpec GetSwTaskByTaskID(int jobID, int jobTaskID)
        {
            var state = WsConvert.To<SwJobTaskSpecState>(Call(s => s.GetSwImageAnalysisJobTaskByTaskID(jobID, jobTaskID)).Value);
            // Same as GetTaskByTaskID, but read through the Standard service and built by the
            // fixed SwJobTaskSpec factory; a null state gives null.
            return state == null ? null : SwJobTaskSpec.CreateSwJobTaskSpec(ScanVesselImageFactory, JobImageFactory, state, GetSessionType().AnalysisRejectsInjectedImages);
        }

        public IProcessingModel GetProcessingModel(int jobID, AlysJobTaskType taskType)
        {
            // The task type travels as its code.
            return Post<GetProcessingModelReq, ProcessingModel>(new GetProcessingModelReqParams(jobID, taskType.Code));
        }

        public int GetPeakMemoryUsage_MB()
        {
            // A new CommonStoreSetMembers wrapper over the same store set is made on each call.
            return new CommonStoreSetMembers(StoreSet).GetPeakMemoryUsage_MB();
        }

        #endregion

        #region Results of a finished job

        /// <summary>
        /// The passing objects of one channel in one image of a finished job, keyed by its well and site.
        /// </summary>
        public Dictionary<SwellSitePair, List<TObject>> GetPassFilterObjects<TObject>(ImageStackIdentifier id, AlysChannelType act) where TObject : IAlysObject
        {
            // The image stack identifier is sent as its state and the channel as its code.
            var trans = Post<GetObjectsReq, ObjectTransport>(new GetObjectsReqParams(new ImageStackIdentifierState(id), act.Code));
            return new CommonStoreSetMembers(StoreSet).ToDictionary((ObjectTransport<TObject>)trans);
        }

        /// <summary>
        /// A finished job's metrics of one channel at one scan, per well and site, as its graphs read them.
        /// </summary>
        public Dictionary<SwellSitePair, TMetrics> GetMetrics<TMetrics>(int jobID, ScanDateTime sdt, AlysChannelType act) where TMetrics : IChannelMetrics
        {
            var states = Post<GetMetricsReq, List<MetricSetState>>(new GetMetricsReqParams(jobID, sdt.ToDateTime(), act.Code));
            // A null reply is replaced by an empty list, so ToDictionary always gets a list.
            return MetricSetState<TMetrics>.ToDictionary(states ?? new List<MetricSetState>());
        }

        public Dictionary<SwellSitePair, ISsaMetrics> GetSsaColor1MetricsWithMeanIntensities(int jobID, ScanDateTime sdt, SwellList swells)
        {
            var states = Post<GetSsaColor1MetricsWithMeanIntensitiesReq, List<MetricSetState<ISsaMetrics>>>(
                new GetSsaColor1MetricWithMeanIntensitiesReqParams(jobID, sdt.ToDateTime(), swells));
            // The same null handling as GetMetrics, with the SSA metrics type fixed.
            return MetricSetState<ISsaMetrics>.ToDictionary(states ?? new List<MetricSetState<ISsaMetrics>>());
        }

        public Dictionary<SwellSitePair, List<ISsaObject>> GetSsaColor1ActivityFieldObjects(ImageStackIdentifier id, bool includeObjectIntensities)
        {
            // includeObjectIntensities is forwarded to the device, and the reply is already typed
            // for SSA objects.
            var trans = Post<GetSsaColor1ObjectsReq, ObjectTransport<ISsaObject>>(new GetSsaColor1ObjectsReqParams(new ImageStackIdentifierState(id), includeObjectIntensities));
            return new CommonStoreSetMembers(StoreSet).ToDictionary(trans);
        }

        /// <summary>
        /// Null for a job type without sub-populations.
        /// </summary>
        public List<ImageSiteSubPopObjects> GetSubPopCompleteData(int jobID, ScanDateTime sdt, List<Swell> swells, JobType jt)
        {
            // The job type is sent as its TypeCode, and the reply is returned as the device gives
            // it.
            return Post<GetSubPopCompleteObjectDataReq, List<ImageSiteSubPopObjects>>(new GetSubPopObjectsCompleteReqParams(jobID, sdt, swells, jt.TypeCode));
        }

        public Task<List<ImageSiteSubPopObjects>> GetSubPopCompleteDataAsync(int jobID, ScanDateTime sdt, List<Swell> swells, JobType jt) { throw StoreSet.NotBuilt("JobStore.GetSubPopCompleteDataAsync"); }

        public SubPopGatingParentTaskInfo GetSubPopGatingParentTaskInfo(int jobID, ScanDateTime sdt, ImageSite imageSite)
        {
            // The job ID, scan time and image site together pick the gated task whose parent
            // information is read.
            return Post<GetSubPopGatingParentTaskInfoReq, SubPopGatingParentTaskInfo>(new JobID_ScanDateTime_ImageSite_ReqParams(jobID, sdt, imageSite));
        }

        public List<ImageSiteSubPopObjects> GetSubPopObjectsCompleteForGating(int jobId, ScanDateTime sdt, List<Swell> swells)
        {
            return Post<GetSubPopObjectsCompleteForGatingReq, List<ImageSiteSubPopObjects>>(new GetSubPopObjectsCompleteForGatingReqParams(jobId, sdt, swells));
        }

        #endregion
    }
}
