using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSwnitialWoundMaskImagePayloadLiteReq : WebServicesRequest
    {
        /// <summary>
        /// Takes the same arguments as the full initial wound mask request; only the response type
        /// differs, being the Lite one.
        /// </summary>
        public GetJobImagePayloadLiteResp Do(int jobID, SwellState sw, SwellSiteState sws)
        {
            return RetryableDo(() => Services.GetScratchWoundInitialWoundMaskImagePayloadLite(jobID,sw,sws));
        }
    }
}
