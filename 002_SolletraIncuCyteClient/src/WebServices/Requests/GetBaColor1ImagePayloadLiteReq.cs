/*
 * Calls Services.GetCountingColor1ImagePayloadLite with one JobTaskIdentifierState inside
 * RetryableDo, and returns the shared GetJobImagePayloadLiteResp the helper produces.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetBaColor1ImagePayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => Services.GetCountingColor1ImagePayloadLite(identifier));
        }
    }
}
