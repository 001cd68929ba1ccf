using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSwInitialWoundMaskImagePayloadReq : WebServicesRequest
    {
        /// <summary>
        /// Keyed by job ID together with the well and site states, rather than by a job task
        /// identifier like the other requests.
        /// </summary>
        public GetSwInitialWoundMaskImagePayloadResp Do(int jobID, SwellState sw, SwellSiteState sws)
        {
            return RetryableDo(() => Services.GetScratchWoundInitialWoundMaskImagePayload(jobID,sw,sws));
        }
    }
}
