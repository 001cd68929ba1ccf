using Solletra.IncuCyte.Client.DeviceArchiveWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for DeviceArchiveServices.GetDeviceAttachedErrorReport
    /// </summary>
    public class GetDeviceAttachedErrorReportReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the DeviceArchiveServices.GetDeviceAttachedErrorReport web service
        /// </summary>
        /// <param name="archiveDir">archive dir</param>
        /// <returns>Returns the GetDeviceAttachedErrorReportResp</returns>
        public GetDeviceAttachedErrorReportResp Do(string archiveDir)
        {
            // The archive directory string is passed through as given; the class adds only
            // retrying on top of the service call.
            return RetryableDo<GetDeviceAttachedErrorReportResp>(() => DeviceArchiveServices.GetDeviceAttachedErrorReport(archiveDir));
        }
    }
}
