/*
 * Implements the utility data and reporting operations for an archive store set by refusing them.
 * Every method, whether it would add a client or usage entry or build a usage report, throws
 * IcNotExpectedFunctionalityException without reading its arguments or opening a repository set.
 */
using Solletra.IncuCyte.Models.Data.UtilityDbLayer;

namespace Solletra.IncuCyte.Stores.Archives
{
    public class UtilityStore : ArchiveStoreBase, IUtilityStore
    {
        public UtilityStore(ArchiveStoreSet aStoreSet) : base(aStoreSet)
        {

        }
       
        #region UtilityDataService

        public void AddClientConnectEntry(ClientConnectEntry entry)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void AddClientHardwareEntry(ClientHardwareEntry entry)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void AddClientSoftwareEntry(ClientSoftwareEntry entry)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void AddClientStatusEntry(ClientStatusEntry entry)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void AddUsageEntry(UsageEntry entry)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void AddUsageEntries(UsageEntries entries)
        {
            throw new IcNotExpectedFunctionalityException();
        }
        #endregion

        #region UtilityReportingService
        /// <summary>
        /// The report parameters (client guid, row count and indent) are never read, and the call
        /// fails the same way as the add methods.
        /// </summary>
        public string GetUsageReport(string clientGuid, int numberOfRows, int xmlIndent)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        #endregion
    }
}
