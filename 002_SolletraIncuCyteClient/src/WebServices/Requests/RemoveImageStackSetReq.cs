/*
 * Passes the given set ID to Services.RemoveImageStackSet inside RetryableDo and returns
 * RemoveImageStackSetResp as produced.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class RemoveImageStackSetReq : WebServicesRequest
    { 
        public RemoveImageStackSetResp Do(int setID)
        {
            return RetryableDo(() => Services.RemoveImageStackSet(setID));
        }
    }
}
