/*
 * Calls Services.GetScratchWoundPhaseMaskImagePayload for one job task identifier through
 * RetryableDo and returns GetSwPhaseMaskImagePayloadResp unchanged.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSwPhaseMaskImagePayloadReq : WebServicesRequest
    {
        public GetSwPhaseMaskImagePayloadResp Do(JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => Services.GetScratchWoundPhaseMaskImagePayload(identifier));
        }
    }
}
