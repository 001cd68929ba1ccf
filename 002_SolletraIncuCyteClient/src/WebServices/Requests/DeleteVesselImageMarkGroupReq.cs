using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.DeleteVesselImageMarkGroup
    /// </summary>
    public class DeleteVesselImageMarkGroupReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.DeleteVesselImageMarkGroup web service
        /// </summary>
        /// <param name="markGroup">markGroup</param>
        /// <returns>Returns the DeleteVesselImageMarkGroupResp</returns>
        public DeleteVesselImageMarkGroupResp Do(VesselImageMarkGroup markGroup)
        {
            // The whole group object is sent, not only an ID, so the service identifies the group
            // from what is passed.
            return RetryableDo<DeleteVesselImageMarkGroupResp>(() => this.Services.DeleteVesselImageMarkGroup(markGroup));
        }
    }
}
