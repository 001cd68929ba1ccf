using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Client.WebServices;
using Ws = Solletra.IncuCyte.Client.StandardWebServices;
using StandardReq = Solletra.IncuCyte.Client.WebServices.Requests.StandardReq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Stores;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's reference data this client reads: the vessel ware of its latest status update,
    /// and its cubes and objectives and an objective's standard chip size (Standard service).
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

        public IEnumerable<Cube> AllCubes() { return Common.GetAllCubes(CachedCubesAndObjectives); }
        public IEnumerable<CubeColor> AllCubeColors() { return Common.GetAllCubeColors(CachedCubesAndObjectives); }
        public IEnumerable<Objective> AllObjectives() { return Common.GetAllObjectives(CachedCubesAndObjectives); }

        /// <summary>
        /// Only installed objectives can be selected for a scan.
        /// </summary>
        public IEnumerable<Objective> ValidObjectives() { return AllObjectives().Where(o => o.IsInstalled); }

        /// <summary>
        /// The next read asks the device again.
        /// </summary>
        public void ClearCachedCubesAndObjectives() { _cubesAndObjectives = null; }
        public VesselWare GetVesselWareByMagnification(ObjectiveMagnificationCode code)
        {
            return new VesselWare(new StandardReq(StoreSet.DeviceDescriptor).DoStates(s => s.GetVesselWareByMagnification(code)).Value);
        }
        public Objective GetObjective(ObjectiveMagnification mag) { return Common.GetObjective(mag, AllObjectives()); }
        public ImageSize GetStandardChipSize(Objective obj)
        {
            return new ImageSize(new StandardReq(StoreSet.DeviceDescriptor).DoStates(s => s.GetStandardChipSize(new ObjectiveState(obj))).Value);
        }

        private CommonStoreSetMembers Common
        {
            get { return new CommonStoreSetMembers(StoreSet); }
        }

        private CubesAndObjectives _cubesAndObjectives;

        /// <summary>
        /// The device's cubes and objectives, read from its Standard service once and then kept.
        /// </summary>
        private CubesAndObjectives CachedCubesAndObjectives
        {
            get
            {
                if (_cubesAndObjectives == null)
                {
                    var resp = new StandardReq(StoreSet.DeviceDescriptor).Do(s => s.GetAllCubesAndObjectives());
                    _cubesAndObjectives = new CubesAndObjectives
                    {
                        Cubes = (resp.Cubes ?? new Ws.CubeState[0]).Select(c => new Cube(WsConvert.To<CubeState>(c))).ToArray(),
                        Objectives = (resp.Objectives ?? new Ws.ObjectiveState[0]).Select(o => new Objective(WsConvert.To<ObjectiveState>(o))).ToArray()
                    };
                }
                return _cubesAndObjectives;
            }
        }
    }
}
