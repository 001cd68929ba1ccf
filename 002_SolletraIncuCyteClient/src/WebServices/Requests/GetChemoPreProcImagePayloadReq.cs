using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetChemoPreProcImagePayloadReq : WebServicesRequest
    {
        /// <summary>
        /// Fetches the pre-processed chemotaxis image; the gray image type code picks which of
        /// those images comes back.
        /// </summary>
        public GetChemoPreProcImagePayloadResp Do(JobTaskIdentifierState identifier,
            ChemoGrayImageTypeCode chemoPreProcType)
        {
            return RetryableDo(() => Services.GetChemoPreProcImagePayload(identifier,chemoPreProcType));
        }
    }
}
