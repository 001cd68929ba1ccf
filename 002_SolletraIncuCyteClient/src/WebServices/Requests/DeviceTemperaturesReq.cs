namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using System;

    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to return historical temperatures. </summary>
    public class DeviceTemperaturesReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <param name="start"> Start of the time frame. </param>
        /// <param name="end"> End of the time frame. </param>
        /// <returns> The response. </returns>
        public GetDeviceTemperaturesResp Do(DateTime start, DateTime end)
        {
            // The start and end values, including their DateTime Kind, are passed unchanged.
            // Nothing here checks that start is not after end.
            return this.RetryableDo(() => this.Services.GetDeviceTemperatures(start, end));
        }
    }
}
