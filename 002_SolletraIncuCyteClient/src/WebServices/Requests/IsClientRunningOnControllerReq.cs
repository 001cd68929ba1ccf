namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to determine whether a client is running on the Incucyte. </summary>
    public class IsClientRunningOnControllerReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <returns> The response. </returns>
        public IsClientRunningOnControllerResp Do()
        {
            // The lambda defers the query so that RetryableDo controls when it is attempted and
            // whether it is repeated.
            return this.RetryableDo(() => this.Services.IsClientRunningOnController());
        }
    }
}
