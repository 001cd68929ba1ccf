/*
 * Calls Services.GetChemoPhaseMaskPayload through RetryableDo with a job task identifier and a
 * ChemoPhaseMaskTypeCode, which picks the phase mask returned.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetChemoPhaseMaskPayloadReq : WebServicesRequest
    {
        public GetChemoPhaseMaskPayloadResp Do(JobTaskIdentifierState identifier,
            ChemoPhaseMaskTypeCode phaseMaskType)
        {
            return RetryableDo(() => Services.GetChemoPhaseMaskPayload(identifier, phaseMaskType));
        }
    }
}
