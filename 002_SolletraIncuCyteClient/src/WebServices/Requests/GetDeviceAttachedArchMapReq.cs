using Solletra.IncuCyte.Client.DeviceArchiveWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for DeviceArchiveServices.GetDeviceAttachedArchMap
    /// </summary>
    public class GetDeviceAttachedArchMapReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the DeviceArchiveServices.GetDeviceAttachedArchMap web service
        /// </summary>
        /// <param name="deviceLocalArchiveUri">archiveURI</param>
        /// <returns>Returns the GetDeviceAttachedArchMapResp</returns>
        public GetDeviceAttachedArchMapResp Do(string deviceLocalArchiveUri)
        {
            // The class is named for GetDeviceAttachedArchMap, but the call goes to
            // DeviceArchiveServices.GetArchMap; the archive URI is passed through unchanged.
            return RetryableDo<GetDeviceAttachedArchMapResp>(() => DeviceArchiveServices.GetArchMap(deviceLocalArchiveUri));
        }
    }
}
