/*
 * Web API routes that job processors and the desktop use to read a job and its analysis results
 * and to save task outcomes. Every route runs its work through Answer, which wraps the return
 * value or the exception in a WebResponse and always answers 200 OK. Each lambda opens a device
 * connection by job ID, makes one repository call, commits if it wrote anything, and disposes the
 * connection before Answer serialises the result. Routes that may run after a job is deleted catch
 * JobDbNotFoundException: reads then answer null and saves answer true, so a processor finishing a
 * removed job sees no error.
 */
using System;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Tasks;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Server;
using Solletra.IncuCyte.Repositories.Locals.Jobs.SpontaneousSynapticActivity;
using Solletra.IncuCyte.Repositories.Locals.Jobs.SubPopulation;
using Solletra.IncuCyte.Repositories.Locals.TransactionGroups;
using Solletra.IncuCyte.WebServices.WebApiRequests;
using Solletra.IncuCyte.WebServices.WebApiRequests.Analysis;
using Solletra.IncuCyte.WebServices.WebApiRequests.Trios;
using Routes = Solletra.IncuCyte.IncuCyteConstants.Analysis.WebRequests.RouteSuffixes;

namespace Solletra.IncuCyte.Web.Controllers.Api.Jobs
{
    /// <summary>
    /// The analysis jobs' routes that the Standard service has no method for: a job as the
    /// desktop opens it, and what a job processor reads and saves while it works through a job.
    /// Each read and write goes to the job's own database.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    [RoutePrefix("api/" + IncuCyteConstants.Analysis.WebRequests.RoutePrefix)]
    public class JobsController : SnApiController
    {
        [Route(Routes.GetJob)]
        [HttpPost]
        public IHttpActionResult GetJob(JobIDReqParams p)
        {
            // The using block disposes the connection as the lambda returns, so GetJob must hand
            // back a fully built value.
            return Answer(() => { using (var dev = Device(p.JobID)) return dev.Jobs.GetJob(p.JobID); });
        }

        [Route(Routes.GetJobDetails)]
        [HttpPost]
        public IHttpActionResult GetJobDetails(JobIDReqParams p)
        {
            return Answer(() => { using (var dev = Device(p.JobID)) return dev.Jobs.GetJobDetails(p.JobID); });
        }

        [Route(Routes.GetJobDetailsWithScan)]
        [HttpPost]
        public IHttpActionResult GetJobDetailsWithScan(SearchJob sj)
        {
            return Answer(() =>
            {
                using (var dev = Device(sj.JobID))
                {
                    // A null VesselLastScannedAt becomes DateTime.MinValue. Both parts of the pair
                    // are read over one connection.
                    return new ScanVesselJobDetailPair
                    {
                        ScanVessel = dev.Vessels.GetScanVessel(sj.VesselID, sj.VesselLastScannedAt ?? DateTime.MinValue, false),
                        JobDetails = dev.Jobs.GetJobDetails(sj.JobID)
                    };
                }
            });
        }

        [Route(Routes.GetJobWideSpec)]
        [HttpPost]
        public IHttpActionResult GetJobWideSpec(JobIDReqParams p)
        {
            return Answer(() =>
            {
                try
                {
                    // Only a missing job database gives null here. Every other failure still
                    // reaches Answer as an exception.
                    using (var dev = Device(p.JobID)) return dev.Jobs.GetJobWideSpec(p.JobID);
                }
                catch (JobDbNotFoundException)
                {
                    return null;
                }
            });
        }

        /// <summary>
        /// The task handed out is committed, so the job's state moves on as its processor takes it.
        /// </summary>
        [Route(Routes.GetTaskByTaskID)]
        [HttpPost]
        public IHttpActionResult GetTaskByTaskID(GetTaskByTaskIDReqParams p)
        {
            return Answer(() =>
            {
                try
                {
                    using (var dev = Device(p.JobID))
                    {
                        var state = dev.Jobs.GetImageAnalysisTaskByTaskID(p.JobID, p.JobTaskID);
                        // Commit comes before the return because this read also changes the task's
                        // state, and the connection is disposed as the block exits.
                        dev.Commit();
                        return state;
                    }
                }
                catch (JobDbNotFoundException)
                {
                    return null;
                }
            });
        }

        /// <summary>
        /// A job deleted while its task ran has no database left: the result is dropped.
        /// </summary>
        [Route(Routes.SaveTaskResult)]
        [HttpPost]
        public IHttpActionResult SaveTaskResult(SaveTaskResultReqParams p)
        {
            return Answer(() =>
            {
                try
                {
                    using (var dev = Device(p.JobID))
                    {
                        dev.Jobs.SaveTaskResult(p.JobID, p.TaskState, p.ScanDateTime, p.Swell, p.SwellSite);
                        dev.Commit();
                    }
                }
                catch (JobDbNotFoundException)
                {
                }
                // true is returned even when the job database is gone, so the processor treats the
                // dropped result as saved.
                return true;
            });
        }

        [Route(Routes.SaveTaskResultDurationAndUpdateProcessingModel)]
        [HttpPost]
        public IHttpActionResult SaveTaskResultDurationAndUpdateProcessingModel(SaveTaskResultDurationAndUpdateProcessingModelReqParams p)
        {
            return Answer(() =>
            {
                // No connection or commit appears here: the work goes whole to
                // DeviceRepositorySetTrxGroup for the job. JobDbNotFoundException is not caught,
                // so a deleted job comes back as the response's exception.
                new DeviceRepositorySetTrxGroup(p.JobID).SaveTaskResultDurationAndUpdateProcessingModel(p.JobTaskID, p.Seconds, p.AttemptCount);
                return true;
            });
        }

        [Route(Routes.GetProcessingModel)]
        [HttpPost]
        public IHttpActionResult GetProcessingModel(GetProcessingModelReqParams p)
        {
            // Read only, so nothing is committed.
            return Answer(() => { using (var dev = Device(p.JobID)) return dev.Jobs.GetProcessingModel(p.JobID, p.TaskType); });
        }

        [Route(Routes.SaveHistogramTaskResult)]
        [HttpPost]
        public IHttpActionResult SaveHistogramTaskResult(HistogramTaskResultState result)
        {
            return Answer(() =>
            {
                try
                {
                    using (var dev = Device(result.JobID))
                    {
                        dev.Jobs.SaveHistogramTaskResult(result);
                        dev.Commit();
                    }
                }
                catch (JobDbNotFoundException)
                {
                }
                // Same rule as SaveTaskResult: a deleted job's histogram result is dropped and
                // reported as true.
                return true;
            });
        }

        [Route(Routes.UpdateJobProcDefObjectNames)]
        [HttpPost]
        public IHttpActionResult UpdateJobProcDefObjectNames(UpdateJobProcDefObjectNamesRequestParams p)
        {
            return Answer(() =>
            {
                // No JobDbNotFoundException catch here, so renaming objects of a deleted job
                // reports the failure.
                using (var dev = Device(p.JobID))
                {
                    dev.Jobs.UpdateProcDefObjectNames(p.JobID, p.ProcDef);
                    dev.Commit();
                }
                return true;
            });
        }

        /// <summary>
        /// A job's metrics of one analysis channel at one scan time, per well and site, from its
        /// job type's repository.
        /// </summary>
        [Route(Routes.GetMetrics)]
        [HttpPost]
        public IHttpActionResult GetMetrics(GetMetricsReqParams p)
        {
            return Answer(() =>
            {
                using (var dev = Device(p.JobID))
                {
                    // The repository is looked up by job ID, so the caller need not send the job
                    // type. The channel code is converted before the call.
                    return dev.Jobs.GetJobTypeRepoByJobID(p.JobID).GetMetrics(p.JobID, p.Time, p.AlysChannelTypeCode.ToAlysChannelType());
                }
            });
        }

        /// <summary>
        /// The objects of one analysis channel in one image of a job, as its job type's repository
        /// reads them (without the background objects).
        /// </summary>
        [Route(Routes.GetObjects)]
        [HttpPost]
        public IHttpActionResult GetObjects(GetObjectsReqParams p)
        {
            return Answer(() =>
            {
                using (var dev = Device(p.Identifier.JobID))
                {
                    return dev.Jobs.GetJobTypeRepoByJobID(p.Identifier.JobID).GetObjects(p.Identifier, false, p.AlysChannelTypeCode.ToAlysChannelType());
                }
            });
        }

        [Route(Routes.Ssa.GetColor1MetricsWithMeanIntensities)]
        [HttpPost]
        public IHttpActionResult GetSsaColor1MetricsWithMeanIntensities(GetSsaColor1MetricWithMeanIntensitiesReqParams p)
        {
            return Answer(() =>
            {
                using (var dev = Device(p.JobID))
                {
                    // ToList runs the query while the connection is still open. A lazy sequence
                    // would only be enumerated after disposal, during serialisation.
                    return Ssa(dev).GetSsaColorMetricsWithMeanIntensities(p.JobID, p.Time, p.Swells).ToList();
                }
            });
        }

        [Route(Routes.Ssa.GetColor1Objects)]
        [HttpPost]
        public IHttpActionResult GetSsaColor1Objects(GetSsaColor1ObjectsReqParams p)
        {
            return Answer(() =>
            {
                using (var dev = Device(p.Identifier.JobID))
                {
                    return Ssa(dev).GetColorObjects(p.Identifier, false, p.IncludeObjectIntensities);
                }
            });
        }

        /// <summary>
        /// Null for a job type without sub-populations, as the job's own store answers.
        /// </summary>
        [Route(Routes.SubPop.GetCompleteObjectData)]
        [HttpPost]
        public IHttpActionResult GetSubPopCompleteObjectData(GetSubPopObjectsCompleteReqParams p)
        {
            return Answer(() =>
            {
                using (var dev = Device(p.JobID))
                {
                    // Here the repository comes from the job type in the request, not from the job
                    // ID. The as-cast yields null for a repository that is not a
                    // BaseSubPopJobRepository, and repo?. turns that into a null answer.
                    var repo = dev.Jobs.GetJobTypeRepository(p.JobType.ToJobType()) as BaseSubPopJobRepository;
                    return repo?.GetSubPopObjectsComplete(p.JobID, p.ScanDateTime, p.Swells, false);
                }
            });
        }

        [Route(Routes.SubPopGating.GetSubPopGatingParentTaskInfo)]
        [HttpPost]
        public IHttpActionResult GetSubPopGatingParentTaskInfo(JobID_ScanDateTime_ImageSite_ReqParams p)
        {
            return Answer(() =>
            {
                using (var dev = Device(p.JobID))
                {
                    return Gating(dev).GetSubPopGatingParentTaskInfo(p.JobID, p.ScanDateTime, p.ImageSite);
                }
            });
        }

        [Route(Routes.SubPopGating.GetSubPopObjectsCompleteForGating)]
        [HttpPost]
        public IHttpActionResult GetSubPopObjectsCompleteForGating(GetSubPopObjectsCompleteForGatingReqParams p)
        {
            return Answer(() =>
            {
                using (var dev = Device(p.JobID))
                {
                    // The gating repository is picked by its fixed job type, not by the job's own
                    // type.
                    return Gating(dev).GetSubPopObjectsComplete(p.JobID, p.ScanDateTime, p.Swells);
                }
            });
        }

        [Route("GetAlysJobObjectInfo")]
        [HttpPost]
        public IHttpActionResult GetAlysJobObjectInfo(DvMaskObjectDataRequestSpec spec)
        {
            // Its route is a literal string rather than a Routes constant, so it does not follow
            // changes to those constants.
            return Answer(() => { using (var dev = Device(spec.Identifier.JobID)) return dev.Jobs.FetchAlysJobObjectInfo(spec); });
        }

        [Route(Routes.Ssa.GetCompleteObjectData)]
        [HttpPost]
        public IHttpActionResult GetSsaCompleteObjectData(DvSsaCompleteObjectDataRequestSpec spec)
        {
            return Answer(() =>
            {
                using (var dev = Device(spec.Identifier.JobID))
                {
                    // The same cast as the Ssa helper, written out inline.
                    return ((SsaJobRepository)dev.Jobs.GetJobTypeRepository(JobTypeCode.Ssa.ToJobType())).GetCompleteObjectData(spec.Identifier, spec.ObjectId);
                }
            });
        }

        /// <summary>
        /// A hard cast to the repository of the fixed SSA job type, whatever the requested job's
        /// own type. If the returned repository is of another class, an InvalidCastException is
        /// thrown, and Answer returns it in the response.
        /// </summary>
        private static SsaJobRepository Ssa(IncuCyteDeviceServer dev)
        {
            return (SsaJobRepository)dev.Jobs.GetJobTypeRepository(JobTypeCode.Ssa.ToJobType());
        }

        private static SubPopGatingJobRepository Gating(IncuCyteDeviceServer dev)
        {
            return (SubPopGatingJobRepository)dev.Jobs.GetJobTypeRepository(JobTypeCode.SubPopGating.ToJobType());
        }

        /// <summary>
        /// The device's failure reaches the caller in the response, as on every other route.
        /// </summary>
        private IHttpActionResult Answer<T>(Func<T> read)
        {
            var response = new WebResponse<T>();
            try
            {
                // read runs inside the try, so a failure while opening the connection is captured
                // too.
                response.Data = read();
            }
            catch (Exception ex)
            {
                // On failure, Data keeps T's default value.
                response.Exception(ex);
            }
            return Ok(response);
        }
    }
}
