/*
 * Web API endpoints under api/device/status. One returns the device status update for a client's
 * thumbprint; the other returns the current on-demand and repeating schedules. The status action
 * runs in two phases: it fetches the update, and then, only if that succeeded and the on-demand
 * schedule's group is orphaned, it deletes the orphaned on-demand scan in a second Device() block
 * with its own Commit.
 */
using System;
using System.Web.Http;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Services;

#pragma warning disable 1591

namespace Solletra.IncuCyte.Web.Controllers.Api.Device
{
    #region Endpoint - api/device/status

    [RoutePrefix("api/device/status")]
    public class StatusController : SnApiController
    {
        [Route("")]
        [HttpPost]
        public IHttpActionResult GetDeviceStatusUpdate(StatusThumbprint thumbprint)
        {
            // This flag is set only when the status fetch throws, so the cleanup phase is skipped
            // whenever resp.Data was not obtained.
            bool remargSchedules = false;
            var resp = new WebResponse<DeviceStatusUpdateState>();
            try
            {
                using (var deviceServer=Device())
                    resp.Data = deviceServer.DeviceStatuses.DeviceStatusUpdate(thumbprint);
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
                remargSchedules= true;
            }

            // Cleanup errors are only traced and not added to the response, so a failed deletion
            // never turns a successful status reply into an error.
            try
            {
                if (!remargSchedules
                    && resp.Data?.OnDemandSchedule != null
                    && resp.Data.OnDemandSchedule.ScheduleGroup.IsOrphaned)
                {
                    using (var deviceServer = Device())
                    {
                        deviceServer.Schedules.DeleteOrphanedOnDemandScan();
                        deviceServer.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }

            return Ok(resp);
        }

        [Route("checkschedules")]
        [HttpPost]
        public IHttpActionResult CheckForNewSchedules(StatusThumbprint thumbprint)
        {
            var resp = new WebResponse<DeviceStatusUpdateState>();
            try
            {
                using (var deviceServer = Device())
                    resp.Data = new DeviceStatusUpdateState {
                        OnDemandSchedule = deviceServer.Schedules.GetOnDemandSchedule(),
                        RepeatingSchedule = deviceServer.Schedules.GetRepeatingSchedule()
                    };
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
