/*
 * Reads log entries capped by a count and a filter code, optionally narrowed by source, and writes
 * client, error and maintenance entries.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Logs.System;

namespace Solletra.IncuCyte.Apis
{
    public interface ILogEntryApi
    {
        IEnumerable<LogEntry> GetLogEntries(Int32 top, LogEntryFilterTypeCode filter);
        IEnumerable<LogEntry> GetLogEntries(Int32 top, LogEntryFilterTypeCode filter, LogEntrySourceTypeCode source);
        /// <summary>
        /// Client entries take a format string with a params argument array in String.Format style,
        /// while maintenance entries take one finished string.
        /// </summary>
        void AddClientEntry(String format, params Object[] args);
        void AddClientErr(String format, params Object[] args);
        void AddMaintenanceLogEntry(String entry);
    }
}
