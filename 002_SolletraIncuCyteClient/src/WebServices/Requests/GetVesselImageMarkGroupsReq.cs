using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.GetVesselImageMarkGroups
    /// </summary>
    public class GetVesselImageMarkGroupsReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.GetVesselImageMarkGroups web service
        /// </summary>
        /// <param name="vesselID">vesselID</param>
        /// <returns>Returns the GetVesselImageMarkGroupsResp</returns>
        public GetVesselImageMarkGroupsResp Do(int vesselID)
        {
            // Read-only lookup by vessel ID, so repeating the call under RetryableDo does no harm.
            return RetryableDo<GetVesselImageMarkGroupsResp>(() => this.Services.GetVesselImageMarkGroups(vesselID));
        }
    }
}
