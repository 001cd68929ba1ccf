/*
 * Uses StateServices and the fully qualified domain JobTaskIdentifierState to call
 * GetScratchWoundWoundMaskImagePayloadLite through RetryableDo. It returns
 * JobImagePayloadLiteStateResp rather than GetJobImagePayloadLiteResp.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSwWoundMaskImagePayloadLiteReq : WebServicesRequest
    {
        public JobImagePayloadLiteStateResp Do(Solletra.IncuCyte.Models.Domain.Jobs.JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => StateServices.GetScratchWoundWoundMaskImagePayloadLite(identifier));
        }
    }
}
