/*
 * Exposes the device operating-system hub operations (time zone, clock, restart, shutdown) over a
 * SignalR HubConnection. Each method takes its own name from the IDeviceOperatingSystemHub
 * interface and passes it, with its single argument, to the CallHubMethod inherited from
 * HubProxyBase, then returns the resulting WebResponse.
 */
using System;

using Solletra.Win32.DateTimeManagement;
using Microsoft.AspNet.SignalR.Client;


using Solletra.IncuCyte.Hubs;
using Solletra.IncuCyte.Models.Services;

namespace Solletra.IncuCyte.Client.Hubs.Proxies
{
        public class DeviceOperatingSystemHubProxy : HubProxyBase<IDeviceOperatingSystemHub>, IDeviceOperatingSystemHub
        {
        public DeviceOperatingSystemHubProxy(HubConnection connection)
            : base(connection)
        {
        }

        public WebResponse SetDynamicTimeZone(DynamicTimeZoneInformation updatedTimeZone)
        {
            // nameof ties the invoked hub method name to the interface member, so renaming that
            // member updates this string at compile time.
            var methodName = nameof(IDeviceOperatingSystemHub.SetDynamicTimeZone);

            return CallHubMethod(methodName, updatedTimeZone);
        }

        public WebResponse SetTime(DateTime updatedDateTime)
        {
            var methodName = nameof(IDeviceOperatingSystemHub.SetTime);

            return CallHubMethod(methodName, updatedDateTime);
        }

        /// <summary>
        /// delayMs goes to the hub as given, with no range check here.
        /// </summary>
        public WebResponse Restart(int delayMs)
        {
            var methodName = nameof(IDeviceOperatingSystemHub.Restart);

            return CallHubMethod(methodName, delayMs);
        }

        public WebResponse Shutdown(int delayMs)
        {
            var methodName = nameof(IDeviceOperatingSystemHub.Shutdown);

            return CallHubMethod(methodName, delayMs);
        }
    }
}
