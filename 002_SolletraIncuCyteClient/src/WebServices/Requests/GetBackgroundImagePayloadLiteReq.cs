/*
 * Passes an ImageStackIdentifierState and a ScanVesselColorImageTypeCode to
 * Services.GetBackgroundImagePayloadLite inside RetryableDo. It keys on an image stack, not a job
 * task.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetBackgroundImagePayloadLiteReq : WebServicesRequest
    { 
        public GetBackgroundImagePayloadLiteResp Do(ImageStackIdentifierState identifier,
            ScanVesselColorImageTypeCode code)
        {
            return RetryableDo(() => Services.GetBackgroundImagePayloadLite(identifier,code));
        }
    }
}
