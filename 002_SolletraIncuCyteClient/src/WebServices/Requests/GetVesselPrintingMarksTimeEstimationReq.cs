using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.GetVesselPrintingMarksTimeEstimation
    /// </summary>
    public class GetVesselPrintingMarksTimeEstimationReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.GetVesselPrintingMarksTimeEstimation web service
        /// </summary>
        /// <param name="vesselID">vesselID</param>
        /// <returns>Returns the GetVesselPrintingMarksTimeEstimationResp</returns>
        public GetVesselPrintingMarksTimeEstimationResp Do(int vesselID)
        {
            // Read-only estimate by vessel ID, so repeating the call under RetryableDo does no
            // harm.
            return RetryableDo<GetVesselPrintingMarksTimeEstimationResp>(() => this.Services.GetVesselPrintingMarksTimeEstimation(vesselID));
        }
    }
}
