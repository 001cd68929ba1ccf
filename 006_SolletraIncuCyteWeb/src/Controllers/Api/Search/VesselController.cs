/*
 * Serves vessel search data under api/search/vessel, combining the session's Scans, Vessels, Jobs
 * and Schedules services into single payloads. Each action opens one device session with Device(),
 * does all its reads inside that using block and returns a WebResponse with HTTP 200, with
 * exceptions recorded on the response. The three GET actions differ in whether they add the most
 * recent scan, per-vessel job lists, or both. The two POST actions pass a request body straight to
 * one service call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Server;

namespace Solletra.IncuCyte.Web.Controllers.Api.Search
{
    [RoutePrefix("api/search/vessel")]
    public class VesselController : SnApiController
    {
        [Route("lastscan")]
        public IHttpActionResult GetWithLastScan()
        {
            var response = new WebResponse<VesselSearchState>();

            try
            {
                using (var server = Device())
                {
                    var lastScanDateTime = server.Scans.GetLastScanDateTime();
                    // GetScan is called only when a last scan time exists; otherwise LastScan
                    // stays null, so clients must handle a search result that has no scan.
                    var lastScan = lastScanDateTime.HasValue ? server.Scans.GetScan(lastScanDateTime.Value) : null;
                    // ToList runs the vessel query now, while the session is still open.
                    var vessels = server.Vessels.GetAllSearchVessels().ToList();
                    var state = new VesselSearchState
                                {
                                    LastScan = lastScan,
                                    SearchVessels = vessels
                                };
                    response.Data = state;
                }
            }
            catch (Exception e)
            {
                response.Exception(e);
            }

            return Ok(response);
        }


        [Route("lastscanwithjobs")]
        public IHttpActionResult GetWithJobsAndLastScan()
        {
            var response = new WebResponse<VesselJobSearchState>();

            try
            {
                using (var server = Device())
                {
                    var lastScanDateTime = server.Scans.GetLastScanDateTime();
                    var lastScan = lastScanDateTime.HasValue ? server.Scans.GetScan(lastScanDateTime.Value) : null;
                    var vessels = server.Vessels.GetAllSearchVessels().ToList();

                    // The list is sized to the vessel count because exactly one SearchVesselJob is
                    // added per vessel, in the same order as the vessel list.
                    var svjs = new List<SearchVesselJob>(vessels.Count);
                    vessels.ForEach(sv =>
                                    {
                                        // Jobs are queried once per vessel: with 12 vessels this
                                        // makes 12 AllSearchJobsForVesselID calls on the same
                                        // session, each turned into a list before the next.
                                        var svjList = server.Jobs.AllSearchJobsForVesselID(sv.VesselID).ToList();
                                        svjs.Add(new SearchVesselJob(sv) { Jobs = svjList });
                                    });

                    var state = new VesselJobSearchState
                                {
                                    LastScan = lastScan,
                                    SearchVesselJobs = svjs
                                };

                    response.Data = state;
                }
            }
            catch (Exception e)
            {
                response.Exception(e);
            }

            return Ok(response);
        }

        [Route("withjobs")]
        public IHttpActionResult GetWithJobs()
        {
            var response = new WebResponse<VesselJobSearchState>();

            try
            {
                using (var server = Device())
                {
                    var vessels = server.Vessels.GetAllSearchVessels().ToList();

                    var svjs = new List<SearchVesselJob>(vessels.Count);
                    // Builds the per-vessel job lists the same way as lastscanwithjobs, without
                    // reading any scan.
                    vessels.ForEach(sv =>
                                    {
                                        var svjList = server.Jobs.AllSearchJobsForVesselID(sv.VesselID).ToList();
                                        svjs.Add(new SearchVesselJob(sv) { Jobs = svjList });
                                    });

                    // LastScan is set to null explicitly, so the payload has the same shape as
                    // lastscanwithjobs but never carries a scan.
                    var state = new VesselJobSearchState
                                {
                                    LastScan = null,
                                    SearchVesselJobs = svjs
                                };

                    response.Data = state;
                }
            }
            catch (Exception e)
            {
                response.Exception(e);
            }

            return Ok(response);
        }
        
        /// <summary>
        /// The optics configuration arrives in the POST body and is handed to
        /// GetAllRestorableVessels unchanged; that call does the filtering.
        /// </summary>
        [HttpPost]
        [Route("restore")]
        public IHttpActionResult FindRestorableVessels(OpticsConfigState opticsConfig)
        {
            var response = new WebResponse<List<SearchVessel>>();

            try
            {
                using (var server = Device())
                {
                    var state = server.Vessels.GetAllRestorableVessels(opticsConfig).ToList();
                    response.Data = state;
                }
            }
            catch (Exception e)
            {
                response.Exception(e);
            }

            return Ok(response);
        }

        /// <summary>
        /// [FromBody] binds a bare integer, so the request body is just the repeating schedule id,
        /// for example 7, not a JSON object.
        /// </summary>
        [HttpPost]
        [Route("inschedule")]
        public IHttpActionResult GetCopyFromCurrentScheduleInfo([FromBody]int repeatingScheduleId)
        {
            var response = new WebResponse<CopyFromCurrentScheduleInfo>();

            try
            {
                using (var server = Device())
                {
                    var state = server.Schedules.GetCopyFromCurrentScheduleInfo(repeatingScheduleId);
                    response.Data = state;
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
