/*
 * Calls Services.GetCountingColor1ImagePayload through RetryableDo. Its GetBaColorImagePayloadResp
 * type is also returned by the Color2 and cross-channel requests.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetBaColor1ImagePayloadReq : WebServicesRequest
    {
        public GetBaColorImagePayloadResp Do(JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => Services.GetCountingColor1ImagePayload(identifier));
        }
    }
}
