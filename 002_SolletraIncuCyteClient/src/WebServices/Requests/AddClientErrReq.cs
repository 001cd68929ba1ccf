using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.AddClientErr
    /// </summary>
    public class AddClientErrReq : WebServicesRequest
    {
        /// <summary>
        /// Constructor for AddClientErrReq
        /// </summary>
        /// <param name="aDeviceDescriptor">device descriptor</param>
        public AddClientErrReq(string aDeviceDescriptor) : base(aDeviceDescriptor)
        {
        }

        /// <summary>
        /// Performs the StandardWebServices.AddClientErr web service
        /// </summary>
        /// <param name="format">format</param>
        /// <param name="args">arguments for format</param>
        /// <returns>Returns the AddLogEntriesResp</returns>
        public AddLogEntriesResp Do(string format, params object[] args)
        {            
            // Sent like AddClientEntry but through AddClientErr; the format and args are passed
            // unformatted, and a retry can log the error twice.
            return RetryableDo<AddLogEntriesResp>(() => this.Services.AddClientErr(format, args));
        }
    };
}
