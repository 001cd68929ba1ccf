namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to run the functional and optical tests on the Incucyte. </summary>
    public class RunFlrCalTestsReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <returns> The response. </returns>
        public RunFlrCalTestsResp Do()
        {
            // Because RetryableDo may invoke this lambda more than once, a repeated run would
            // start the tests again.
            return this.RetryableDo(() => this.Services.RunFlrCalTests());
        }
    }
}
