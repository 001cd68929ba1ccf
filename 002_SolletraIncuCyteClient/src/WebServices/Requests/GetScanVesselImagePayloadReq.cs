/*
 * Sends three fully qualified domain-model values, a scan vessel image stack identifier, a
 * ScanVesselImageTypeCode and an ImageSizePixelsState chip size, to
 * StateServices.GetScanVesselImagePayload inside RetryableDo. It returns
 * ScanVesselImagePayloadStateResp.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetScanVesselImagePayloadReq : WebServicesRequest
    {
        /// <summary>
        /// Parameter spelling identifer is kept as declared, because callers using named arguments
        /// depend on it.
        /// </summary>
        public ScanVesselImagePayloadStateResp Do(Solletra.IncuCyte.Models.Domain.Images.ScanVesselImageStackIdentifierState identifer,
            Solletra.IncuCyte.Models.Domain.Images.ScanVesselImageTypeCode imageType, Solletra.IncuCyte.Models.Domain.Images.ImageSizePixelsState chipSize)
        {
            return RetryableDo(() => StateServices.GetScanVesselImagePayload(identifer,imageType,chipSize));
        }
    }
}
