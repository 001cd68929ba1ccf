using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.AddClientEntry
    /// </summary>
    public class AddClientEntryReq : WebServicesRequest
    {
        /// <summary>
        /// Constructor for AddClientEntryReq
        /// </summary>
        /// <param name="aDeviceDescriptor">device descriptor</param>
        public AddClientEntryReq(string aDeviceDescriptor) : base(aDeviceDescriptor)
        {
        }

        /// <summary>
        /// Performs the StandardWebServices.AddClientEntry web service
        /// </summary>
        /// <param name="format">format</param>
        /// <param name="args">arguments for format</param>
        /// <returns>Returns the AddLogEntriesResp</returns>
        public AddLogEntriesResp Do(string format, params object[] args)
        {            
            // The format and args are sent apart rather than formatted here, so the service does
            // the formatting; a retry can log the entry twice.
            return RetryableDo<AddLogEntriesResp>(() => this.Services.AddClientEntry(format, args));
        }
    };
}
