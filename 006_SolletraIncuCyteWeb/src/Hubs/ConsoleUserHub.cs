/*
 * Lets console-mode connections sign up and lets callers relay shutdown requests to them. SignalR
 * creates a hub instance per call, so the static list of console connection IDs carries state
 * between connect, disconnect and query calls. The SignalR group is used for sending, while the
 * list answers whether any console user is present.
 */
using Microsoft.AspNet.SignalR;
using Solletra.IncuCyte.Hubs;
using Solletra.IncuCyte.Hubs.Clients;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Services;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Web.Hubs
{
    public class ConsoleUserHub : Hub<IConsoleUserHubClient>, IConsoleUserHub
    {
        private static readonly List<string> _consoleUserIds = new List<string>();
        private const string ConsoleUserGroup = "ConsoleUserGroup";

        public WebResponse<bool> AreConsoleUsersConnected()
        {
            return new WebResponse<bool>
            {
                Data = _consoleUserIds.Count > 0
            };
        }

        /// <summary>
        /// The returned response carries no data and only confirms the relay.
        /// </summary>
        public WebResponse SendReShutNotification(PowerDownRequest powerDownRequest)
        {
            var response = new WebResponse();

            Clients.Group(ConsoleUserGroup).SendReShutNotification(powerDownRequest);

            return response;
        }

        public override Task OnConnected()
        {
            // Only connections whose consoleUserMode query value is "on", in any case, are
            // tracked.
            if (Context.QueryString.Get("consoleUserMode").Equals("on", System.StringComparison.InvariantCultureIgnoreCase))
            {
                _consoleUserIds.Add(Context.ConnectionId);
                Groups.Add(Context.ConnectionId, ConsoleUserGroup);
            }

            return base.OnConnected();
        }

        public override Task OnDisconnected(bool stopCalled)
        {
            // Runs for every connection; removing an ID that was never added leaves the list
            // unchanged.
            _consoleUserIds.Remove(Context.ConnectionId);
            Groups.Remove(Context.ConnectionId, ConsoleUserGroup);

            return base.OnDisconnected(stopCalled);
        }
    }
}
