/*
 * Keys on a job ID plus SwellState and SwellSiteState, not on a job task identifier. It forwards
 * all three to StateServices.GetScratchWoundInitialWoundMaskImagePayload inside RetryableDo.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSwInitialWoundMaskImagePayloadReq : WebServicesRequest
    {
        public SwInitialWoundMaskImagePayloadStateResp Do(int jobID, Solletra.IncuCyte.Models.Domain.Vessels.SwellState sw, Solletra.IncuCyte.Models.Domain.Vessels.SwellSiteState sws)
        {
            return RetryableDo(() => StateServices.GetScratchWoundInitialWoundMaskImagePayload(jobID,sw,sws));
        }
    }
}
