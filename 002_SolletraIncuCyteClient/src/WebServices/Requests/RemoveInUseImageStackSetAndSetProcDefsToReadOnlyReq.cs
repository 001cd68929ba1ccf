/*
 * Sends an image stack set ID, an array of proc def IDs and a JobTypeCode to
 * Services.RemoveInUseImageStackSetAndSetProcDefsToReadOnly in one RetryableDo call. The lambda
 * captures the array reference, not a copy.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class RemoveInUseImageStackSetAndSetProcDefsToReadOnlyReq : WebServicesRequest
    { 
        public RemoveImageStacksResp Do(int imageStackSetID, int[] procDefIds, JobTypeCode jobTypeCode)
        {
            return RetryableDo(() => Services.RemoveInUseImageStackSetAndSetProcDefsToReadOnly(imageStackSetID,
                procDefIds,jobTypeCode));
        }
    }
}
