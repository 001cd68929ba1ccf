/*
 * Serves job image payloads over POST in a full and a lite form, both taking the same request
 * parameters. Each action opens a device server with the identifier's job ID, converts the
 * request's image type code into the mask type the server expects, and returns the payload inside
 * a WebResponse that also carries any exception.
 */
using System;
using System.Web.Http;
using System.Web.Http.Description;
using Solletra.Drawing;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Server;
using Solletra.IncuCyte.WebServices.WebApiRequests;

namespace Solletra.IncuCyte.Web.Controllers.Api.Images
{
    [ApiExplorerSettings(IgnoreApi = true)]
    [RoutePrefix("api/Payloads")]
    public class JobImagesController : SnApiController
    {       
        
        [Route("GetImagePayload")]
        [HttpPost]
        public IHttpActionResult GetImagePayload(GetImagePayloadReqParams parm)
        {
            var result = new WebResponse<JobImagePayload>();
            try
            {
                // Reading parm.Identifier.JobID throws if parm or Identifier is null; that
                // exception is caught below and returned in the response.
                using (var server = Device(parm.Identifier.JobID))
                {
                    // The converted image type is cast by value to AlysJobMaskType, so both enums
                    // must keep matching numbers.
                    result.Data = server.Images.GetImagePayload(parm.Identifier, (Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes.AlysJobMaskType)parm.ImageTypeCode.ToJobImageType());
                }
            }
            catch (Exception e)
            {
                result.Exception(e);
            }

            return Ok(result);
        }

        [Route("GetImagePayloadLite")]
        [HttpPost]
        public IHttpActionResult GetImagePayloadLite(GetImagePayloadReqParams parm)
        {
            var result = new WebResponse<JobImagePayloadLite>();
            try
            {
                using (var server = Device(parm.Identifier.JobID))
                {
                    // The lite call takes the same arguments and differs only in server method and
                    // payload type.
                    result.Data = server.Images.GetImagePayloadLite(parm.Identifier, (Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes.AlysJobMaskType)parm.ImageTypeCode.ToJobImageType());
                }
            }
            catch (Exception e)
            {
                result.Exception(e);
            }

            return Ok(result);
        }

    }
}
