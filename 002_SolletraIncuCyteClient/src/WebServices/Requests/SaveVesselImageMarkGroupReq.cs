using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.SaveVesselImageMarkGroup
    /// </summary>
    public class SaveVesselImageMarkGroupReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.SaveVesselImageMarkGroup web service
        /// </summary>
        /// <param name="markGroup">markGroup</param>
        /// <returns>Returns the SaveVesselImageMarkGroupResp</returns>
        public SaveVesselImageMarkGroupResp Do(VesselImageMarkGroup markGroup)
        {
            // The whole mark group goes in one call; a retry after a lost reply sends the same
            // group to be saved again.
            return RetryableDo<SaveVesselImageMarkGroupResp>(() => this.Services.SaveVesselImageMarkGroup(markGroup));
        }
    }
}
