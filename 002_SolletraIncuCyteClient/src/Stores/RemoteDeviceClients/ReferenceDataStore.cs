using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Stores;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's reference data this client reads: the vessel ware of its latest status update.
    /// </summary>
    public class ReferenceDataStore : IReferenceDataStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public ReferenceDataStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        public VesselWare VesselWare()
        {
            return StoreSet.Cache.VesselWare;
        }

        public IEnumerable<Cube> AllCubes() { throw StoreSet.NotBuilt("ReferenceDataStore.AllCubes"); }
        public IEnumerable<CubeColor> AllCubeColors() { throw StoreSet.NotBuilt("ReferenceDataStore.AllCubeColors"); }
        public IEnumerable<Objective> AllObjectives() { throw StoreSet.NotBuilt("ReferenceDataStore.AllObjectives"); }
        public IEnumerable<Objective> ValidObjectives() { throw StoreSet.NotBuilt("ReferenceDataStore.ValidObjectives"); }
        public void ClearCachedCubesAndObjectives() { throw StoreSet.NotBuilt("ReferenceDataStore.ClearCachedCubesAndObjectives"); }
        public VesselWare GetVesselWareByMagnification(ObjectiveMagnificationCode code) { throw StoreSet.NotBuilt("ReferenceDataStore.GetVesselWareByMagnification"); }
        public Objective GetObjective(ObjectiveMagnification mag) { throw StoreSet.NotBuilt("ReferenceDataStore.GetObjective"); }
        public ImageSize GetStandardChipSize(Objective obj) { throw StoreSet.NotBuilt("ReferenceDataStore.GetStandardChipSize"); }
    }
}
