using System;
using Solletra.IncuCyte.Hubs;
using Solletra.IncuCyte.Hubs.Clients;
using Solletra.IncuCyte.Models.Devices.DateTimeManagement;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Server;
using Solletra.Win32.DateTimeManagement;

namespace Solletra.IncuCyte.Web.Hubs
{
    /// <summary>
    /// The device's clock, time zone, restart and shutdown for the desktop client. Each call runs in
    /// its own server scope, committed only when the OS call did not throw; a failure goes into the
    /// response. The user named in the connection's query string is recorded with the change.
    /// </summary>
    public class DeviceOperatingSystemHub : SnHub<IDeviceOperatingSystemHubClient>, IDeviceOperatingSystemHub
    {
        public WebResponse SetDynamicTimeZone(DynamicTimeZoneInformation updatedTimeZone)
        {
            return Run(device => device.OS.SetDynamicTimeZone(new TimeZoneChangeRequest { UserName = UserName, UpdatedTimeZone = updatedTimeZone }));
        }

        public WebResponse SetTime(DateTime updatedDateTime)
        {
            return Run(device => device.OS.SetTime(new DateTimeChangeRequest { UserName = UserName, UpdatedDateTime = updatedDateTime }));
        }

        public WebResponse Restart(int delayMs)
        {
            return Run(device => device.OS.Restart(new PowerDownRequest { UserName = UserName, Mode = PowerDownModeCode.Restart, Delay_MS = delayMs }));
        }

        public WebResponse Shutdown(int delayMs)
        {
            return Run(device => device.OS.Shutdown(new PowerDownRequest { UserName = UserName, Mode = PowerDownModeCode.ShutDown, Delay_MS = delayMs }));
        }

        private string UserName
        {
            get { return Context.QueryString[IncuCyteConstants.Hubs.User.QueryParameters.UserName]; }
        }

        private WebResponse Run(Action<IncuCyteDeviceServer> change)
        {
            var response = new WebResponse();
            try
            {
                using (var device = Device())
                {
                    change(device);
                    device.Commit();
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }
            return response;
        }
    }
}
