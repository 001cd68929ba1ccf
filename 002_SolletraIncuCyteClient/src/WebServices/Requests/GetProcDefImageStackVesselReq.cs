/*
 * Calls Services.GetProcDefImageStackVessel through RetryableDo with an integer vessel ID and an
 * ObjectiveMagnificationCode.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests {
    public class GetProcDefImageStackVesselReq : WebServicesRequest {
        public GetProcDefImageStackVesselResp Do(int vesselID, ObjectiveMagnificationCode mag) {
            return RetryableDo(() => Services.GetProcDefImageStackVessel(vesselID, mag));
        }
    }
}
