/*
 * Reads plate maps from a remote device through the Standard service. GetPlateMapState fetches and
 * converts the stored state, and GetPlateMap builds the loaded map, its cell-type flag and its
 * hash from that state.
 */
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Stores;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's plate maps, read through its Standard service; as in an archive, an unknown ID
    /// gives null.
    /// </summary>
    public class PlateMapStore : IPlateMapStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public PlateMapStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        public PlateMapLoadContext GetPlateMap(int plateMapID)
        {
            // A null state means no map, so null is returned before Bytes or Info are touched.
            PlateMapState state = GetPlateMapState(plateMapID);
            if (state == null)
            {
                return null;
            }
            // The persisted bytes are loaded under the requested ID; the flag and hash are copied
            // from the state's info.
            return new PlateMapLoadContext
            {
                Map = PlateMap.LoadPersisted(state.Bytes, plateMapID),
                MapHasCellType = state.Info.MapHasCellType,
                MapHash = state.Info.MapHash
            };
        }

        public PlateMapState GetPlateMapState(int plateMapID)
        {
            // Each read builds a fresh request for the store set's device.
            return WsConvert.To<PlateMapState>(new GetPlateMapReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do(plateMapID).Value);
        }
    }
}
