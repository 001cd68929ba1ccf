using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Data.UtilityDbLayer
{
    /// <summary>
    /// One row of the ClientConnectEntries table: a client connecting to or disconnecting from the device, with what it runs as.
    /// </summary>
    public class ClientConnectEntry : UtilityDbEntry
    {
        public DateTime CreatedAt;
        public string ClientMachineName;
        public string ClientGuid;
        public string ClientPath;
        public string ClientVersion;
        public string ClientType;
        public bool? ClientRunAsAdministrator;
        public string ClientNetClrVersions;
        public int? UserID;
        public string WindowsUserName;
        public string WindowsDomain;
        public bool? WindowsUserIsAdministrator;
        public bool? ConnectDisconnect;

        public ClientConnectEntry()
        {
            // Local time, not UTC, like UsageEntry.
            CreatedAt = DateTime.Now;
        }

        /// <summary>
        /// The values by column name, passed as the insert command's parameters.
        /// </summary>
        public IDictionary<string, object> GetSqlParameters()
        {
            return new Dictionary<string, object>
            {
                { "CreatedAt", CreatedAt },
                { "ClientMachineName", ClientMachineName },
                { "ClientGuid", ClientGuid },
                { "ClientPath", ClientPath },
                { "ClientVersion", ClientVersion },
                { "ClientType", ClientType },
                { "ClientRunAsAdministrator", ClientRunAsAdministrator },
                { "ClientNetClrVersions", ClientNetClrVersions },
                { "UserID", UserID },
                { "WindowsUserName", WindowsUserName },
                { "WindowsDomain", WindowsDomain },
                { "WindowsUserIsAdministrator", WindowsUserIsAdministrator },
                { "ConnectDisconnect", ConnectDisconnect }
            };
        }

        public String GetSqlInsertCommand()
        {
            return GetSqlInsertCommand("ClientConnectEntries", GetSqlParameters().Keys);
        }
    }
}
