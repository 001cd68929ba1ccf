/*
 * Calls Services.AnySearchSets with no arguments inside the lambda given to the inherited
 * RetryableDo, and returns that helper's result as is.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class AnySearchSetsReq : WebServicesRequest
    {
        public AnySearchSetsResp Do()
        {
            return RetryableDo(() => Services.AnySearchSets());
        }
    }
}
