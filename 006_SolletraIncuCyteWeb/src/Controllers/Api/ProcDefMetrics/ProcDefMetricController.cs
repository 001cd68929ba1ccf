using Solletra.IncuCyte.Models.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.WebServices.WebApiRequests.Pairs;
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
                    response.Data = device.ProcDefMetrics.GetProcDefsThisCanApplyMetricsTo(val.ProcDefID, val.UserID).ToList();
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
