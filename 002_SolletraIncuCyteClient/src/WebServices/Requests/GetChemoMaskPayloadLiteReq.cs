/*
 * Passes a job task identifier and a ChemoMaskTypeCode to Services.GetChemoMaskPayloadLite inside
 * RetryableDo, and returns GetChemoMaskPayloadLiteResp unchanged.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetChemoMaskPayloadLiteReq : WebServicesRequest
    {
        public GetChemoMaskPayloadLiteResp Do(JobTaskIdentifierState identifier, ChemoMaskTypeCode chemoMaskType)
        {
            return RetryableDo(() => Services.GetChemoMaskPayloadLite(identifier, chemoMaskType));
        }
    }
}
