using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.UpdatePrintingMark
    /// </summary>
    public class UpdatePrintingMarkReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.UpdatePrintingMark web service
        /// </summary>
        /// <param name="vesselID">vesselID</param>
        /// <param name="mark">mark</param>
        /// <returns>Returns the UpdatePrintingMarkResp</returns>
        public UpdatePrintingMarkResp Do(int vesselID, PrintingMarkState mark)
        {
            // The update is keyed by vessel ID plus mark; sending the same values again under
            // RetryableDo gives the same result.
            return RetryableDo<UpdatePrintingMarkResp>(() => this.Services.UpdatePrintingMark(vesselID, mark));
        }
    }
}
