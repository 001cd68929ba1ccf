/*
 * Calls StateServices.GetScratchWoundWoundMaskImagePayload with a fully qualified domain
 * JobTaskIdentifierState inside RetryableDo, and returns SwWoundMaskImagePayloadStateResp.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSwWoundMaskImagePayloadReq : WebServicesRequest
    {
        public SwWoundMaskImagePayloadStateResp Do(Solletra.IncuCyte.Models.Domain.Jobs.JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => StateServices.GetScratchWoundWoundMaskImagePayload(identifier));
        }
    }
}
