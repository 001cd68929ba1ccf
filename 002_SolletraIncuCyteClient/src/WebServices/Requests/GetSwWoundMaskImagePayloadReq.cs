using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetSwWoundMaskImagePayloadReq : WebServicesRequest
    {
        /// <summary>
        /// Fetches the wound mask, which is a separate operation from the phase mask above for the
        /// same job task.
        /// </summary>
        public GetSwWoundMaskImagePayloadResp Do(JobTaskIdentifierState identifier)
        {
            return RetryableDo(() => Services.GetScratchWoundWoundMaskImagePayload(identifier));
        }
    }
}
