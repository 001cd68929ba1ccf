using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.SavePrintingMark
    /// </summary>
    public class SavePrintingMarkReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.SavePrintingMark web service
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="mark">mark</param>
        /// <returns>Returns the SavePrintingMarkResp</returns>
        public SavePrintingMarkResp Do(ScanVesselImageStackIdentifierState id, PrintingMarkState mark)
        {
            // Under RetryableDo, a save whose reply was lost can be sent again and may store the
            // same printing mark twice.
            return RetryableDo<SavePrintingMarkResp>(() => this.Services.SavePrintingMark(id, mark));
        }
    }
}
