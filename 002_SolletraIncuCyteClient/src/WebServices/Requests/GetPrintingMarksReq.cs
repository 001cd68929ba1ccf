using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.GetPrintingMarksForID
    /// </summary>
    public class GetPrintingMarksReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.GetPrintingMarksForID web service
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>Returns the GetPrintingMarksResp</returns>
        public GetPrintingMarksResp Do(ScanVesselImageStackIdentifierState id)
        {
            // The call goes through this.Services, not a named service class, and runs under
            // RetryableDo so a failed attempt can be repeated.
            return RetryableDo<GetPrintingMarksResp>(() => this.Services.GetPrintingMarksForID(id));
        }
    }
}
