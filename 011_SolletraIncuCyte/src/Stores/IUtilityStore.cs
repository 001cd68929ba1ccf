/*
 * Records client connect, hardware, software, status and usage entries, and returns a usage report
 * string for one client GUID.
 */
using Solletra.IncuCyte.Models.Data.UtilityDbLayer;

namespace Solletra.IncuCyte.Stores
{
    public interface IUtilityStore
    {
        void AddClientConnectEntry(ClientConnectEntry entry);
        void AddClientHardwareEntry(ClientHardwareEntry entry);
        void AddClientSoftwareEntry(ClientSoftwareEntry entry);
        void AddClientStatusEntry(ClientStatusEntry entry);
        void AddUsageEntry(UsageEntry entry);
        /// <summary>
        /// This is the batch counterpart of AddUsageEntry, and it takes a UsageEntries object
        /// rather than an IEnumerable.
        /// </summary>
        void AddUsageEntries(UsageEntries entries);
        string GetUsageReport(string clientGuid, int numberOfRows, int xmlIndent);
    }
}
