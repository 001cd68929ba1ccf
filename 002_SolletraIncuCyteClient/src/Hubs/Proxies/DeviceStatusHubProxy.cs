using Microsoft.AspNet.SignalR.Client;
using Solletra.IncuCyte.Hubs;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Services;

namespace Solletra.IncuCyte.Client.Hubs.Proxies
{
    /// <summary>
    /// The initial pull of the device status; later changes arrive through DeviceStatusHubClient.
    /// </summary>
    public class DeviceStatusHubProxy : HubProxyBase<IDeviceStatusHub>, IDeviceStatusHub
    {
        public DeviceStatusHubProxy(HubConnection connection)
            : base(connection)
        {
        }

        public WebResponse<DeviceStatusState> GetCurrentDeviceStatus()
        {
            return CallHubMethod<DeviceStatusState>(nameof(IDeviceStatusHub.GetCurrentDeviceStatus));
        }
    }
}
