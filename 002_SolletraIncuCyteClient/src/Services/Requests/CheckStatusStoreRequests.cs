/*
 * Posts a status thumbprint to the device status API through the request handler inherited from
 * RequestBase, and returns only the Data of the reply as a DeviceStatusUpdateState. The two calls
 * differ only in route: one uses the base status route, the other its checkschedules sub-route.
 */
namespace Solletra.IncuCyte.Client.Services.Requests
{
    using System.Threading.Tasks;

    using Solletra.IncuCyte.Models.Devices;

    /// <summary>
    ///     Client-side requests pertaining to the Status Store.
    /// </summary>
    public class CheckStatusStoreRequests : RequestBase
    {
        #region Constants

        private const string BaseApiRoute = "device/status";

        #endregion

        #region Constructors and Destructors

        public CheckStatusStoreRequests(WebApiRequestHandler requestHandler)
            : base(requestHandler)
        {
        }

        #endregion

        #region Public Methods and Operators

        public async Task<DeviceStatusUpdateState> CheckForNewSchedules(StatusThumbprint thumbprint)
        {
            // The route is a full literal rather than built from BaseApiRoute, so editing that
            // constant does not move this call.
            var state = (await this.RequestHandler.PerformPost<DeviceStatusUpdateState>("device/status/checkschedules",
                                                                                        thumbprint)).Data;
            return state;
        }

        public async Task<DeviceStatusUpdateState> GetDeviceStatusUpdate(StatusThumbprint thumbprint)
        {
            // Posts to the bare base route; every other part of the response wrapper is dropped.
            var state = (await this.RequestHandler.PerformPost<DeviceStatusUpdateState>(BaseApiRoute, thumbprint)).Data;
            return state;
        }

        #endregion
    }
}
