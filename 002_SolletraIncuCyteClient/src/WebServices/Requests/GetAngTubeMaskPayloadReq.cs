/*
 * Calls Services.GetAngioTubeMaskImagePayload for the given job task identifier through
 * RetryableDo. The result is GetAngTubeMaskImagePayloadResp, not the shared Lite response type.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetAngTubeMaskPayloadReq : WebServicesRequest
    {
        public GetAngTubeMaskImagePayloadResp Do(JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => Services.GetAngioTubeMaskImagePayload(identifier));
        }
    }
}
