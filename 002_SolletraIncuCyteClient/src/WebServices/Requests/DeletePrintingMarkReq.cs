using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.DeletePrintingMark
    /// </summary>
    public class DeletePrintingMarkReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.DeletePrintingMark web service
        /// </summary>
        /// <param name="vesselID">vesselID</param>
        /// <param name="mark">mark</param>
        /// <returns>Returns the DeletePrintingMarkResp</returns>
        public DeletePrintingMarkResp Do(int vesselID, PrintingMarkState mark)
        {
            // Printing marks are deleted through their own service method, separate from counting
            // marks; a retry may repeat a delete that already succeeded.
            return RetryableDo<DeletePrintingMarkResp>(() => this.Services.DeletePrintingMark(vesselID, mark));
        }
    }
}
