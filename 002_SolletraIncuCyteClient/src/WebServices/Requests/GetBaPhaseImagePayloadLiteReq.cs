/*
 * Calls Services.GetCountingPhaseImagePayloadLite for one job task identifier inside RetryableDo
 * and returns the shared GetJobImagePayloadLiteResp.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetBaPhaseImagePayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => Services.GetCountingPhaseImagePayloadLite(identifier));
        }
    }
}
