/*
 * Tracks chat users' last activity and pushes join, leave, activity and inactivity events to every
 * client of this hub. The static members send through the hub context, so they work from outside a
 * hub call. A dictionary keyed by user name holds the last interaction time and is locked on every
 * access.
 */
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Solletra.IncuCyte.Web.Hubs
{
    public class ChatUserStateHub : Hub
    {
        /// <summary>
        /// Resolved once, so the static methods can broadcast without a hub instance.
        /// </summary>
        private static readonly IHubContext _chatUserStateHub;
        private static readonly Dictionary<string, DateTime> _lastInteractions;
        /// <summary>
        /// Held in a static field so the timer stays alive for as long as the type does.
        /// </summary>
        private static readonly Timer _inactivityTimer;

        static ChatUserStateHub()
        {
            _chatUserStateHub = GlobalHost.ConnectionManager.GetHubContext<ChatUserStateHub>();
            _lastInteractions = new Dictionary<string, DateTime>();
            // First tick is immediate, then one every 5000 ms; the constructor runs on first use
            // of this type.
            _inactivityTimer = new Timer(RefreshInactiveUsers, null, 0, 5000);
        }

        public static void NotifyUserJoined(string userName)
        {
            // The indexer also takes a user name already tracked, so a second connection of the
            // same user joins again instead of throwing.
            lock (_lastInteractions)
            {
                _lastInteractions[userName] = DateTime.Now;
            }
            _chatUserStateHub.Clients.All.notifyUserJoined(userName);
        }

        public static void NotifyUserLeft(string userName)
        {
            lock (_lastInteractions)
            {
                _lastInteractions.Remove(userName);
            }
            _chatUserStateHub.Clients.All.notifyUserLeft(userName);
        }

        public static void UpdateLastInteraction(string userName)
        {
            lock (_lastInteractions)
            {
                _lastInteractions[userName] = DateTime.Now;
            }
            _chatUserStateHub.Clients.All.notifyUserActive(userName);
        }

        private static void RefreshInactiveUsers(object state)
        {
            // A user last active 50 seconds ago falls before this cutoff and is listed.
            var inactiveMoment = DateTime.Now.Subtract(TimeSpan.FromSeconds(45));
            List<string> inactiveUsers;
            lock (_lastInteractions)
            {
                // Inactive users stay in the dictionary, so each tick reports them again until
                // they interact or leave.
                inactiveUsers = _lastInteractions.Where(x => x.Value < inactiveMoment).Select(x => x.Key).ToList();
            }

            // Broadcast outside the lock on every tick, even when the list is empty.
            _chatUserStateHub.Clients.All.notifyUsersInactive(inactiveUsers);
        }
    }
}
