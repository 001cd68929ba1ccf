/*
 * Powers down or reboots the local machine. Hardware control is told first, then the calling
 * thread sleeps for the stop allowance, then the matching WinOS method runs with the force flag.
 */
using System;
using System.Threading;
using Solletra.IncuCyte.Models.Devices.HardwareControls;
using Solletra.OSes.Windows;

namespace Solletra.IncuCyte.Services.ShutdownRestartTimeManagement
{
    public class LocalShutdownRestartServices
    {
        public void ShutdownHost(int srStopAllowance_ms, bool forceShutdown)
        {
            var hc = new HardwareControl();
            hc.HostShutdown();

            var winOS = new WinOS();
	        DelayedShutdownRestartWinOS(srStopAllowance_ms, forceShutdown, winOS.Shutdown);
        }

        public void RestartHost(int srStopAllowance_ms, bool forceRestart)
        {
            var hc = new HardwareControl();
            hc.HostReboot();


            var winOS = new WinOS();
            DelayedShutdownRestartWinOS(srStopAllowance_ms, forceRestart, winOS.Reboot);
        }

        private void DelayedShutdownRestartWinOS(int delay_ms, bool forceShutdownRestart, Action<bool> shutdownOrRestart_args_force)
        {
	        const int MIN_SHUTDOWN_RESTART_DELAY_MS = 5000;
	        // The wait is never shorter than five seconds: a request of 2000 ms waits 5000 ms, and
	        // one of 8000 ms waits 8000 ms. Thread.Sleep blocks the caller for the whole wait.
	        if(delay_ms < MIN_SHUTDOWN_RESTART_DELAY_MS)
	        {
		        delay_ms = MIN_SHUTDOWN_RESTART_DELAY_MS;
	        }

            Thread.Sleep(delay_ms);
            shutdownOrRestart_args_force(forceShutdownRestart);
        }

    }
}
