/*
 * Calls Services.GetSwColor1MaskImagePayload with one job task identifier through RetryableDo and
 * returns GetSwColor1MaskImagePayloadResp unchanged.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSwColor1MaskImagePayloadReq : WebServicesRequest
    {
        public GetSwColor1MaskImagePayloadResp Do(JobTaskIdentifierState id)
        {
            return RetryableDo(() => Services.GetSwColor1MaskImagePayload(id));
        }
    }
}
