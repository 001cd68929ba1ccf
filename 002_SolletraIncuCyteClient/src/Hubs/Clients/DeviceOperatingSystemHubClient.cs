/*
 * Adapts a SignalR IHubProxy into an IDeviceOperatingSystemHubClient by passing it straight to
 * HubClientBase, adding no members of its own.
 */
using Microsoft.AspNet.SignalR.Client;
using Solletra.IncuCyte.Hubs.Clients;
using Solletra.IncuCyte.Models.Services;

namespace Solletra.IncuCyte.Client.Hubs.Clients
{
    public class DeviceOperatingSystemHubClient : HubClientBase, IDeviceOperatingSystemHubClient
    {
        public DeviceOperatingSystemHubClient(IHubProxy hubProxy)
            : base(hubProxy)
        {

        }
    }
}
