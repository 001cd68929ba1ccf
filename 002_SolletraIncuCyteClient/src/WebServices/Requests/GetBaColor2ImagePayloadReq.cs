/*
 * Calls Services.GetCountingColor2ImagePayload through RetryableDo. It returns the same
 * GetBaColorImagePayloadResp type as the Color1 and cross-channel requests.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetBaColor2ImagePayloadReq : WebServicesRequest
    {
        public GetBaColorImagePayloadResp Do(JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => Services.GetCountingColor2ImagePayload(identifier));
        }
    }
}
