/*
 * Registers NotifyDeviceStatusChanged with the hub proxy under the IDeviceStatusHubClient method
 * name, then unwraps each incoming response to its Data and raises DeviceStatusChanged with it.
 */
using System;
using Microsoft.AspNet.SignalR.Client;
using Solletra.IncuCyte.Hubs.Clients;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Services;

namespace Solletra.IncuCyte.Client.Hubs.Clients
{
    /// <summary>
    /// Receives the device status pushes and raises DeviceStatusChanged with the bare status.
    /// </summary>
    public class DeviceStatusHubClient : HubClientBase, IDeviceStatusHubClientWithEvents
    {
        public DeviceStatusHubClient(IHubProxy hubProxy)
            : base(hubProxy)
        {
            // Registration happens in the constructor, so a handler attached to
            // DeviceStatusChanged later sees only the pushes that arrive after it subscribes.
            hubProxy.On<WebResponse<DeviceStatusState>>(nameof(IDeviceStatusHubClient.NotifyDeviceStatusChanged), NotifyDeviceStatusChanged);
        }

        public event EventHandler<DeviceStatusState> DeviceStatusChanged;

        public void NotifyDeviceStatusChanged(WebResponse<DeviceStatusState> statusResponse)
        {
            DeviceStatusChanged?.Invoke(this, statusResponse.Data);
        }
    }
}
