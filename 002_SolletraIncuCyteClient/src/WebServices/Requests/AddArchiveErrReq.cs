namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to add an 'archive' error to the log. </summary>
    public class AddArchiveErrReq : WebServicesRequest
    {
        /// <summary> Initializes a new instance of the <see cref="AddArchiveErrReq"/> class. </summary>
        /// <param name="aDeviceDescriptor"> The device to log on. </param>
        public AddArchiveErrReq(string aDeviceDescriptor)
            : base(aDeviceDescriptor)
        {
        }

        /// <summary> Performs the request. </summary>
        /// <param name="format"> format spec for this entry. </param>
        /// <param name="args"> Optional arguments for this entry. </param>
        /// <returns> The response. </returns>
        public AddLogEntriesResp Do(string format, params object[] args)
        {
            // The format and args are captured once and sent unchanged on every run. A caller
            // passing an explicit null for args gets a null array rather than an empty one.
            return this.RetryableDo(() => this.Services.AddArchiveErr(format, args));
        }
    }
}
