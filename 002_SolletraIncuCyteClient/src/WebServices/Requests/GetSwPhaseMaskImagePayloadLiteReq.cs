/*
 * Calls Services.GetScratchWoundPhaseMaskImagePayloadLite for one JobTaskIdentifierState through
 * RetryableDo and returns the shared GetJobImagePayloadLiteResp.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSwPhaseMaskImagePayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => Services.GetScratchWoundPhaseMaskImagePayloadLite(identifier));
        }
    }
}
