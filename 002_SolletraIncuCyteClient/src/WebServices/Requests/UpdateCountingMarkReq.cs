using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.UpdateCountingMark
    /// </summary>
    public class UpdateCountingMarkReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.UpdateCountingMark web service
        /// </summary>
        /// <param name="vesselID">vesselID</param>
        /// <param name="mark">mark</param>
        /// <returns>Returns the UpdateCountingMarkResp</returns>
        public UpdateCountingMarkResp Do(int vesselID, VesselImageMarkState mark)
        {
            // The update is keyed by vessel ID plus mark; sending the same values again under
            // RetryableDo gives the same result.
            return RetryableDo<UpdateCountingMarkResp>(() => this.Services.UpdateCountingMark(vesselID, mark));
        }
    }
}
