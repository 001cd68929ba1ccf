namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to run the optics calibration routine on the Incucyte. </summary>
    public class RunOpticsCalTestsReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <returns> The response. </returns>
        public RunOpticsCalTestsResp Do()
        {
            // Because RetryableDo may invoke this lambda more than once, a repeated run would
            // start the calibration routine again.
            return this.RetryableDo(() => this.Services.RunOpticsCalTests());
        }
    }
}
