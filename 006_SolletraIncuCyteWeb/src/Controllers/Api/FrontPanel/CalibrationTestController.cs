/*
 * Exposes one POST endpoint that tells the device server to run every calibration test and then
 * commits. Any exception becomes an HTTP 500.
 */
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Server;
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using WebResponse = Solletra.IncuCyte.Models.Services.WebResponse;

namespace Solletra.IncuCyte.Web.Controllers.Api.FrontPanel
{
    [RoutePrefix("api/FrontPanel/CalibrationTests")]
    public class CalibrationTestController : ApiController
    {
        /// <summary>
        /// The request body is a bare JSON boolean, passed unchanged to RunAllCalTest.
        /// </summary>
        [Route("RunAll")]
        [HttpPost]
        public IHttpActionResult RunAllTests([FromBody]bool confirm)
        {
            var response = new WebResponse();

            try
            {
                using (var deviceServer = new IncuCyteDeviceServer())
                {
                    deviceServer.Diagnostics.RunAllCalTest(confirm);
                    // Commit runs only if RunAllCalTest returned normally; a throw skips it and
                    // goes to the catch.
                    deviceServer.Commit();
                }
            }
            catch (Exception ex)
            {
                // Returns 500 carrying the caught exception.
                return InternalServerError(ex);
            }
            // The body is a freshly created WebResponse that nothing in this method fills in.
            return Ok(response);
        }
    }
}
