/*
 * Calls Services.GetAngioNucleusMaskImagePayload with the given job task identifier through
 * RetryableDo. It returns GetAngNucleusMaskImagePayloadResp, unlike the shared type used by its
 * Lite counterpart.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetAngNucleusMaskPayloadReq : WebServicesRequest
    {
        public GetAngNucleusMaskImagePayloadResp Do(JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => Services.GetAngioNucleusMaskImagePayload(identifier));
        }
    }
}
