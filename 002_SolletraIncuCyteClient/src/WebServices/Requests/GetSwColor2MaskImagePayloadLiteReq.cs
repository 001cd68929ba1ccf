/*
 * Calls Services.GetSwColor2MaskImagePayloadLite with one JobTaskIdentifierState through
 * RetryableDo and returns the shared GetJobImagePayloadLiteResp.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSwColor2MaskImagePayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState id)
        {
            return RetryableDo(() => Services.GetSwColor2MaskImagePayloadLite(id));
        }
    }
}
