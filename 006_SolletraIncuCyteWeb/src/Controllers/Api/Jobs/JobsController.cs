using System;
using System.Web.Http;
using System.Web.Http.Description;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Tasks;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Repositories.Locals.Jobs.SpontaneousSynapticActivity;
using Solletra.IncuCyte.Repositories.Locals.TransactionGroups;
using Solletra.IncuCyte.WebServices.WebApiRequests;
using Solletra.IncuCyte.WebServices.WebApiRequests.Analysis;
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
                return true;
            });
        }

        [Route(Routes.SaveTaskResultDurationAndUpdateProcessingModel)]
        [HttpPost]
        public IHttpActionResult SaveTaskResultDurationAndUpdateProcessingModel(SaveTaskResultDurationAndUpdateProcessingModelReqParams p)
        {
            return Answer(() =>
            {
                new DeviceRepositorySetTrxGroup(p.JobID).SaveTaskResultDurationAndUpdateProcessingModel(p.JobTaskID, p.Seconds, p.AttemptCount);
                return true;
            });
        }

        [Route(Routes.GetProcessingModel)]
        [HttpPost]
        public IHttpActionResult GetProcessingModel(GetProcessingModelReqParams p)
        {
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
                return true;
            });
        }

        [Route(Routes.UpdateJobProcDefObjectNames)]
        [HttpPost]
        public IHttpActionResult UpdateJobProcDefObjectNames(UpdateJobProcDefObjectNamesRequestParams p)
        {
            return Answer(() =>
            {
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
                    return dev.Jobs.GetJobTypeRepoByJobID(p.JobID).GetMetrics(p.JobID, p.Time, p.AlysChannelTypeCode.ToAlysChannelType());
                }
            });
        }

        [Route("GetAlysJobObjectInfo")]
        [HttpPost]
        public IHttpActionResult GetAlysJobObjectInfo(DvMaskObjectDataRequestSpec spec)
        {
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
                    return ((SsaJobRepository)dev.Jobs.GetJobTypeRepository(JobTypeCode.Ssa.ToJobType())).GetCompleteObjectData(spec.Identifier, spec.ObjectId);
                }
            });
        }

        /// <summary>
        /// The device's failure reaches the caller in the response, as on every other route.
        /// </summary>
        private IHttpActionResult Answer<T>(Func<T> read)
        {
            var response = new WebResponse<T>();
            try
            {
                response.Data = read();
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }
            return Ok(response);
        }
    }
}
