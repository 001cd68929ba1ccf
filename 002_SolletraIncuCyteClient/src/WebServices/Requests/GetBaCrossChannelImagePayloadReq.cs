/*
 * Calls Services.GetCountingCrossChannelImagePayload through RetryableDo. It reuses
 * GetBaColorImagePayloadResp, the type of the Color1 and Color2 full requests.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetBaCrossChannelImagePayloadReq : WebServicesRequest
    {
        public GetBaColorImagePayloadResp Do(JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => Services.GetCountingCrossChannelImagePayload(identifier));
        }
    }
}
