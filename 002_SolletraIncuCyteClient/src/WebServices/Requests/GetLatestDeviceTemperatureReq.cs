namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to obtain the latest temperature for the Incucyte. </summary>
    public class GetLatestDeviceTemperatureReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <returns> The response. </returns>
        public GetLatestDeviceTemperatureResp Do()
        {
            // A method group is passed, not a call. The temperature is read only when RetryableDo
            // invokes it.
            return this.RetryableDo(this.Services.GetLatestDeviceTemperature);
        }
    }
}
