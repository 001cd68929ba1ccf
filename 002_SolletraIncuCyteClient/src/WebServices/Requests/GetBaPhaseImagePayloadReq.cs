/*
 * Calls Services.GetCountingPhaseImagePayload through RetryableDo. It returns its own
 * GetBaPhaseImagePayloadResp, not the color response type.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetBaPhaseImagePayloadReq : WebServicesRequest
    {
        public GetBaPhaseImagePayloadResp Do(JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => Services.GetCountingPhaseImagePayload(identifier));
        }
    }
}
