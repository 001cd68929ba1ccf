/*
 * Web API routes that read and write four security settings held in the device's AppSettings.
 * Every getter goes through Read, which opens a device connection for one lookup and wraps either
 * the value or the exception in a WebResponse. SaveSettings writes all four values over one
 * connection and commits once. Failures never change the HTTP status: each route answers 200 OK
 * and carries any error in the response body.
 */
using System;
using System.Web.Http;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Server;
using Solletra.IncuCyte.WebServices.WebApiRequests.SecuritySettings;

namespace Solletra.IncuCyte.Web.Controllers.Api.Device
{
    /// <summary>
    /// The device's security settings: inactivity and log-off timers, Windows sign-in.
    /// </summary>
    [RoutePrefix("api/SecuritySettings")]
    public class SecuritySettingsController : SnApiController
    {
        /// <summary>
        /// The getters are POST routes that take no body.
        /// </summary>
        [Route("GetInactivityTimer"), HttpPost]
        public IHttpActionResult GetInactivityTimer() => Read(db => db.AppSettings.InactivityTimer);

        [Route("GetAutoLogOffTimer"), HttpPost]
        public IHttpActionResult GetAutoLogOffTimer() => Read(db => db.AppSettings.AutoLogOffTimer);

        [Route("GetAllowWinAuth"), HttpPost]
        public IHttpActionResult GetAllowWinAuth() => Read(db => db.AppSettings.AllowWinAuth);

        [Route("GetRequireWinAuth"), HttpPost]
        public IHttpActionResult GetRequireWinAuth() => Read(db => db.AppSettings.RequireWinAuth);

        [Route("SaveSettings"), HttpPost]
        public IHttpActionResult SaveSettings([FromBody] SaveSettingsReqParams settings)
        {
            var response = new WebResponse();
            try
            {
                // All four values are overwritten together, so a caller changing one must send the
                // current values of the other three. A null body throws on the first access and
                // comes back as the response's exception.
                using (var db = Device())
                {
                    db.AppSettings.InactivityTimer = settings.InactivityTimer;
                    db.AppSettings.AutoLogOffTimer = settings.AutoLogOffTimer;
                    db.AppSettings.AllowWinAuth = settings.AllowWinAuth;
                    db.AppSettings.RequireWinAuth = settings.RequireWinAuth;
                    // Committed inside the using block, before the connection is disposed.
                    db.Commit();
                }
            }
            catch (Exception e)
            {
                response.Exception(e);
            }
            return Ok(response);
        }

        /// <summary>
        /// read runs while the connection is open, so it must finish all device access before
        /// returning. A lazily evaluated result would only be read after disposal.
        /// </summary>
        private IHttpActionResult Read<T>(Func<IncuCyteDeviceServer, T> read)
        {
            var response = new WebResponse<T>();
            try
            {
                using (var db = Device())
                {
                    response.Data = read(db);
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
