/*
 * Passes the given ProcDefImageStackSetState to Services.ApplyRenameAndRemoveImageStacks inside a
 * lambda handed to the inherited RetryableDo, and returns that helper's result unchanged.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class ApplyRenameAndRemoveImageStacksReq : WebServicesRequest
    {
        public ApplyRenameAndRemoveImageStacksResp Do(ProcDefImageStackSetState set)
        {
            return RetryableDo(() => Services.ApplyRenameAndRemoveImageStacks(set));
        }
    }
}
