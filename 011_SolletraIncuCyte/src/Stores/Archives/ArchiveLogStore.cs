/*
 * Serves the log entries stored in an archive through ILogStore: each call opens a fresh
 * ArchiveRepositorySet on the archive directory and disposes it when the call returns.
 * AddMaintenanceLogEntry is the only write that reaches the repository; every other Add method
 * returns 0 without storing anything.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Logs.System;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Stores.Archives
{
    /// <summary>
    /// The log store of an archive session.
    /// </summary>
    public class ArchiveLogStore : ArchiveStoreBase, ILogStore
    {
        #region "Construction"
        public ArchiveLogStore(ArchiveStoreSet a) : base(a)
        {
        }
        #endregion "Construction"


        #region ILogStore
        /// <summary>
        /// All three GetLogEntries overloads forward their arguments unchanged to the repository's
        /// Logs, and the repository set is disposed once the result has been returned.
        /// </summary>
        public IEnumerable<LogEntry> GetLogEntries(int top, LogEntryFilterTypeCode filter)
        {
            using (var store = CreateRepoSet())
            {
                return store.Logs.GetLogEntries(top, filter);
            }
        }

        public IEnumerable<LogEntry> GetLogEntries(int top, LogEntryFilterTypeCode filter, LogEntrySourceTypeCode source)
        {
            using (var store = CreateRepoSet())
            {
                return store.Logs.GetLogEntries(top, filter, source);
            }
        }

        public IEnumerable<LogEntry> GetLogEntries(DateTime dt)
        {
            using (var store = CreateRepoSet())
            {
                return store.Logs.GetLogEntries(dt);
            }
        }


        /// <summary>
        /// Returns 0 and ignores format and args, as do the device, calibration and archive Add
        /// methods below, so none of those entries are recorded in an archive session.
        /// </summary>
        public int AddClientEntry(string format, params object[] args)
        {
            return 0;
        }

        public int AddClientErr(string format, params object[] args)
        {
            return 0;
        }


        public int AddMaintenanceLogEntry(string entry)
        {
            // Starts at 0 so the method still has a value to return, and is overwritten by the ID
            // that the repository hands back.
            int maintenanceEntryID = 0;
            using (var store = CreateRepoSet())
            {
                maintenanceEntryID = store.Logs.AddMaintenanceLogEntry(entry);
                // Commits only after the add succeeds; if AddMaintenanceLogEntry throws, Commit is
                // skipped and the using block still disposes the set.
                store.Commit();
            }
            return maintenanceEntryID;
        }


        public int AddDeviceEntry(string entry)
        {
            return 0;
        }

        public int AddDeviceGenericErr(string entry)
        {
            return 0;
        }

        public int AddDeviceCameraErr(string entry)
        {
            return 0;
        }

        public int AddDeviceDrawerOpenErr(string entry)
        {
            return 0;
        }

        public int AddDeviceDrawerCloseErr(string entry)
        {
            return 0;
        }


        public int AddCalTest(string entry)
        {
            return 0;
        }

        public int AddArchiveEntry(string format, params object[] args)
        {
            return 0;
        }

        public int AddArchiveErr(string format, params object[] args)
        {
            return 0;
        }
        #endregion ILogStore
    }
}
