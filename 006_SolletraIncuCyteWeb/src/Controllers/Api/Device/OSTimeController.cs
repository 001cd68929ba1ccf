/*
 * Web API endpoints under api/device/time that pass time zone and clock changes to the device's OS
 * member. Each action opens a Device() server, applies the request, calls Commit and returns Ok
 * with a WebResponse. Exceptions are stored in the response instead of changing the HTTP status.
 */
using System;
using Solletra.IncuCyte.Models.Services;
using System.Web.Http;
using Solletra.IncuCyte.Models.Devices.DateTimeManagement;

#pragma warning disable 1591

namespace Solletra.IncuCyte.Web.Controllers.Api.Device
{
    [RoutePrefix("api/device/time")]
    public class OsTimeController : SnApiController
    {
   
        [Route("settimezone")]
        [HttpPost]
        public IHttpActionResult SetDynamicTimeZone(TimeZoneChangeRequest request)
        {
            var resp = new WebResponse();
            try
            {
                using (var deviceServer = Device())
                {
                    // The request object is passed through unchanged, and Commit is reached only
                    // if SetDynamicTimeZone returns without throwing.
                    deviceServer.OS.SetDynamicTimeZone(request);
                    deviceServer.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return Ok(resp);
        }

        [Route("settime")]
        [HttpPost]
        public IHttpActionResult SetTime(DateTimeChangeRequest request)
        {
            var resp = new WebResponse();

            try
            {
                using (var deviceServer = Device())
                {
                    deviceServer.OS.SetTime(request);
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
}

#pragma warning restore 1591
