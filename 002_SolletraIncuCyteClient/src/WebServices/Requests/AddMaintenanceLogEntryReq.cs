using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.AddMaintenanceLogEntry
    /// </summary>
    public class AddMaintenanceLogEntryReq : WebServicesRequest
    {
        /// <summary>
        /// Constructor for AddMaintenanceLogEntryReq
        /// </summary>
        /// <param name="aDeviceDescriptor">device descriptor</param>
        public AddMaintenanceLogEntryReq(string aDeviceDescriptor) : base(aDeviceDescriptor)
        {
        }

        /// <summary>
        /// Performs the StandardWebServices.AddMaintenanceLogEntry web service
        /// </summary>
        /// <param name="entry">Maintenance log entry</param>
        /// <returns>Returns the AddLogEntriesResp</returns>
        public AddLogEntriesResp Do(string entry)
        {            
            // The entry text is sent as given; under RetryableDo a lost reply can store the
            // maintenance entry twice.
            return RetryableDo<AddLogEntriesResp>(() => this.Services.AddMaintenanceLogEntry(entry));
        }
    };
}
