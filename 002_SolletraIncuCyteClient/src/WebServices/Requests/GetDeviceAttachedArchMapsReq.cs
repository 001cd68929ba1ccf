using Solletra.IncuCyte.Client.DeviceArchiveWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for DeviceArchiveServices.GetDeviceAttachedArchMaps
    /// </summary>
    public class GetDeviceAttachedArchMapsReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the DeviceArchiveServices.GetDeviceAttachedArchMaps web service
        /// </summary>
        /// <returns>Returns the GetDeviceAttachedArchMapsResp</returns>
        public GetDeviceAttachedArchMapsResp Do()
        {
            // The class is named for GetDeviceAttachedArchMaps, but the call goes to
            // DeviceArchiveServices.GetArchMaps, which is the name to search for on the service.
            return RetryableDo<GetDeviceAttachedArchMapsResp>(() => DeviceArchiveServices.GetArchMaps());
        }
    }
}
