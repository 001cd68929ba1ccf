/*
 * Forwards the client's custom plot group operations to the device's Standard service, using the
 * store set's current device descriptor for each request. Reads convert each wire state to a
 * domain state with WsConvert and then wrap it in a CustomPlotGroup. Creates go the other way:
 * group, then state, then wire type. The alias keeps the wire CustomPlotGroupState apart from the
 * domain type of the same name.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Stores;
using WsCustomPlotGroupState = Solletra.IncuCyte.Client.StandardWebServices.CustomPlotGroupState;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's custom plot groups (the graphs' named well groups) through its Standard
    /// service.
    /// </summary>
    public class CustomPlotGroupStore : ICustomPlotGroupStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public CustomPlotGroupStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        public IEnumerable<CustomPlotGroup> GetCustomPlotGroups(byte vesselTypeRowCount, byte vesselTypeColumnCount)
        {
            // Groups are requested by vessel-type shape, given as its row and column counts.
            var states = new GetCustomPlotGroupsRequest(StoreSet.DeviceDescriptor).Do(vesselTypeRowCount, vesselTypeColumnCount).Value;
            // A null answer becomes an empty list. Each wire state becomes a domain state before
            // the group is built from it.
            return (states ?? new WsCustomPlotGroupState[0]).Select(s => new CustomPlotGroup(WsConvert.To<CustomPlotGroupState>(s))).ToList();
        }

        public int CreateCustomPlotGroup(CustomPlotGroup g)
        {
            // The group is flattened to a state and then converted to the wire type. The service's
            // int answer is returned as is.
            return new CreateCustomPlotGroupRequest(StoreSet.DeviceDescriptor).Do(WsConvert.To<WsCustomPlotGroupState>(new CustomPlotGroupState(g))).Value;
        }

        public void DeleteCustomPlotGroup(int customPlotGroupID)
        {
            // Deletes by ID only, and the service's response is not read.
            new DeleteCustomPlotGroupRequest(StoreSet.DeviceDescriptor).Do(customPlotGroupID);
        }
    }
}
