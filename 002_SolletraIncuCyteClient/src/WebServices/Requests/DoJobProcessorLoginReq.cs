namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to perform a Job Processor login. </summary>
    public class DoJobProcessorLoginReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <returns> The response. </returns>
        public DoJobProcessorLoginResp Do()
        {
            // The lambda defers the login so that RetryableDo controls when it is attempted and
            // whether it is repeated.
            return this.RetryableDo(() => this.Services.DoJobProcessorLogin());
        }
    }
}
