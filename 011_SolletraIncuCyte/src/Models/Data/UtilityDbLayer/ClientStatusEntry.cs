/*
 * Holds one sample of the client machine's and this process's memory counters and disk partition
 * figures, and turns it into an insert for the ClientStatusEntries table. A caller fills the
 * fields, then uses GetSqlParameters for the values and GetSqlInsertCommand for the command text.
 * The column names in both come from the same dictionary keys. The sample time is stamped at
 * construction, so a caller that fills the fields later still records the earlier time.
 */
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Data.UtilityDbLayer
{
    /// <summary>
    /// One row of the ClientStatusEntries table: the client machine's and process's memory and disk use at one time.
    /// </summary>
    public class ClientStatusEntry : UtilityDbEntry
    {
        public DateTime CreatedAt;
        public string ClientMachineName;
        public string ClientGuid;
        /// <summary>
        /// Every counter is nullable, so a reading that is never set stays null and becomes a null
        /// reference once it is boxed into the parameter dictionary.
        /// </summary>
        public long? WindowsMemoryPhysicalTotal;
        public long? WindowsMemoryPhysicalFree;
        public long? WindowsMemoryPagedTotal;
        public long? WindowsMemoryPagedFree;
        public long? WindowsMemoryVirtualTotal;
        public long? WindowsMemoryVirtualFree;
        public long? ClientMemoryPhysicalSystem;
        public long? ClientMemoryPhysicalWorkingSet;
        public long? ClientMemoryPhysicalWorkingSetPeak;
        public long? ClientMemoryPagedSystem;
        public long? ClientMemoryPaged;
        public long? ClientMemoryPagedPeak;
        public long? ClientMemoryVirtual;
        public long? ClientMemoryVirtualPeak;
        /// <summary>
        /// The disk partition values are strings that pass through unchanged. Nothing here parses
        /// or checks their content.
        /// </summary>
        public string WindowsDiskPartitionsTotal;
        public string WindowsDiskPartitionsFree;

        public ClientStatusEntry()
        {
            // Local time, not UTC, like UsageEntry.
            CreatedAt = DateTime.Now;
        }

        /// <summary>
        /// The values by column name, passed as the insert command's parameters.
        /// </summary>
        public IDictionary<string, object> GetSqlParameters()
        {
            // The same keys name the columns in the insert command, so each key must be spelled
            // exactly as the table's column. A new dictionary is built on every call.
            return new Dictionary<string, object>
            {
                { "CreatedAt", CreatedAt },
                { "ClientMachineName", ClientMachineName },
                { "ClientGuid", ClientGuid },
                { "WindowsMemoryPhysicalTotal", WindowsMemoryPhysicalTotal },
                { "WindowsMemoryPhysicalFree", WindowsMemoryPhysicalFree },
                { "WindowsMemoryPagedTotal", WindowsMemoryPagedTotal },
                { "WindowsMemoryPagedFree", WindowsMemoryPagedFree },
                { "WindowsMemoryVirtualTotal", WindowsMemoryVirtualTotal },
                { "WindowsMemoryVirtualFree", WindowsMemoryVirtualFree },
                { "ClientMemoryPhysicalSystem", ClientMemoryPhysicalSystem },
                { "ClientMemoryPhysicalWorkingSet", ClientMemoryPhysicalWorkingSet },
                { "ClientMemoryPhysicalWorkingSetPeak", ClientMemoryPhysicalWorkingSetPeak },
                { "ClientMemoryPagedSystem", ClientMemoryPagedSystem },
                { "ClientMemoryPaged", ClientMemoryPaged },
                { "ClientMemoryPagedPeak", ClientMemoryPagedPeak },
                { "ClientMemoryVirtual", ClientMemoryVirtual },
                { "ClientMemoryVirtualPeak", ClientMemoryVirtualPeak },
                { "WindowsDiskPartitionsTotal", WindowsDiskPartitionsTotal },
                { "WindowsDiskPartitionsFree", WindowsDiskPartitionsFree }
            };
        }

        public String GetSqlInsertCommand()
        {
            // Only the keys are read here, so the field values at this moment don't change the
            // command text.
            return GetSqlInsertCommand("ClientStatusEntries", GetSqlParameters().Keys);
        }
    }
}
