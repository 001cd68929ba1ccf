/*
 * Exposes instrument automation as Web API endpoints under api/Automation: vessel creation, scan
 * start, drawer and automation-mode control, scan count, time and confluence queries, device
 * status and stopping activity. Each action builds a WebResponse, opens a disposable device server
 * or repository set in a using block, forwards the call to its Automation member, and calls Commit
 * after the write operations. Any exception is caught and stored in the response through
 * Exception. Every action returns Ok, so callers detect failure from the response body, not the
 * HTTP status. The two confluence endpoints open two servers in sequence: one finds the vessel's
 * first job ID, and the second is bound to that job.
 */
using System;
using System.Web.Http;
using System.Web.Http.Description;
using Solletra.IncuCyte.Automations;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Server;

using Solletra.IncuCyte.WebServices.WebApiRequests.Automation;

namespace Solletra.IncuCyte.Web.Controllers.Api.Automation
{

    #region Automation methods

    /// <summary>
    /// IgnoreApi = true keeps Web API's ApiExplorer, and so the generated help pages, from listing
    /// these actions. Routing is unaffected: each action is still reachable at api/Automation plus
    /// its Route, for example POST api/Automation/CreateVessel.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    [RoutePrefix("api/Automation")]
    public class AutomationController : SnApiController
    {
        #region Vessel and Plate Manipulation

        /// <summary>
        ///     Creates a Vessel, either as a duplication of an existing Vessel and ProcDef, or as a blank new Vessel if no source
        ///     IDs are provided.
        ///     Returns the VesselID of the newly created Vessel.
        /// </summary>
        [Route("CreateVessel")]
        [HttpPost]
        public IHttpActionResult CreateVessel(CreateVesselReqParams val)
        {
            // The response is created before the try so that the catch can record an exception on
            // it and the same object is returned on both paths.
            var resp = new WebResponse<int>();
            try
            {
                // The repository set is disposed when the block exits, even if CreateVessel or
                // Commit throws. Commit runs only after CreateVessel returns, so a failed creation
                // skips it.
                using (var deviceServer = new IncuCyte.Repositories.Locals.DeviceRepositorySet())
                {
                    resp.Data = deviceServer.Automation.CreateVessel(val.VesselName, val.SourceVesselID,
                        val.SourceProcDefID, val.AutomationUserID);
                    deviceServer.Commit();
                }
            }
            catch (Exception ex)
            {
                // The failure goes into the body only; the action still answers 200 OK with this
                // response.
                resp.Exception(ex);
            }

            return Ok(resp);
        }

        /// <summary>
        ///     Begins a Vessel scan acquisition process. Returns the new scan's index if the call is successful.
        /// </summary>
        [Route("BeginScan")]
        [HttpPost]
        public IHttpActionResult BeginScan(BeginScanReqParams val)
        {
            var resp = new WebResponse<int>();
            try
            {
                using (var deviceServer = new IncuCyte.Repositories.Locals.DeviceRepositorySet())
                {
                    // Data holds the scan index only if the call succeeds; on failure it stays 0 and
                    // the error is in the response.
                    resp.Data = deviceServer.Automation.BeginScan(val.VesselID, val.AutomationUserID);
                    // Commit is reached only if BeginScan returned without throwing.
                    deviceServer.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return Ok(resp);
        }
        #endregion

        #region Device Status
        /// <summary>
        ///     Returns the current Drawer's Status
        /// </summary>
        [Route("GetDrawerState")]
        [HttpGet]
        public IHttpActionResult GetDrawerState()
        {
            var resp = new WebResponse<DrawerStatusTypeCode>();
            try
            {
                // Reads the drawer state through a new IncuCyteDeviceServer rather than the base
                // class's Device(), and calls no Commit because it only reads.
                using (var deviceServer = new IncuCyteDeviceServer())
                    resp.Data = deviceServer.Automation.GetDrawerState();
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return Ok(resp);
        }

        /// <summary>
        ///     Returns whether the Instrument is in Automation Situation Mode
        /// </summary>
        [Route("GetIsAutomationMode")]
        [HttpPost]
        public IHttpActionResult GetIsAutomationMode()
        {
            var resp = new WebResponse<bool>();
            try
            {
                // This is also a read through IncuCyteDeviceServer with no Commit, although the
                // route accepts only POST.
                using (var deviceServer = new IncuCyteDeviceServer())
                    resp.Data = deviceServer.Automation.GetIsAutomationMode();
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return Ok(resp);
        }

        /// <summary>
        ///     Enables Automation Mode
        /// </summary>
        [Route("EnableAutomationMode")]
        [HttpPost]
        public IHttpActionResult EnableAutomationMode([FromBody] int userID)
        {
            var resp = new WebResponse();
            try
            {
                using (var deviceServer = Device())
                {
                    // Passes true together with the caller's user ID; DisableAutomationMode passes
                    // false with a null user, so only enabling supplies a user.
                    deviceServer.Automation.ToggleAutomationMode(true, userID);
                    deviceServer.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return Ok(resp);
        }

        /// <summary>
        ///     Disables Automation Mode
        /// </summary>
        [Route("DisableAutomationMode")]
        [HttpPost]
        public IHttpActionResult DisableAutomationMode()
        {
            var resp = new WebResponse();
            try
            {
                using (var deviceServer = Device())
                {
                    deviceServer.Automation.ToggleAutomationMode(false, null);
                    deviceServer.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return Ok(resp);
        }

        /// <summary>
        ///     Opens the Drawer
        /// </summary>
        [Route("OpenDrawer")]
        [HttpPost]
        public IHttpActionResult OpenDrawer()
        {
            var resp = new WebResponse();
            try
            {
                using (var deviceServer = Device())
                {
                    // As in the other write actions, Commit follows the drawer command and is
                    // skipped if OpenDrawer throws, with the error returned in the response.
                    deviceServer.Automation.OpenDrawer();
                    deviceServer.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return Ok(resp);
        }

        /// <summary>
        ///     Closes the Drawer
        /// </summary>
        [Route("CloseDrawer")]
        [HttpPost]
        public IHttpActionResult CloseDrawer()
        {
            var resp = new WebResponse();
            try
            {
                using (var deviceServer = Device())
                {
                    deviceServer.Automation.CloseDrawer();
                    deviceServer.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return Ok(resp);
        }
        #endregion

        #region Vessel Scan Status

        /// <summary>
        ///     Returns the number of scans of the provided Vessel.
        /// </summary>
        [Route("GetScanCount")]
        [HttpPost]
        public IHttpActionResult GetScanCount([FromBody] int vesselID)
        {
            var resp = new WebResponse<int>();
            try
            {
                // vesselID comes from the body as a bare integer. The count is read from a
                // DeviceRepositorySet without a Commit, since the action only reads.
                using (var deviceServer = new IncuCyte.Repositories.Locals.DeviceRepositorySet())
                    resp.Data = deviceServer.Automation.GetScanCount(vesselID);
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return Ok(resp);
        }

        /// <summary>
        ///     Returns the Time (DateTime) for the Vessel at the time the Vessel scan occurred.
        /// </summary>
        [Route("GetAbsoluteScanTime")]
        [HttpPost]
        public IHttpActionResult GetAbsoluteScanTime(GetScanTimeReqParams val)
        {
            var resp = new WebResponse<DateTime>();
            try
            {
                // ScanTimeIndex selects which of the vessel's scans to time. The same request type
                // feeds GetRelativeScanTime, which returns a TimeSpan instead of a DateTime.
                using (var deviceServer = Device())
                    resp.Data = deviceServer.Automation.GetAbsoluteScanTime(val.VesselID, val.ScanTimeIndex);
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return Ok(resp);
        }

        /// <summary>
        ///     Returns the Time (TimeSpan) for the Vessel at the time the Vessel scan occurred.
        /// </summary>
        [Route("GetRelativeScanTime")]
        [HttpPost]
        public IHttpActionResult GetRelativeScanTime(GetScanTimeReqParams val)
        {
            var resp = new WebResponse<TimeSpan>();
            try
            {
                using (var deviceServer = new IncuCyte.Repositories.Locals.DeviceRepositorySet())
                    resp.Data = deviceServer.Automation.GetRelativeScanTime(val.VesselID, val.ScanTimeIndex);
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }
            return Ok(resp);
        }

        /// <summary>
        ///     Method that gets information about the status of the Scan Confluence Automation
        /// </summary>
        [Route("GetScanConfluenceStatus/{vesselId}/{scanIndex}")]
        [HttpGet]
        public IHttpActionResult GetScanConfluenceStatus(int vesselId, int scanIndex)
        {
            var resp = new WebResponse<AlysJobTaskCompletionStatus>();
            try
            {
                // Both values come from the URL; for example, GET
                // api/Automation/GetScanConfluenceStatus/12/3 gives vesselId 12 and scanIndex 3.
                // The first server only looks up the vessel's first job ID and is disposed before
                // the second opens.
                int jobId = 0;
                using (var deviceServer = Device())
                    jobId = deviceServer.Automation.GetVesselsFirstJobId(vesselId);

                // Device(jobId) opens a server for the looked-up job, and jobId is passed again
                // with the vessel and scan index. If the lookup throws, this step never runs.
                using (var deviceServer = Device(jobId))
                    resp.Data = deviceServer.Automation.GetScanConfluenceStatus(jobId, vesselId, scanIndex);
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return Ok(resp);
        }

        /// <summary>
        ///     Method that returns confluencies of scanned frames for a particular vessel
        /// </summary>
        [Route("GetScanConfluence/{vesselId}/{scanIndex}")]
        [HttpGet]
        public IHttpActionResult GetScanConfluence(int vesselId, int scanIndex)
        {
            var resp = new WebResponse<IcConfluenceData[]>();
            try
            {
                int jobId = 0;
                using (var deviceServer = Device())
                    jobId = deviceServer.Automation.GetVesselsFirstJobId(vesselId);

                using (var deviceServer = Device(jobId))
                {
                    // The status is checked first so that confluence values are fetched only once
                    // the job's tasks have finished.
                    var status = deviceServer.Automation.GetScanConfluenceStatus(jobId, vesselId, scanIndex);

                    // With any incomplete task, for example IncompleteTaskCount 2, Data is an
                    // empty array rather than partial values. Results are fetched and converted to
                    // an array only when the count is 0, so an empty array can also mean the
                    // analysis is still running.
                    resp.Data = status.IncompleteTaskCount > 0
                        ? new IcConfluenceData[0]
                        : deviceServer.Automation.GetScanConfluence(jobId, vesselId, scanIndex).ToArray();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }
            return Ok(resp);
        }

        /// <summary>
        ///     Gets the Device Status when calling GetState
        /// </summary>
        [Route("GetAutomationDeviceStatus")]
        [HttpGet]
        public IHttpActionResult GetAutomationDeviceStatus()
        {
            var resp = new WebResponse<IcDeviceStatus>();
            try
            {
                using (var deviceServer = Device())
                    resp.Data = deviceServer.Automation.GetDeviceStatus();
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return Ok(resp);
        }

        /// <summary>
        /// Stops all currently running Scan or Acquisition activities.
        /// </summary>
        [Route("StopActivity")]
        [HttpPost]
        public IHttpActionResult StopActivity()
        {
            var resp = new WebResponse();
            try
            {
                using (var deviceServer = Device())
                {
                    // Commit runs only after StopActivity returns; if StopActivity throws, the
                    // failure is reported in the response instead.
                    deviceServer.Automation.StopActivity();
                    deviceServer.Commit();
                }
            }
            catch (Exception ex)
            {
                resp.Exception(ex);
            }

            return Ok(resp);
        }
        #endregion
    }

    #endregion
}
