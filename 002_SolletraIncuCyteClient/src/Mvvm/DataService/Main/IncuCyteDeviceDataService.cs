/*
 * Wraps the device checks a client needs before login: whether a server answers a ping, which
 * login modes the device offers, whether it predates a version boundary, and whether the client
 * runs in console mode. Each method hands off to a provider or static call and writes any
 * exception to both the trace and the GUI log. Only PingServer turns a failure into false; the
 * others rethrow.
 */
using System;
using Solletra.IncuCyte.Client.Activities.Connections;
using Solletra.IncuCyte.Client.Mvvm.Services.Main;
using Solletra.IncuCyte.Models.Devices;
using Solletra.Log;

namespace Solletra.IncuCyte.Client.Mvvm.DataService.Main
{
    public class IncuCyteDeviceDataService : IIncuCyteDeviceDataService
    {
        public bool PingServer(string serverName)
        {
            IPingReply pingReply;
            // A ping that throws and a null reply both yield false, so callers cannot tell an
            // unreachable server from a ping that failed to run.
            try
            {
                pingReply = new IncuCyteConnectionProviderServices().PingIncuCyte(serverName);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                return false;
            }
            if (pingReply == null)
                return false;

            // Any status other than Success, such as TimedOut, counts as unreachable.
            return pingReply.Status == System.Net.NetworkInformation.IPStatus.Success;
        }

        public DeviceLoginModes GetDeviceLoginModes(string serverName)
        {
            try
            {
                return IncuCyteDeviceClient.GetDeviceLoginModes(serverName);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                throw;
            }
        }

        public bool IsDevicePre2020C(string serverDescriptor)
        {
            try
            {
                return IncuCyteDeviceClient.IsDevicePre2020C(serverDescriptor);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                throw;
            }
        }

        public bool IsConsoleMode()
        {
            try
            {
                return IncuCyteZoomConsoleMode.IsZoomConsoleMode;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                throw;
            }
        }
    }
}
