using System.Threading.Tasks;
using Solletra.IncuCyte.Hubs;
using Solletra.IncuCyte.Hubs.Clients;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Web.Hubs.Managers;

namespace Solletra.IncuCyte.Web.Hubs
{
    /// <summary>
    /// Initial pull of the device status; later changes are pushed by DeviceStatusHubManager, which
    /// starts listening when the first client connects.
    /// </summary>
    public class DeviceStatusHub : SnHub<IDeviceStatusHubClient>, IDeviceStatusHub
    {
        public WebResponse<DeviceStatusState> GetCurrentDeviceStatus()
        {
            return DeviceStatusHubManager.Instance.GetCurrentDeviceStatus();
        }

        public override Task OnConnected()
        {
            var manager = DeviceStatusHubManager.Instance;
            return base.OnConnected();
        }
    }
}
