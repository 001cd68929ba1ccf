/*
 * Exposes read-only scan endpoints under api/scans. Each action opens a device session through
 * Device() in a using block, reads from its Scans service and wraps the result in a WebResponse;
 * exceptions are recorded on that response, which is still returned with HTTP 200.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Server;

namespace Solletra.IncuCyte.Web.Controllers.Api.Scans
{
    [RoutePrefix("api/scans")]
    public class ScansController : SnApiController
    {
        [Route]
        public IHttpActionResult Get()
        {
            WebResponse<List<CompletedScan>> response = new WebResponse<List<CompletedScan>>();

            try
            {
                using (var server = Device())
                {
                    // ToList reads the whole sequence while the session is still open, before the
                    // using block disposes it.
                    var scanState = server.Scans.GetAllScans().ToList();
                    response.Data = scanState;
                }
            }
            catch (Exception e)
            {
                response.Exception(e);
            }

            return Ok(response);
        }

        [Route("latest")]
        public IHttpActionResult GetLatestScan()
        {
            WebResponse<ScanState> response = new WebResponse<ScanState>();

            try
            {
                using (var server = Device())
                {
                    var dateTime = server.Scans.GetLastScanDateTime();

                    // With no recorded scan time the action answers 404 instead of a WebResponse,
                    // and the using block still disposes the session on this early return.
                    if (!dateTime.HasValue)
                    {
                        return NotFound();
                    }

                    var scanState = server.Scans.GetScan(dateTime.Value);

                    response.Data = scanState;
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
