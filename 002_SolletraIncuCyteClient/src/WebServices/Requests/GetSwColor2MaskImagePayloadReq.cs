/*
 * Calls Services.GetSwColor2MaskImagePayload with one job task identifier through RetryableDo and
 * returns GetSwColor2MaskImagePayloadResp unchanged.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSwColor2MaskImagePayloadReq : WebServicesRequest
    {
        public GetSwColor2MaskImagePayloadResp Do(JobTaskIdentifierState id)
        {
            return RetryableDo(() => Services.GetSwColor2MaskImagePayload(id));
        }
    }
}
