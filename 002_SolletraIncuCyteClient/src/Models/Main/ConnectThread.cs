/*
 * Runs one connect-and-login attempt and turns each outcome callback into an event. It passes
 * itself to IncuCyteConnectionProvider as the outcomes handler, so the provider's calls to the On
 * methods raise this class's events. Subscribers must attach before Start, because an event raised
 * with no handler does nothing. An updating device, an incompatible version and a missing web
 * method all arrive as GuiDeviceVersionMismatch, told apart only by their messages.
 */
using System;
using System.Diagnostics;
using Solletra.Eventing.EventArguments;
using Solletra.IncuCyte.Activities.Connections;
using Solletra.IncuCyte.Client.Activities.Connections;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Client.Models.Main
{
    /// <summary>
    /// One connect and login attempt of the connect screens: runs the connection provider and
    /// raises one event for its outcome.
    /// </summary>
    public class ConnectThread : IIncuCyteConnectionProviderOutcomes
    {
        /// <summary>
        /// Kept only to pass to the provider and to name the server in messages.
        /// </summary>
        private readonly string ServerName;
        private readonly string UserName;
        private readonly string UserPasswordEncrypted;

        public ConnectThread(string serverName, string userName, string userPasswordEncrypted)
        {
            ServerName = serverName;
            UserName = userName;
            UserPasswordEncrypted = userPasswordEncrypted;
        }

        public event EventHandler<ConnectState> ConnectCompleted;
        public event EventHandler FindFailed;
        public event EventHandler<ExceptionEventArgs> ConnectFailed;
        public event EventHandler LoginFailed;
        public event EventHandler<GuiConnectionDisallowedEventArgs> GuiDeviceVersionMismatch;
        public event EventHandler<DeviceErrorStateEventArgs> DeviceErrorState;
        public event EventHandler CloseFormRequested;

        /// <summary>
        /// Connects and logs in on the calling thread; returns when the outcome's event was raised.
        /// </summary>
        public void Start()
        {
            // Runs synchronously and builds a new provider and services on every call, so each
            // Start is a separate attempt.
            new IncuCyteConnectionProvider(new IncuCyteConnectionProviderServices(), this, ServerName, UserName, UserPasswordEncrypted).ConnectAndLogin();
        }

        public void OnConnectCompleted(ConnectState val)
        {
            ConnectCompleted?.Invoke(this, val);
        }

        public void OnDeviceError(DeviceCriticalErrorState val)
        {
            DeviceErrorState?.Invoke(this, new DeviceErrorStateEventArgs(val));
        }

        public void OnUpdating()
        {
            // Not a version problem, but reported through the same event so the screen shows the
            // message.
            GuiDeviceVersionMismatch?.Invoke(this, new GuiConnectionDisallowedEventArgs($"{ServerName} is updating its software. Try again when the update has finished."));
        }

        /// <summary>
        /// Where the device names an installer for a matching client, the user is offered to run
        /// it; the connect screen then closes.
        /// </summary>
        public void OnNotConnectable(ConnectState val)
        {
            // When the device gives no minimum client version, its web version is shown in that
            // place. The cast to object lets ?? combine the two values.
            var message = $"This client cannot connect to {ServerName} (device version {val.WebVersion}, minimum client version {val.MinimumGuiVersion ?? (object)val.WebVersion}).";
            // Without an installer path only the message is shown, with no action to run.
            if (string.IsNullOrWhiteSpace(val.InstallerNetworkPath))
            {
                GuiDeviceVersionMismatch?.Invoke(this, new GuiConnectionDisallowedEventArgs(message));
                return;
            }
            GuiDeviceVersionMismatch?.Invoke(this, new GuiConnectionDisallowedEventArgs(
                message + " Install the matching client now?",
                () =>
                {
                    // Runs only when the action is invoked. It starts the installer from its
                    // network path, then asks the form to close.
                    Process.Start(val.InstallerNetworkPath);
                    CloseFormRequested?.Invoke(this, EventArgs.Empty);
                },
                true,
                "Starting the installer..."));
        }

        public void OnLoginFailed()
        {
            LoginFailed?.Invoke(this, EventArgs.Empty);
        }

        public void OnWebMethodNotFound()
        {
            GuiDeviceVersionMismatch?.Invoke(this, new GuiConnectionDisallowedEventArgs($"{ServerName} does not offer the connect service this client uses."));
        }

        public void OnExceptionPingFailed()
        {
            // Raises FindFailed, which carries no exception.
            FindFailed?.Invoke(this, EventArgs.Empty);
        }

        public void OnExceptionPingSucceeded(Exception val)
        {
            // The exception is passed on to ConnectFailed subscribers.
            ConnectFailed?.Invoke(this, new ExceptionEventArgs(val));
        }
    }
}
