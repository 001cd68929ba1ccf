/*
 * Takes the same job ID, SwellState and SwellSiteState as the full initial wound mask request. It
 * forwards them to StateServices.GetScratchWoundInitialWoundMaskImagePayloadLite through
 * RetryableDo, returning JobImagePayloadLiteStateResp.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSwnitialWoundMaskImagePayloadLiteReq : WebServicesRequest
    {
        public JobImagePayloadLiteStateResp Do(int jobID, Solletra.IncuCyte.Models.Domain.Vessels.SwellState sw, Solletra.IncuCyte.Models.Domain.Vessels.SwellSiteState sws)
        {
            return RetryableDo(() => StateServices.GetScratchWoundInitialWoundMaskImagePayloadLite(jobID,sw,sws));
        }
    }
}
