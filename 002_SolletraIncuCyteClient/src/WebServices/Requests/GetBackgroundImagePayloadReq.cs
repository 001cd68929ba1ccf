/*
 * Calls Services.GetBackgroundImagePayload with an image stack identifier and a color image type
 * code through RetryableDo. Its arguments match the Lite background request.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests {
    public class GetBackgroundImagePayloadReq : WebServicesRequest {
        public GetBackgroundImagePayloadResp Do(ImageStackIdentifierState identifier,
            ScanVesselColorImageTypeCode code) {
            return RetryableDo(() => Services.GetBackgroundImagePayload(identifier, code));
        }
    }
}
