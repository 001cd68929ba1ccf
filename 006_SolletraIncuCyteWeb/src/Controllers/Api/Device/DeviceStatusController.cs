/*
 * Serves a POST endpoint that reads the current IcModelState from the device status store and
 * returns it wrapped in a WebResponse.
 */
using System;
using System.Net;
using System.Web.Http;
using Solletra.Log;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Models.Services;

namespace Solletra.IncuCyte.Web.Controllers.Api.Device
{
    [RoutePrefix("api/DeviceStatuses")]
    public class DeviceStatusController : SnApiController
    {
        #region actions

        [Route("GetIcModel"), HttpPost]
        public IHttpActionResult GetIcModel()
        {
            var response = new WebResponse<IcModelState>();
            try
            {
                // A failure never changes the HTTP status: the exception is recorded on the
                // response and the client still gets 200 OK, so callers must check the body.
                using (var db = Device())
                {
                    var data = db.DeviceStatuses.GetIcModel();
                    response.Data = data;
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
