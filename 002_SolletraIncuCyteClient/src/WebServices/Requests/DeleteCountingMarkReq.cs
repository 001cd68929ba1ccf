using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.DeleteCountingMark
    /// </summary>
    public class DeleteCountingMarkReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.DeleteCountingMark web service
        /// </summary>
        /// <param name="vesselID">vesselID</param>
        /// <param name="mark">mark</param>
        /// <returns>Returns the DeleteCountingMarkResp</returns>
        public DeleteCountingMarkResp Do(int vesselID, VesselImageMarkState mark)
        {
            // The mark is identified by both vessel ID and mark; a retried delete may target a
            // mark that was already removed.
            return RetryableDo<DeleteCountingMarkResp>(() => this.Services.DeleteCountingMark(vesselID, mark));
        }
    }

}
