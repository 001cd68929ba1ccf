using System;
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.GetVesselImageMarkMetrics
    /// </summary>
    public class GetVesselImageMarkMetricsReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.GetVesselImageMarkMetrics web service
        /// </summary>
        /// <param name="groupId">groupId</param>
        /// <param name="vesselId">vesselId</param>
        /// <param name="dt">dt</param>
        /// <returns>Returns the GetVesselImageMarkMetricsResp</returns>
        public GetVesselImageMarkMetricsResp Do(int groupId, int vesselId, DateTime dt)
        {
            // The group ID, vessel ID and time are passed through unchanged; any time zone
            // handling of dt is up to the service.
            return RetryableDo<GetVesselImageMarkMetricsResp>(() => this.Services.GetVesselImageMarkMetrics(groupId, vesselId, dt));
        }
    }
}
