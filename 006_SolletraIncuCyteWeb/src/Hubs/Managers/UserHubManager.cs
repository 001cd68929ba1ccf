/*
 * Keeps a map from connection ID to user name for the user hub and uses its client proxy to warn
 * others about a software update. A lazily created single instance holds the map, which is locked
 * on add and remove. The count reflects connections, not distinct users.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNet.SignalR.Hubs;
using Solletra.IncuCyte.Hubs.Clients;
using Solletra.IncuCyte.Models.Services;

namespace Solletra.IncuCyte.Web.Hubs.Managers
{
    public class UserHubManager : HubManager<UserHub, IUserHubClient>
    {
        private static readonly Lazy<UserHubManager> _instance = new Lazy<UserHubManager>(() => new UserHubManager());
        private readonly Dictionary<string, string> _userMapping;

        private UserHubManager()
        {
            _userMapping = new Dictionary<string, string>();
        }

        public static UserHubManager Instance
        {
            get { return _instance.Value; }
        }

        public WebResponse WarnOfSoftwareUpdate(string userName, string userConnectionId)
        {
            var response = new WebResponse();

            try
            {
                // Instance is the same object as this, since only the Lazy calls the private
                // constructor. AllExcept leaves out the caller's own connection.
                Instance.Clients.AllExcept(userConnectionId).WarnOfSoftwareUpdate(new WebResponse<string>(userName));
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }

            return response;
        }

        public WebResponse<int> GetConnectedUserCount()
        {
            var response = new WebResponse<int>();

            try
            {
                // Counts connections, so one user connected twice counts as two.
                response.Data = _userMapping.Count;
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }
            return response;
        }

        public void AddConnectedUser(string connectionId, string userName)
        {
            // Blank or null names are never stored, so such connections are not counted.
            if (string.IsNullOrWhiteSpace(userName))
            {
                return;
            }

            lock (_userMapping)
            {
                // Dictionary.Add throws ArgumentException if the connection ID is already present.
                _userMapping.Add(connectionId, userName);
            }
        }

        public void RemoveConnectedUser(string connectionId)
        {
            lock (_userMapping)
            {
                // An unknown connection ID is ignored without error.
                _userMapping.Remove(connectionId);
            }
        }
    }
}
