namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to return Spatial calibration test information. </summary>
    public class GetSpatialCalTestsReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <returns> The response. </returns>
        public GetSpatialCalTestsResp Do()
        {
            // The lambda defers the query so that RetryableDo controls when it is attempted and
            // whether it is repeated.
            return this.RetryableDo(() => this.Services.GetSpatialCalTests());
        }
    }
}
