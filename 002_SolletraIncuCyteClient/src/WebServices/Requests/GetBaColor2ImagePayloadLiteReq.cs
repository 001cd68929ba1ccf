/*
 * Calls Services.GetCountingColor2ImagePayloadLite with one JobTaskIdentifierState inside
 * RetryableDo, and returns the shared GetJobImagePayloadLiteResp the helper produces.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetBaColor2ImagePayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => Services.GetCountingColor2ImagePayloadLite(identifier));
        }
    }
}
