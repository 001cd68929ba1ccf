/*
 * Forwards the is32BitProcess flag to Services.GetAllProcDefImageStackSets through RetryableDo.
 * The lambda captures the flag, so any invocation the helper makes uses the same value.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetAllProcDefImageStackSetsReq : WebServicesRequest
    {
        public GetAllProcDefImageStackSetsResp Do(bool is32BitProcess)
        {
            return RetryableDo(() => Services.GetAllProcDefImageStackSets(is32BitProcess));
        }
    }
}
