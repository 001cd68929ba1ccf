using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetScanVesselImagePayloadReq : WebServicesRequest
    {
        public GetScanVesselImagePayloadResp Do(ScanVesselImageStackIdentifierState identifer,
            ScanVesselImageTypeCode imageType, ImageSizePixelsState chipSize)
        {
            // The chip size travels with the identifier and image type, so the service is asked
            // for the image at the size the caller names.
            return RetryableDo(() => Services.GetScanVesselImagePayload(identifer,imageType,chipSize));
        }
    }
}
