using System;
using System.Collections.Generic;
using Microsoft.AspNet.SignalR.Client;
using Solletra.IncuCyte.Hubs;
using Solletra.IncuCyte.Hubs.Clients;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Interfaces;

namespace Solletra.IncuCyte.Client.Hubs.Clients
{
    /// <summary>
    /// The console user's connection to the device's ConsoleUserHub: it joins in console user mode
    /// and hands each restart or shutdown notice to the handler. KeepAlive starts the connection
    /// again when it has closed.
    /// </summary>
    public class PowerDownCallbackClient : DisposableBase, IKeepAlive, IConsoleUserHubClient
    {
        public const string HubName = "ConsoleUserHub";

        private readonly HubConnection _connection;
        private readonly Action<PowerDownRequest> _handler;

        /// <summary>
        /// clientGuid kept a machine's callback address apart between registrations; each SignalR
        /// connection has its own id, so nothing more is needed for it.
        /// </summary>
        public PowerDownCallbackClient(string machineName, Guid clientGuid, Action<PowerDownRequest> handler)
        {
            SnAssert.NotNull(machineName, handler);
            _handler = handler;
            var siteUrl = IncuCyteDeviceUri.CorrectServiceUrl(Properties.Settings.Default.Solletra_IncuCyte_Client_WebApi, machineName);
            _connection = new HubConnection(siteUrl, new Dictionary<string, string> { { QueryStringParameters.ConsoleUserMode, "on" } });
            _connection.CreateHubProxy(HubName).On<PowerDownRequest>(nameof(IConsoleUserHubClient.SendReShutNotification), SendReShutNotification);
            _connection.Start();
        }

        public void SendReShutNotification(PowerDownRequest powerDownRequest)
        {
            _handler(powerDownRequest);
        }

        public void KeepAlive()
        {
            AssertNotDisposed();
            if (_connection.State == ConnectionState.Disconnected)
            {
                _connection.Start();
            }
        }

        protected override void Dispose(bool userCalled)
        {
            if (userCalled)
            {
                _connection.Dispose();
            }

            base.Dispose(userCalled);
        }
    }
}
