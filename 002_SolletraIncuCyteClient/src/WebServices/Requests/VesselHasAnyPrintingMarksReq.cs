using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.VesselHasAnyPrintingMarks
    /// </summary>
    public class VesselHasAnyPrintingMarksReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.VesselHasAnyPrintingMarks web service
        /// </summary>
        /// <param name="vesselID">vesselID</param>
        /// <returns>Returns the VesselHasAnyPrintingMarksResp</returns>
        public VesselHasAnyPrintingMarksResp Do(int vesselID)
        {
            // Read-only check by vessel ID, so repeating the call under RetryableDo does no harm.
            return RetryableDo<VesselHasAnyPrintingMarksResp>(() => this.Services.VesselHasAnyPrintingMarks(vesselID));
        }
    }
}
