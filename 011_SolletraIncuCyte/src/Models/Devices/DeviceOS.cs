namespace Solletra.IncuCyte.Models.Devices
{
    using Solletra.IncuCyte.Models.Devices.DateTimeManagement;
    using Solletra.IncuCyte.Models.Devices.HardwareControls;
    using Solletra.IncuCyte.Models.Devices.PowerDowns;
    using Solletra.IncuCyte.Repositories.Locals;
    using Solletra.IncuCyte.Services.AppWindowsServices;
    using Solletra.IisManagement;
    using Solletra.OSes.Windows;

    public class DeviceOS
    {
        private LocalRepositorySet RepositorySet;

        public DeviceOS(HardwareControl aSenior, WinOS aOS, LocalRepositorySet aRepositorySet)
        {
            // All three dependencies must be non-null. Every operation below uses them.
            SnAssert.NotNull(aSenior, aOS, aRepositorySet);

            this.Senior = aSenior;
            this.WinOS = aOS;
            this.RepositorySet = aRepositorySet;
        }

        public HardwareControl Senior { get; private set; }

        public WinOS WinOS { get; private set; }

        /// <summary>
        /// Performs a system shutdown
        /// </summary>
        public void Shutdown(PowerDownRequest request)
        {
            // Send a message to the DeviceSignaler
            this.Senior.Signaler.HostShutdown();

            // Send a named message via WCF to HC machine
            bool forceShutdown = this.RepositorySet.AppSettings.ForceShutdownRestart;

            // The client is disposed before logging. If the WCF call throws, the shutdown is not
            // logged.
            using (AppWindowsServiceClient windowsServiceClient = new AppWindowsServiceClient())
            {
                // Issue shutdown command
                windowsServiceClient.ShutdownHost(request, forceShutdown);
            }

            // Record the request
            this.RepositorySet.Logs.AddClientEntry("'{0}' shutdown the controller.", request.UserName);
        }

        /// <summary>
        /// Performs a system restart
        /// </summary>
        public void Restart(PowerDownRequest request)
        {
            // Send a message to the DeviceSignaler
            this.Senior.Signaler.HostReboot();

            // Send a named message via WCF to HC machine
            bool forceShutdown = this.RepositorySet.AppSettings.ForceShutdownRestart;

            using (AppWindowsServiceClient windowsServiceClient = new AppWindowsServiceClient())
            {
                // Issue restart command
                windowsServiceClient.RestartHost(request, forceShutdown);
            }

            // Record the request
            this.RepositorySet.Logs.AddClientEntry("'{0}' restarted the controller.", request.UserName);
        }

        /// <summary>
        /// Performs a system time zone sync
        /// </summary>
        public void SetDynamicTimeZone(TimeZoneChangeRequest request)
        {
            // The allowance depends on the current activity, and the same value is used both for
            // the host call and for the service restart.
            int shutdownTimeoutMilliseconds = this.RepositorySet.AppSettings.GetCurrentSrStopAllowance_ms();

            using (AppWindowsServiceClient windowsServiceClient = new AppWindowsServiceClient())
            {
                // Time zone is changed on the HC
                windowsServiceClient.SetHostDynamicTimeZone(request.UpdatedTimeZone, shutdownTimeoutMilliseconds);
            }

            // The service is restarted after the host time zone has changed, so that it picks up
            // the new zone.
            this.Senior.Restart(shutdownTimeoutMilliseconds);

            // IncuCyte time zones are processed during GUI startup, so perform an IIS restart to ensure GUI also isn't running stale timeZone properties
            new IisManager().RestartUsingNewProcess();

            // Record the request
            this.RepositorySet.Logs.AddClientEntry("'{0}' Synchronized IncuCyte TimeZone.", request.UserName);
        }

        public void SetTime(DateTimeChangeRequest request)
        {
            // Send a named message via WCF to HC machine

            using (AppWindowsServiceClient windowsServiceClient = new AppWindowsServiceClient())
            {
                // Issue set time command
                windowsServiceClient.SetHostTime(request.UpdatedDateTime);
            }

            // Record the request
            this.RepositorySet.Logs.AddClientEntry("'{0}' Synchronized IncuCyte Time to '{1}'.", request.UserName, request.UpdatedDateTime.ToString("MM/dd/yy HH:mm:ss"));
        }
    }
}
