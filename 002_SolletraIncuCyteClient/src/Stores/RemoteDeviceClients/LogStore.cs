using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Devices.Logs.System;
using Solletra.IncuCyte.Stores;
using WsLogEntry = Solletra.IncuCyte.Client.StandardWebServices.LogEntry;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's system log through its Standard service; each entry added returns the ID the
    /// device gave it.
    /// </summary>
    public class LogStore : ILogStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public LogStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            // Checked once here, so Device can dereference the store set later without a check.
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        private string Device
        {
            // Read on every request, so the store set's current descriptor is always the one used.
            get { return StoreSet.DeviceDescriptor; }
        }

        public IEnumerable<LogEntry> GetLogEntries(int top, LogEntryFilterTypeCode filter)
        {
            return ToDomain(new GetLogsEntryReq(Device).Do(top, filter).Value);
        }

        public IEnumerable<LogEntry> GetLogEntries(int top, LogEntryFilterTypeCode filter, LogEntrySourceTypeCode source)
        {
            return ToDomain(new GetLogsEntryReq(Device).Do(top, filter, source).Value);
        }

        public IEnumerable<LogEntry> GetLogEntries(DateTime dt)
        {
            return ToDomain(new GetLogsEntryReq(Device).Do(dt).Value);
        }

        public int AddClientEntry(string format, params object[] args) { return new AddClientEntryReq(Device).Do(format, args).Value; }
        public int AddClientErr(string format, params object[] args) { return new AddClientErrReq(Device).Do(format, args).Value; }
        public int AddDeviceEntry(string entry) { return new AddDeviceEntryReq(Device).Do(entry).Value; }
        public int AddDeviceGenericErr(string entry) { return new AddDeviceGenericErrorReq(Device).Do(entry).Value; }
        public int AddDeviceCameraErr(string entry) { return new AddDeviceCameraErrReq(Device).Do(entry).Value; }
        public int AddDeviceDrawerOpenErr(string entry) { return new AddDeviceDrawerOpenErrReq(Device).Do(entry).Value; }
        public int AddDeviceDrawerCloseErr(string entry) { return new AddDeviceDrawerCloseErrReq(Device).Do(entry).Value; }
        public int AddMaintenanceLogEntry(string entry) { return new AddMaintenanceLogEntryReq(Device).Do(entry).Value; }
        public int AddCalTest(string entry) { return new AddCalTestReq(Device).Do(entry).Value; }
        public int AddArchiveEntry(string format, params object[] args) { return new AddArchiveEntryReq(Device).Do(format, args).Value; }
        public int AddArchiveErr(string format, params object[] args) { return new AddArchiveErrReq(Device).Do(format, args).Value; }

        private static List<LogEntry> ToDomain(WsLogEntry[] entries)
        {
            // A null reply becomes an empty list. Each entry is mapped on its own, and ToList
            // materializes the result so the mapping is not re-run on later enumeration.
            return (entries ?? new WsLogEntry[0]).Select(WsConvert.To<LogEntry>).ToList();
        }
    }
}
