/*
 * Gives the web client the filter-cube and lamp-house state and the acquisition types the current
 * optics support. It also has actions that signal an optics change, accept the installed cube and
 * reset the schedule, or look up a focus offset for a cube colour. Each action opens its own
 * device context in a using block, calls one service on it and wraps the outcome in a WebResponse.
 * Failures are caught and reported inside the response, so every action answers 200 OK; only the
 * reset commits changes.
 */
using System;
using System.Web.Http;
using Solletra.Log;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.WebServices.WebApiRequests;

namespace Solletra.IncuCyte.Web.Controllers.Api.Device
{
    [RoutePrefix("api/filtermodule")]
    public class FilterModuleController : SnApiController
    {
        #region actions

        [Route("checkfiltermodule"), HttpGet]
        public IHttpActionResult CheckFilterModule()
        {
            var response = new WebResponse<ExpectedAndDetectedCubeState>();
            try
            {
                using (var db = this.Device())
                {
                    var data = new ExpectedAndDetectedCubeState();
                    data.ExpectedCubeState = db.Schedules.ExpectedCube;
                    // When no cube has been detected, the expected cube is reported in its place,
                    // so the two states compare equal and the client sees no cube mismatch.
                    data.DetectedCubeState = db.Schedules.DetectedCube ?? data.ExpectedCubeState;
                    // Any current activity except the lamp-house mismatch error counts as matched,
                    // including idle or other error states.
                    data.LamphouseMatched = db.DeviceStatuses.CurrentDeviceActivity !=
                                             DeviceActivityTypeCode.LampHouseMismatchError;
                    response.Data = data;
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }
            return Ok(response);

        }


        [Route("getfiltermodulecompatibleacquisitions"), HttpGet]
        public IHttpActionResult GetValidAcquisitionTypes()
        {
            var response = new WebResponse<AcquisitionTypeSupportData[]>();
            try
            {
                using (var db = this.Device())
                {
                    var data = db.Schedules.GetValidAcquisitionTypes();
                    response.Data = data;
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }
            return Ok(response);

        }

        [Route("signalopticscheck"), HttpPost]
        public IHttpActionResult SignalOpticsCheck()
        {
            var response = new WebResponse<bool>();
            try
            {
                using (var db = this.Device())
                {
                    // This only signals the optics change through the repository set; nothing is
                    // committed, and Data stays true only if the call returns without throwing.
                    db.DbContext.RepositorySet.OS.Senior.OpticsReconfigured();
                    response.Data = true;
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
                // Data is forced to false so a failure is visible even to a client that ignores
                // the exception details.
                response.Data = false;
            }
            return Ok(response);
        }

        [Route("resetdevice/{userID}"), HttpPost]
        public IHttpActionResult ResetDevice(int userID)
        {
            var response = new WebResponse<bool>();
            try
            {
                using (var db = this.Device())
                {
                    // The accepted cube and schedule reset are persisted only by the Commit that
                    // follows; an exception in either step leaves Data false.
                    db.Schedules.AcceptCubeAndResetSchedule(userID);
                    db.Commit();
                    response.Data = true;
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
                response.Data = false;
            }
            return Ok(response);
        }

        [Route("colorfocusoffset"), HttpPost]
        public IHttpActionResult GetValidAcquisitionTypes(GetColorOffsetParms parms)
        {
            var response = new WebResponse<float>();
            try
            {
                using (var db = this.Device())
                {
                    // The offset is looked up from the objective, cube and cube-colour IDs posted
                    // in the body; a missing body leaves parms null, and the resulting exception
                    // is reported through the response.
                    var data = db.Vessels.GetFocusOffset(parms.ObjectiveID, parms.CubeID, parms.CubeColorID);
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
