using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Data.UtilityDbLayer
{
    /// <summary>
    /// One row of the ClientSoftwareEntries table: the client machine's Windows and .NET versions.
    /// </summary>
    public class ClientSoftwareEntry : UtilityDbEntry
    {
        public DateTime CreatedAt;
        public string ClientMachineName;
        public string ClientGuid;
        public string WindowsEdition;
        public string WindowsServicePack;
        public string WindowsVersion;
        public string WindowsPlatform;
        public string WindowsSystemType;
        public string WindowsNetVersions;

        public ClientSoftwareEntry()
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
                { "WindowsEdition", WindowsEdition },
                { "WindowsServicePack", WindowsServicePack },
                { "WindowsVersion", WindowsVersion },
                { "WindowsPlatform", WindowsPlatform },
                { "WindowsSystemType", WindowsSystemType },
                { "WindowsNetVersions", WindowsNetVersions }
            };
        }

        public String GetSqlInsertCommand()
        {
            return GetSqlInsertCommand("ClientSoftwareEntries", GetSqlParameters().Keys);
        }
    }
}
