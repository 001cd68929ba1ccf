using Solletra.IncuCyte.Client.DeviceArchiveWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for DeviceArchiveServices.GetDeviceAttachedArchiveSizeInBytes
    /// </summary>
    public class GetDeviceAttachedArchiveSizeInBytesReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the DeviceArchiveServices.GetDeviceAttachedArchiveSizeInBytes web service
        /// </summary>
        /// <param name="deviceLocalArchiveUri">archiveuri</param>
        /// <returns>Returns the GetDeviceAttachedArchiveSizeInBytesResp</returns>
        public GetDeviceAttachedArchiveSizeInBytesResp Do(string deviceLocalArchiveUri)
        {
            // Sizing a device archive can take far longer than an ordinary call, so the longer
            // timeout is set before RetryableDo runs, and each retry then waits just as long.
            Use7MinTimeout();
            return RetryableDo<GetDeviceAttachedArchiveSizeInBytesResp>(() => DeviceArchiveServices.GetDeviceAttachedArchiveSizeInBytes(deviceLocalArchiveUri));
        }
    }
}
