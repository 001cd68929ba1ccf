/*
 * Calls Services.GetSwColor1MaskImagePayloadLite with one JobTaskIdentifierState through
 * RetryableDo and returns the shared GetJobImagePayloadLiteResp.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSwColor1MaskImagePayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState id)
        {
            return RetryableDo(() => Services.GetSwColor1MaskImagePayloadLite(id));
        }
    }
}
