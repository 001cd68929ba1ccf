namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to add a Generic device error to the log. </summary>
    public class AddDeviceGenericErrorReq : WebServicesRequest
    {
        /// <summary> Initializes a new instance of the <see cref="AddDeviceGenericErrorReq"/> class. </summary>
        /// <param name="aDeviceDescriptor"> The device to log on. </param>
        public AddDeviceGenericErrorReq(string aDeviceDescriptor)
            : base(aDeviceDescriptor)
        {
        }

        /// <summary> Performs the request. </summary>
        /// <param name="entry"> The log entry. </param>
        /// <returns> The response. </returns>
        public AddLogEntriesResp Do(string entry)
        {
            // The call is passed as a lambda, so RetryableDo decides when and how often it runs.
            // Every run sends the same captured entry string, and nothing here checks it for null
            // or empty.
            return this.RetryableDo(() => this.Services.AddDeviceGenericErr(entry));
        }
    }
}
