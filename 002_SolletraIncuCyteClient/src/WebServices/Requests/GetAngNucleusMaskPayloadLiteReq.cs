/*
 * Fetches a payload for one JobTaskIdentifierState by calling
 * Services.GetAngioNucleusMaskImagePayloadLite inside RetryableDo, typed as the shared
 * GetJobImagePayloadLiteResp.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetAngNucleusMaskPayloadLiteReq : WebServicesRequest
    {
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => Services.GetAngioNucleusMaskImagePayloadLite(identifier));
        }
    }
}
