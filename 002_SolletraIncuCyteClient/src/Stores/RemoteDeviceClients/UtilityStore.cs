/*
 * Sends this client's connect, hardware, software, status and usage records to the device and
 * reads back a usage report. Each record is converted with WsConvert to the web-service type of
 * the same name. It is then sent by its own request, bound to the device descriptor that the set
 * supplies on every call. Batched usage entries are not sent; that member throws
 * NotSupportedException.
 */
using WsConvert = Solletra.IncuCyte.Client.WebServices.WsConvert;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Data.UtilityDbLayer;
using ClientConnectEntry = Solletra.IncuCyte.Models.Data.UtilityDbLayer.ClientConnectEntry;
using ClientHardwareEntry = Solletra.IncuCyte.Models.Data.UtilityDbLayer.ClientHardwareEntry;
using ClientSoftwareEntry = Solletra.IncuCyte.Models.Data.UtilityDbLayer.ClientSoftwareEntry;
using ClientStatusEntry = Solletra.IncuCyte.Models.Data.UtilityDbLayer.ClientStatusEntry;
using UsageEntry = Solletra.IncuCyte.Models.Data.UtilityDbLayer.UsageEntry;
using Solletra.IncuCyte.Stores;
using Ws = Solletra.IncuCyte.Client.WebServices;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The client usage records this client keeps on the device, through its utility service.
    /// </summary>
    public class UtilityStore : IUtilityStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public UtilityStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        /// <summary>
        /// Read from the set on every call instead of being copied at construction.
        /// </summary>
        private string Device
        {
            get { return StoreSet.DeviceDescriptor; }
        }

        public void AddClientConnectEntry(ClientConnectEntry entry)
        {
            // One request per record; nothing is batched or kept on this machine.
            new AddClientConnectEntryReq { DeviceDescriptor = Device }.Do(WsConvert.To<Ws.ClientConnectEntry>(entry));
        }

        public void AddClientHardwareEntry(ClientHardwareEntry entry)
        {
            new AddClientHardwareEntryReq { DeviceDescriptor = Device }.Do(WsConvert.To<Ws.ClientHardwareEntry>(entry));
        }

        public void AddClientSoftwareEntry(ClientSoftwareEntry entry)
        {
            new AddClientSoftwareEntryReq { DeviceDescriptor = Device }.Do(WsConvert.To<Ws.ClientSoftwareEntry>(entry));
        }

        public void AddClientStatusEntry(ClientStatusEntry entry)
        {
            new AddClientStatusEntryReq { DeviceDescriptor = Device }.Do(WsConvert.To<Ws.ClientStatusEntry>(entry));
        }

        public void AddUsageEntry(UsageEntry entry)
        {
            new AddUsageEntryReq { DeviceDescriptor = Device }.Do(WsConvert.To<Ws.UsageEntry>(entry));
        }

        public string GetUsageReport(string clientGuid, int numberOfRows, int xmlIndent)
        {
            // Returns the report string as the device built it; clientGuid, numberOfRows and
            // xmlIndent are passed through unchanged.
            return new GetUsageReportReq { DeviceDescriptor = Device }.Do(clientGuid, numberOfRows, xmlIndent).Value;
        }

        /// <summary>
        /// NotBuilt builds a NotSupportedException that names the device and this member, and it is
        /// thrown here.
        /// </summary>
        public void AddUsageEntries(UsageEntries entries) { throw StoreSet.NotBuilt("UtilityStore.AddUsageEntries"); }
    }
}
