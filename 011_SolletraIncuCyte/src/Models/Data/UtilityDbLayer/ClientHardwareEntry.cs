/*
 * Holds one snapshot of a client machine's hardware in public fields and turns it into an insert
 * for the ClientHardwareEntries table. A caller fills the fields, then takes the values from
 * GetSqlParameters and the command text from GetSqlInsertCommand. Both use the same dictionary
 * keys as column names, so the text and its values line up. The creation time is stamped when the
 * object is constructed, not when the row is written.
 */
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Data.UtilityDbLayer
{
    /// <summary>
    /// One row of the ClientHardwareEntries table: the client machine's hardware.
    /// </summary>
    public class ClientHardwareEntry : UtilityDbEntry
    {
        public DateTime CreatedAt;
        public string ClientMachineName;
        public string ClientGuid;
        public string Manufacturer;
        public string Model;
        public string MainboardManufacturer;
        public string MainboardModel;
        /// <summary>
        /// The nullable fields stay null when nothing sets them, and an empty nullable boxed into
        /// the parameter dictionary becomes a null reference.
        /// </summary>
        public int? ProcessorNumber;
        public string ProcessorModel;
        public string ProcessorType;
        public int? ProcessorSpeed;
        public int? ProcessorCores;
        public int? ProcessorTotalLogicalCores;
        public bool? ProcessorHyperThreading;
        public long? Memory;
        public string DisplayAdapterModel;
        public string MonitorResolutions;

        public ClientHardwareEntry()
        {
            // Local time, not UTC, like UsageEntry.
            CreatedAt = DateTime.Now;
        }

        /// <summary>
        /// The values by column name, passed as the insert command's parameters.
        /// </summary>
        public IDictionary<string, object> GetSqlParameters()
        {
            // The keys serve as column names in the command text, so each must match the table's
            // column. A new dictionary is built on every call.
            return new Dictionary<string, object>
            {
                { "CreatedAt", CreatedAt },
                { "ClientMachineName", ClientMachineName },
                { "ClientGuid", ClientGuid },
                { "Manufacturer", Manufacturer },
                { "Model", Model },
                { "MainboardManufacturer", MainboardManufacturer },
                { "MainboardModel", MainboardModel },
                { "ProcessorNumber", ProcessorNumber },
                { "ProcessorModel", ProcessorModel },
                { "ProcessorType", ProcessorType },
                { "ProcessorSpeed", ProcessorSpeed },
                { "ProcessorCores", ProcessorCores },
                { "ProcessorTotalLogicalCores", ProcessorTotalLogicalCores },
                { "ProcessorHyperThreading", ProcessorHyperThreading },
                { "Memory", Memory },
                { "DisplayAdapterModel", DisplayAdapterModel },
                { "MonitorResolutions", MonitorResolutions }
            };
        }

        public String GetSqlInsertCommand()
        {
            // The column list comes from a fresh GetSqlParameters dictionary, so adding an entry
            // there is enough for the field to appear in the command. Only the keys are used here.
            return GetSqlInsertCommand("ClientHardwareEntries", GetSqlParameters().Keys);
        }
    }
}
