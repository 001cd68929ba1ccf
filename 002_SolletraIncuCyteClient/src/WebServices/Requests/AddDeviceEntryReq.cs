using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.AddDeviceEntry
    /// </summary>
    public class AddDeviceEntryReq : WebServicesRequest
    {
        /// <summary>
        /// Constructor for AddDeviceEntryReq
        /// </summary>
        /// <param name="aDeviceDescriptor">device descriptor</param>
        public AddDeviceEntryReq(string aDeviceDescriptor) : base(aDeviceDescriptor)
        {
        }

        /// <summary>
        /// Performs the StandardWebServices.AddDeviceEntry web service
        /// </summary>
        /// <param name="entry">entry</param>
        /// <returns>Returns the AddLogEntriesResp</returns>
        public AddLogEntriesResp Do(string entry)
        {
            // The entry text is sent as given; under RetryableDo a lost reply can store the device
            // entry twice.
            return RetryableDo<AddLogEntriesResp>(() => this.Services.AddDeviceEntry(entry));
        }
    };
}
