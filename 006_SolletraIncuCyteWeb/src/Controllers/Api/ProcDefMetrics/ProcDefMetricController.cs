/*
 * Serves process-definition metrics over POST routes kept out of the API explorer: listing the
 * definitions a definition's metrics can be applied to, listing one definition's metrics, saving
 * one metric and deleting one. Each action opens a device for the request only. The two writing
 * actions call Commit after the repository change and inside the using block, so a save or delete
 * that throws skips the commit on that device. Errors are recorded on the WebResponse and the
 * action still answers Ok.
 */
using Solletra.IncuCyte.Models.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.WebServices.WebApiRequests.Pairs;
using Solletra.IncuCyte.WebServices.WebApiRequests.SinglePrimitive;
using Routes = Solletra.IncuCyte.IncuCyteConstants.Analysis.WebRequests.RouteSuffixes;
using System.Web.Http;
using System.Web.Http.Description;

namespace Solletra.IncuCyte.Web.Controllers.Api.ProcDefMetrics
{
    /// <summary>
    /// The proc def metric controller.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi=true)]
    [RoutePrefix("api/ProcDefMetric")]
    public class ProcDefMetricController : SnApiController
    {
        #region Controller methods

        /// <summary>
        /// Gets the proc defs this can apply metrics to.
        /// </summary>
        /// <returns>Ok status and the response.</returns>
        [Route("GetProcDefsThisCanApplyMetricsTo")]
        [HttpPost]
        public IHttpActionResult GetProcDefsThisCanApplyMetricsTo(ProcDefIdUserIdReqParams val)
        {
            var response = new WebResponse<List<SearchProcDef>>();

            try
            {
                using (var device = Device())
                {
                    // ToList turns the result into a list while the device is still open, before
                    // the using block disposes it.
                    response.Data = device.ProcDefMetrics.GetProcDefsThisCanApplyMetricsTo(val.ProcDefID, val.UserID).ToList();
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }

            return Ok(response);
        }

        /// <summary>
        /// The definition's metrics, its base metrics included where no other entry stands for them.
        /// </summary>
        [Route(Routes.GetAllProcDefMetrics)]
        [HttpPost]
        public IHttpActionResult GetAllProcDefMetrics(Int32ValueReqParams procDefID)
        {
            var response = new WebResponse<List<ProcDefMetricState>>();
            try
            {
                using (var device = Device())
                {
                    // The result is assigned without ToList because the response's Data is already
                    // typed as a list.
                    response.Data = device.ProcDefMetrics.GetAll(procDefID.Value);
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }
            return Ok(response);
        }

        /// <summary>
        /// Saves one metric of the definition named in the address, answering the metric's ID.
        /// </summary>
        [Route(Routes.SaveProcDefMetric)]
        [HttpPost]
        public IHttpActionResult SaveProcDefMetric([FromUri] int procDefID, ProcDefMetricState metric)
        {
            var response = new WebResponse<int>();
            try
            {
                using (var device = Device())
                {
                    // procDefID is bound from the URI because Web API reads at most one parameter
                    // from the body, and here the body carries the metric.
                    response.Data = device.ProcDefMetrics.SaveProcDefMetric(procDefID, metric);
                    // Data already holds the returned ID before Commit runs, so if Commit throws,
                    // the response carries both that ID and the recorded error.
                    device.Commit();
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }
            return Ok(response);
        }

        /// <summary>
        /// Deletes the metric with the given ID and commits it; Data becomes true only after both
        /// the delete and the commit have returned without throwing.
        /// </summary>
        [Route(Routes.DeleteProcDefMetric)]
        [HttpPost]
        public IHttpActionResult DeleteProcDefMetric(Int32ValueReqParams procDefMetricID)
        {
            var response = new WebResponse<bool>();
            try
            {
                using (var device = Device())
                {
                    device.ProcDefMetrics.DeleteProcDefMetric(procDefMetricID.Value);
                    device.Commit();
                    response.Data = true;
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }
            return Ok(response);
        }

        #endregion
    }
}
