/*
 * Passes the client's archive-store calls through to the device, covering archives on the device's
 * own drives. Each call builds a new request for the store set's current device descriptor and
 * returns the response's Value unchanged, apart from the list call. That call turns a null array
 * into an empty list. Archives are identified by the device-local URI or directory string that the
 * caller passes.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Stores;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The archives the device holds on its own drives, through its DeviceArchives service.
    /// </summary>
    public class ArchiveStore : IArchiveStore
    {
        /// <summary>
        /// Holds only the source of the device descriptor that every request is addressed to.
        /// </summary>
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public ArchiveStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        private string Device
        {
            get { return StoreSet.DeviceDescriptor; }
        }

        public IEnumerable<ArchMap> GetDeviceAttachedArchMaps()
        {
            // A null answer becomes an empty list, so callers can enumerate without a null check.
            return (new GetDeviceAttachedArchMapsReq { DeviceDescriptor = Device }.Do().Value ?? new ArchMap[0]).ToList();
        }

        public ArchMap GetDeviceAttachedArchMap(string deviceLocalArchiveUri)
        {
            return new GetDeviceAttachedArchMapReq { DeviceDescriptor = Device }.Do(deviceLocalArchiveUri).Value;
        }

        public long GetDeviceAttachedArchiveSizeInBytes(string deviceLocalArchiveUri)
        {
            // The size is computed on the device and returned as a long in bytes.
            return new GetDeviceAttachedArchiveSizeInBytesReq { DeviceDescriptor = Device }.Do(deviceLocalArchiveUri).Value;
        }

        public void DeleteDeviceAttachedArchive(string deviceLocalArchiveUri)
        {
            new DeleteDeviceAttachedArchiveReq { DeviceDescriptor = Device }.Do(deviceLocalArchiveUri);
        }

        public string GetDeviceAttachedErrorReport(string archiveDir)
        {
            // The report is produced on the device for the given archive directory and returned as
            // the device's string.
            return new GetDeviceAttachedErrorReportReq { DeviceDescriptor = Device }.Do(archiveDir).Value;
        }
    }
}
