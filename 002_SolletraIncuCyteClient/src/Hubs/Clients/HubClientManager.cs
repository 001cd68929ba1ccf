using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client;
using Solletra.IncuCyte.Client.Hubs.Proxies;
using Solletra.IncuCyte.Models.Devices;
using Solletra.Log;

namespace Solletra.IncuCyte.Client.Hubs.Clients
{
    /// <summary>
    /// The one SignalR connection of the desktop client to the device it is connected to
    /// (the device site's /signalr), with the hub proxies to call and the clients that receive
    /// the pushes. When the connection is lost for good it is opened again to the same device,
    /// with new proxies and clients, and Reconnected is raised with isFullReconnect true.
    /// </summary>
    public class HubClientManager : DisposableBase
    {
        private static readonly Lazy<HubClientManager> _instance = new Lazy<HubClientManager>(() => new HubClientManager());

        private readonly object _lock = new object();
        private HubConnection _connection;
        private IncuCyteDeviceClient _device;
        private bool _reopening;

        public static HubClientManager Instance
        {
            get { return _instance.Value; }
        }

        public class HubProxies
        {
            public DeviceStatusHubProxy DeviceStatusHub { get; internal set; }
        }

        public class HubClients
        {
            public DeviceStatusHubClient DeviceStatusHubClient { get; internal set; }

            public AnalysisHubClient AnalysisHubClient { get; internal set; }
        }

        public HubProxies Hubs { get; private set; }

        public HubClients Clients { get; private set; }

        /// <summary>
        /// Set while the device is expected to go away (a software update); a lost connection is
        /// then not reported.
        /// </summary>
        public bool SuppressReconnectingMessage { get; set; }

        public bool IsConnected
        {
            get { return State == ConnectionState.Connected; }
        }

        public bool IsConnecting
        {
            get { return State == ConnectionState.Connecting || State == ConnectionState.Reconnecting; }
        }

        public bool IsDisconnected
        {
            get { return State == ConnectionState.Disconnected; }
        }

        private ConnectionState State
        {
            get { return _connection?.State ?? ConnectionState.Disconnected; }
        }

        /// <summary>
        /// Raised after the connection came back; isFullReconnect is true when a new connection
        /// (with new Hubs and Clients) replaced the lost one.
        /// </summary>
        public event EventHandler<bool> Reconnected;

        /// <summary>
        /// Raised before the connection and its Hubs and Clients are dropped.
        /// </summary>
        public event EventHandler Disconnecting;

        /// <summary>
        /// Drops any current connection and connects to the device's hubs; the task ends when the
        /// connection has started.
        /// </summary>
        public Task Connect(IncuCyteDeviceClient device)
        {
            SnAssert.NotNull(device);
            AssertNotDisposed();
            lock (_lock)
            {
                Disconnect();
                _device = device;
                return Open();
            }
        }

        public void Disconnect()
        {
            lock (_lock)
            {
                _device = null;
                if (_connection == null)
                {
                    return;
                }

                Disconnecting?.Invoke(this, EventArgs.Empty);
                var connection = _connection;
                _connection = null;
                Hubs = null;
                Clients = null;
                connection.Dispose();
            }
        }

        private Task Open()
        {
            var siteUrl = IncuCyteDeviceUri.CorrectServiceUrl(Properties.Settings.Default.Solletra_IncuCyte_Client_WebApi, _device.DeviceDescriptor);
            var connection = new HubConnection(siteUrl);
            Hubs = new HubProxies { DeviceStatusHub = new DeviceStatusHubProxy(connection) };
            Clients = new HubClients
            {
                DeviceStatusHubClient = new DeviceStatusHubClient(connection.CreateHubProxy(DeviceStatusHubProxy.HubName)),
                AnalysisHubClient = new AnalysisHubClient(connection.CreateHubProxy(AnalysisHubClient.HubName))
            };
            connection.Reconnecting += () => ReportLostConnection(connection, null);
            connection.Reconnected += () => Reconnected?.Invoke(this, false);
            connection.Closed += () => OnClosed(connection);
            _connection = connection;
            return connection.Start();
        }

        private void ReportLostConnection(HubConnection connection, Exception error)
        {
            if (!SuppressReconnectingMessage)
            {
                GUILogger.Instance.WriteLog("Connection to the device's hubs at " + connection.Url + " lost; reconnecting. " + error?.Message);
            }
        }

        /// <summary>
        /// A connection that closed without Disconnect is opened again every few seconds until it
        /// starts or the manager is told to disconnect.
        /// </summary>
        private void OnClosed(HubConnection connection)
        {
            lock (_lock)
            {
                if (connection != _connection || _reopening)
                {
                    return;
                }

                _reopening = true;
            }

            ReportLostConnection(connection, connection.LastError);
            Task.Run(async () =>
            {
                try
                {
                    await Reopen(connection).ConfigureAwait(false);
                }
                finally
                {
                    _reopening = false;
                }
            });
        }

        private async Task Reopen(HubConnection connection)
        {
            while (true)
            {
                await Task.Delay(TimeSpan.FromSeconds(5)).ConfigureAwait(false);
                Task start;
                lock (_lock)
                {
                    if (connection != _connection || IsDisposed)
                    {
                        return;
                    }

                    Disconnecting?.Invoke(this, EventArgs.Empty);
                    connection.Dispose();
                    start = Open();
                    connection = _connection;
                }

                try
                {
                    await start.ConfigureAwait(false);
                    Reconnected?.Invoke(this, true);
                    return;
                }
                catch (Exception e)
                {
                    ReportLostConnection(connection, e);
                }
            }
        }

        protected override void Dispose(bool userCalled)
        {
            if (userCalled)
            {
                Disconnect();
            }

            base.Dispose(userCalled);
        }
    }
}
