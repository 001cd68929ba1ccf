/*
 * A single POST endpoint at api/device/reshut that shuts down or restarts the device according to
 * the request's Mode and passes the whole request to the OS call. The choice is made inside a
 * Device() block that is followed by Commit. Any exception is returned in the WebResponse body
 * with a 200 OK.
 */
using System;
using System.Web.Http;
using Solletra.IncuCyte.Models.Devices.PowerDowns;

using Solletra.IncuCyte.Models.Services;
#pragma warning disable 1591

namespace Solletra.IncuCyte.Web.Controllers.Api.Device
{
    #region Device RE-Shut

    [RoutePrefix("api/device/reshut")]
    public class ReShutController : SnApiController
    {
        [Route("")]
        [HttpPost]
        public IHttpActionResult ReShut(PowerDownRequest powerDownRequest)
        {
            var resp = new WebResponse();

            try
            {
                using (var deviceServer = Device())
                {
                    // Only PowerDownModeCode.ShutDown shuts down; every other mode, including ones
                    // added later, restarts the device.
                    if (powerDownRequest.Mode == PowerDownModeCode.ShutDown)
                        deviceServer.OS.Shutdown(powerDownRequest);
                    else
                        deviceServer.OS.Restart(powerDownRequest);
                    // Commit is skipped if Shutdown or Restart throws.
                    deviceServer.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return Ok(resp);
        }
    }

    #endregion
}
