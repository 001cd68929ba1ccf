using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSwWoundMaskImagePayloadLiteReq : WebServicesRequest
    {
        /// <summary>
        /// Lite form of the wound mask request; it takes the same job task identifier as the full
        /// request.
        /// </summary>
        public GetJobImagePayloadLiteResp Do(JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => Services.GetScratchWoundWoundMaskImagePayloadLite(identifier));
        }
    }
}
