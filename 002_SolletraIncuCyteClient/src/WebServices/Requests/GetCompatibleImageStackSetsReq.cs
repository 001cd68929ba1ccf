/*
 * Passes a cube ID, an ObjectiveMagnificationCode and a JobTypeCode to
 * Services.GetCompatibleImageStackSets inside RetryableDo, and returns its response unchanged.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetCompatibleImageStackSetsReq : WebServicesRequest
    {
        public GetCompatibleImageStackSetsResp Do(int cubeID, ObjectiveMagnificationCode omc, JobTypeCode jt)
        {
            return RetryableDo(() => Services.GetCompatibleImageStackSets(cubeID, omc, jt));
        }
    }
}
