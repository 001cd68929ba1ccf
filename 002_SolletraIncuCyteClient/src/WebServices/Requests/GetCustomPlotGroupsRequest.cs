namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to get custom plot groups. </summary>
    public class GetCustomPlotGroupsRequest : WebServicesRequest
    {
        /// <summary> Initializes a new instance of the <see cref="GetCustomPlotGroupsRequest"/> class. </summary>
        /// <param name="aDeviceDescriptor"> The device to log on. </param>
        public GetCustomPlotGroupsRequest(string aDeviceDescriptor)
            : base(aDeviceDescriptor)
        {
        }

        /// <summary> Performs the request. </summary>
        /// <param name="vesselRows"> The number of vessel rows. </param>
        /// <param name="vesselColumns"> The number of vessel columns. </param>
        /// <returns> The response. </returns>
        public GetCustomPlotGroupsResp Do(byte vesselRows, byte vesselColumns)
        {
            // Rows and columns are bytes, so each is limited to 0–255, and a value above that
            // cannot reach the service. Zero is not rejected here and is passed through as is.
            return this.RetryableDo(() => this.Services.GetCustomPlotGroups(vesselRows, vesselColumns));
        }
    }
}
