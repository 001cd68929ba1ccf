using Solletra.IncuCyte.Client.DeviceArchiveWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for DeviceArchiveServices.DeleteDeviceAttachedArchive
    /// </summary>
    public class DeleteDeviceAttachedArchiveReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the DeviceArchiveServices.DeleteDeviceAttachedArchive web service
        /// </summary>
        /// <param name="deviceLocalArchiveUri">archUri</param>
        /// <returns>Returns the DeleteDeviceAttachedArchiveResp</returns>
        public DeleteDeviceAttachedArchiveResp Do(string deviceLocalArchiveUri)
        {
            // Wrapped in RetryableDo; if the first delete succeeds but its reply is lost, the
            // retry asks to delete an archive that may already be gone.
            return RetryableDo<DeleteDeviceAttachedArchiveResp>(() => DeviceArchiveServices.DeleteDeviceAttachedArchive(deviceLocalArchiveUri));
        }
    }
}
