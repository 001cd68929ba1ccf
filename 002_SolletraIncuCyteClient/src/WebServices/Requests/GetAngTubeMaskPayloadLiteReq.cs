/*
 * Calls Services.GetAngioTubeMaskImagePayloadLite for one JobTaskIdentifierState through
 * RetryableDo and returns the shared GetJobImagePayloadLiteResp type.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetAngTubeMaskPayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => Services.GetAngioTubeMaskImagePayloadLite(identifier));
        }
    }
}
