/*
 * Calls Services.GetChemoColorMaskPayload through RetryableDo with a job task identifier and a
 * ChemoColorMaskTypeCode. The code selects the color mask returned.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetChemoColorMaskPayloadReq : WebServicesRequest
    { 
        public GetChemoColorMaskPayloadResp Do(JobTaskIdentifierState identifier,
            ChemoColorMaskTypeCode colorMaskType)
        {
            return RetryableDo(() => Services.GetChemoColorMaskPayload(identifier,colorMaskType));
        }
    }
}
