/*
 * Relays chat over SignalR: messages to everyone, to a group or to one user, plus group membership
 * and lists of users and groups. Two static dictionaries hold state across hub instances:
 * connection id to user name, filled in OnConnected from the query string and cleared in
 * OnDisconnected, and group name to member connection ids. Each message and group action first
 * reports the caller's activity to ChatUserStateHub, then notifies clients. Dictionary changes
 * happen under a lock, and SignalR group membership is updated after the lock is released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Solletra.IncuCyte.Models.Example;

namespace Solletra.IncuCyte.Web.Hubs
{
    public class ChatHub : Hub<IChatClient>
    {
        static ChatHub()
        {
            _userMapping = new Dictionary<string, string>();
            _groups = new Dictionary<string, List<string>>();
        }

        /// <summary>
        /// Keyed by connection id, so one user name can appear under several connections.
        /// </summary>
        static readonly Dictionary<String, String> _userMapping;
        /// <summary>
        /// A group exists here only while it has at least one member connection.
        /// </summary>
        static readonly Dictionary<String, List<String>> _groups;

        #region Chat

        public void NewMessage(string message) {
            ChatUserStateHub.UpdateLastInteraction(Clients.CallerState.userName);
            Clients.All.SendMessage(Clients.CallerState.userName, message);
        }
        public void NewGroupMessage(string groupName, string message) {
            ChatUserStateHub.UpdateLastInteraction(Clients.CallerState.userName);
            // The sender's name is looked up by connection id in _userMapping, not taken from
            // caller state as in the other methods.
            Clients.Group(groupName).SendGroupMessage(_userMapping[Context.ConnectionId], groupName, message);
        }
        public void NewPrivateMessage(string toUser, string message) {
            ChatUserStateHub.UpdateLastInteraction(Clients.CallerState.userName);

            // create a list of all the connections of the sender and the recipient
            // by iterating over the _userMapping and select all the connections of the recipient and caller
            List<string> listOfConnections = new List<string>{ Context.ConnectionId };
            // Every connection mapped to toUser gets the message, so a user with two open
            // connections sees it on both; the caller's own connection is included so the sender
            // sees its copy.
            IEnumerable<string> toUserConnections = _userMapping
                .Where(m => m.Value.Equals(toUser))
                .Select(m => m.Key);
            listOfConnections.AddRange(toUserConnections);
            Clients.Clients(listOfConnections).SendPrivateMessage(Clients.CallerState.userName, toUser, message);
        }

        #endregion

        #region Managing Group

        public async Task JoinGroup(string groupName) {
            ChatUserStateHub.UpdateLastInteraction(Clients.CallerState.userName);
            bool groupExists;
            // Checking and adding under one lock keeps two concurrent joins from both creating the
            // same group.
            lock (_groups) {
                groupExists = _groups.ContainsKey (groupName);

                if (groupExists) {
                    if (_groups [groupName].Contains (Context.ConnectionId)) {
                        // A repeat join by the same connection returns without sending any
                        // notification.
                        return;
                    }
                } else {
                    _groups.Add(groupName,new List<string>());
                }
                _groups [groupName].Add (Context.ConnectionId);
            }

            await Groups.Add (Context.ConnectionId, groupName);

            // The first joiner creates the group, which everyone is told about; later joins notify
            // only the group's members, the caller included since Groups.Add has finished.
            if (groupExists) {
                Clients.Group (groupName).NotifyUserJoinedGroup (Clients.CallerState.userName, groupName);
            } else {
                Clients.All.NotifyGroupCreated (Clients.CallerState.userName, groupName);
            }
        }
        public async Task LeaveGroup (string groupName) {
            ChatUserStateHub.UpdateLastInteraction(Clients.CallerState.userName);
            lock (_groups) {
                if (!_groups [groupName].Contains (Context.ConnectionId)) {
                    return;
                }

                _groups [groupName].Remove (Context.ConnectionId);
                // Removing the last member deletes the group, so it drops out of GetGroupList.
                if (_groups [groupName].Count == 0) {
                    _groups.Remove (groupName);
                }
            }

            await Groups.Remove (Context.ConnectionId, groupName);

            Clients.Group (groupName).NotifyUserLeftGroup (Clients.CallerState.userName, groupName);
            // The caller is told separately because it has already left the SignalR group.
            Clients.Caller.NotifyUserLeftGroup (Clients.CallerState.userName, groupName);
        }

        #endregion

        #region Connection State

        public IEnumerable<string> GetUserList() {
            // Each connection contributes its name once, so a user with two connections is listed
            // twice.
            return _userMapping.Values.OrderBy(s => s);
        }
        public IEnumerable<string> GetGroupList() {
            return _groups.Keys.OrderBy(s => s);
        }

        public override Task OnConnected()
        {
            string userName = Context.QueryString["username"];
            ChatUserStateHub.NotifyUserJoined(userName);
            lock (_userMapping) {
                _userMapping.Add(Context.ConnectionId, userName);
            }

            return base.OnConnected();
        }
        public override Task OnDisconnected(bool stopCalled)
        {
            string userName;
            lock (_userMapping) {
                // The name is read before removal so that ChatUserStateHub can be told who left.
                userName = _userMapping[Context.ConnectionId];
                _userMapping.Remove(Context.ConnectionId);
            }
            ChatUserStateHub.NotifyUserLeft(userName);

            return base.OnDisconnected(stopCalled);
        }

        #endregion
    }
}
