namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using System;

    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to return historical temperatures with a limited number of results. </summary>
    public class DeviceTemperaturesLimitedReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <param name="start"> Start of the time frame. </param>
        /// <param name="end"> End of the time frame. </param>
        /// <param name="maxReturnedResults"> The maximum number of results (historical temperatures) to return. </param>
        /// <returns> The response. </returns>
        public GetDeviceTemperaturesLimitedResp Do(DateTime start, DateTime end, int maxReturnedResults)
        {
            // The start and end values are passed unchanged. Neither their order nor whether
            // maxReturnedResults is zero or negative is checked here; the service receives them as
            // given.
            return this.RetryableDo(() => this.Services.GetDeviceTemperaturesLimited(start, end, maxReturnedResults));
        }
    }
}
