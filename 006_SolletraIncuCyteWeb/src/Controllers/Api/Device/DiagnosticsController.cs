/*
 * Exposes a POST endpoint, left out of the API description, that runs all calibration tests
 * through the device context and commits the result.
 */
using System.Web.Http.Description;
using System;
using System.Web.Http;
using Solletra.IncuCyte.Models.Services;
namespace Solletra.IncuCyte.Web.Controllers.Api.Device
{
    [ApiExplorerSettings(IgnoreApi = true)]
    [RoutePrefix("api/Diagnostics")]
    public class DiagnosticsController : SnApiController
    {
        [Route("RunAllCalTests"), HttpPost]
        public IHttpActionResult RunAllTests([FromBody]bool confirm)
        {
            var response = new WebResponse();
            try
            {
                using (var db = this.Device())
                {
                    db.Diagnostics.RunAllCalTest(confirm);
                    // Commit runs only after RunAllCalTest returns; if the tests throw, nothing is
                    // committed and the error goes back inside a 200 OK response.
                    db.Commit();
                }
            }
            catch (Exception e)
            {
                response.Exception(e);
            }
            return Ok(response);
        }
    }
}
