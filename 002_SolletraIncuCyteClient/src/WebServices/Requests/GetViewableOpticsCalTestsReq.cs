namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to return Optics calibration test information that is marked as viewable. </summary>
    public class GetViewableOpticsCalTestsReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <returns> The response. </returns>
        public GetViewableOpticsCalTestsResp Do()
        {
            // The lambda defers the query so that RetryableDo controls when it is attempted and
            // whether it is repeated.
            return this.RetryableDo(() => this.Services.GetViewableOpticsCalTests());
        }
    }
}
