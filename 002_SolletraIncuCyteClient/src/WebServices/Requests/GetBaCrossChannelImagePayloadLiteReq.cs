/*
 * Calls Services.GetCountingCrossChannelImagePayloadLite with one JobTaskIdentifierState inside
 * RetryableDo, and returns the shared GetJobImagePayloadLiteResp type.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetBaCrossChannelImagePayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => Services.GetCountingCrossChannelImagePayloadLite(identifier));
        }
    }
}
