/*
 * Front-panel endpoints that send single commands to the device server (stop the current activity,
 * warm up the controller, disengage the gantry lock pin, silence the RAID alarm) and that report
 * or reset filter-module state. Unlike the device controllers, it derives from ApiController and
 * creates its own IncuCyteDeviceServer for each call. The command actions answer 200 with an empty
 * WebResponse on success and 500 with the exception on failure. The filter-module actions return
 * bare values and turn errors into null or false.
 */
using Solletra.Log;
using Solletra.IncuCyte.Server;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Models.Services;
using System.Web.Http;
using System;

namespace Solletra.IncuCyte.Web.Controllers.Api.FrontPanel
{
    [RoutePrefix("api/FrontPanel/SystemTools")]
    public class SystemToolsController : System.Web.Http.ApiController
    {
        [Route("StopCurrentActivity"),
         HttpPut]
        public IHttpActionResult StopCurrentActivity()
        {
            var response = new WebResponse();
            try
            {
                // Each command opens and disposes its own server instance, and none of these
                // command actions calls Commit.
                using (var db = new IncuCyteDeviceServer())
                {
                    db.SystemTools.StopControllerActivity();
                }
            }
            catch (Exception ex)
            {
                return this.InternalServerError(ex);
            }
            return Ok(response);
        }

        [Route("WarmupController"),
         HttpPost]
        public IHttpActionResult WarmupController()
        {
            var response = new WebResponse();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.SystemTools.WarmupController();
                }
            }
            catch (Exception ex)
            {
                return this.InternalServerError(ex);
            }
            return Ok(response);
        }

        [Route("DisengageGantryLockPin"),
         HttpPut]
        public IHttpActionResult DisengageGantryLockPin()
        {
            var response = new WebResponse();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.SystemTools.DisengageGantryLockPin();
                }
            }
            catch (Exception ex)
            {
                return this.InternalServerError(ex);
            }
            return Ok(response);
        }


        [Route("SilenceRaidAlarm"),
         HttpPut]
        public IHttpActionResult SilenceRaidAlarm()
        {
            var response = new WebResponse();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    db.SystemTools.SilenceRaidAlarm();
                }
            }
            catch (Exception ex)
            {
                return this.InternalServerError(ex);
            }
            return Ok(response);
        }
        #region FilterModule
        /// <summary>
        /// A flattened view of the filter-module check for the front panel, carrying cube names
        /// rather than cube states.
        /// </summary>
        public class DetectFilterModuleDto
        {
            public string ExpectedCube { get; set; }
            public string DetectedCube { get; set; }
            public bool LampHouseMismatch { get; set; }
        }

        [Route("getdetectedfiltermodule"), HttpGet]
        public DetectFilterModuleDto GetDetectedFilterModule()
        {
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    var expectedCube = db.Schedules.ExpectedCube;
                    // Falls back to the expected cube when nothing is detected; if both are null,
                    // reading Name throws and the catch returns null.
                    var detectedCube = db.Schedules.DetectedCube ?? expectedCube;
                    // True only in the lamp-house mismatch error state, which is the opposite
                    // sense of LamphouseMatched in the filter-module API.
                    var lampHouseMismatch = db.DeviceStatuses.CurrentDeviceActivity == IncuCyte.Models.Devices.DeviceActivityTypeCode.LampHouseMismatchError;
                    var d = new DetectFilterModuleDto()
                    {
                        DetectedCube = detectedCube.Name,
                        ExpectedCube = expectedCube.Name,
                        LampHouseMismatch = lampHouseMismatch
                    };
                    return d;
                }
            }
            catch
            {
                // Any failure, including the null-cube case above, reaches the caller only as a
                // null result and is not logged.
                return null;
            }
        }

        [Route("signalopticscheck"), HttpGet]
        public bool SignalOpticsCheck()
        {
            var response = new WebResponse<bool>();
            try
            {
                using (var db = new IncuCyteDeviceServer())
                {
                    // Returns true once the optics change is signalled; errors are swallowed and
                    // show up only as false.
                    db.DbContext.RepositorySet.OS.Senior.OpticsReconfigured();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        [Route("resetdevice"), HttpGet]
        public bool ResetDevice()
        {
            var webResult = true;
            try
            {
                // Unlike the filter-module API's reset, this action takes no user from the route
                // and always passes the same fixed user ID.
                var userID = 2;
                using (var db = new IncuCyteDeviceServer())
                {
                    db.Schedules.AcceptCubeAndResetSchedule(userID);
                    // Commit persists the accepted cube and schedule reset; a failure in either
                    // step is logged through WriteLog and reported as false.
                    db.Commit();
                }
            }
            catch (Exception ex)
            {
                ex.WriteLog();
                webResult = false;
            }
            return webResult;
        }
        #endregion
    }
}
