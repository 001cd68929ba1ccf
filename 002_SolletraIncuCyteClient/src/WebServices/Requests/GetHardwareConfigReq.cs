namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary>
    ///     Request to obtain the current  configuration for the Incucyte.
    /// </summary>
    public class GetHardwareConfigReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <returns> The response. </returns>
        public GetHardwareConfigResp Do()
        {
            // A method group is passed, not a call. The hardware configuration is fetched only
            // when RetryableDo invokes it.
            return this.RetryableDo(this.Services.GetHardwareConfig);
        }
    }
}
