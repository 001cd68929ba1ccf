using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.GetCountingMarksForID
    /// </summary>
    public class GetCountingMarksReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.GetCountingMarksForID web service
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>Returns the GetCountingMarksResp</returns>
        public GetCountingMarksResp Do(ScanVesselImageStackIdentifierState id)
        {
            // Read-only, so repeating the call under RetryableDo after a failure does no harm.
            return RetryableDo<GetCountingMarksResp>(() => this.Services.GetCountingMarksForID(id));
        }
    }
}
