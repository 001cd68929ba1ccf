/*
 * Supplies a shutdown/restart control with checks for running jobs, the controller and a console
 * user, plus device activity, session context and delayed Restart and Shutdown calls.
 */
using System;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Apis
{
    public interface IShutdownRestartApi
    {
        Boolean AnyCurrentViaClientJobsRunning();

        String ControllerMachineName();
        DeviceActivity DeviceActivity(Boolean bypassCache);
        Boolean IsClientRunningOnController();
        Boolean ConsoleGuiUserPresent();
        /// <summary>
        /// Restart and Shutdown take an Int32 delay, in milliseconds according to the parameter
        /// names.
        /// </summary>
        void Restart(Int32 delay_ms);
        void Shutdown(Int32 delay_ms);
        String SessionIdentifier();
        SessionType SessionType();
    }
}
