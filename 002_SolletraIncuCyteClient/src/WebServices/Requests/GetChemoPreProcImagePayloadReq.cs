/*
 * Calls StateServices, not Services, for this payload. It uses fully qualified domain-model types
 * for the job task identifier and the ChemoGrayImageTypeCode. The result comes back as
 * ScanVesselImagePayloadStateResp, which the scan vessel request also returns.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetChemoPreProcImagePayloadReq : WebServicesRequest
    {
        public ScanVesselImagePayloadStateResp Do(Solletra.IncuCyte.Models.Domain.Jobs.JobTaskIdentifierState identifier,
            Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes.ChemoGrayImageTypeCode chemoPreProcType)
        {
            return RetryableDo(() => StateServices.GetChemoPreProcImagePayload(identifier,chemoPreProcType));
        }
    }
}
