/*
 * Gives a remote session the device's schedule state and lets it apply schedules and restore
 * vessels. Reads come from the set's shared status update and Cache. Writes go through
 * ScheduleStoreRequests, built fresh over the set's request handler on each use so that the latest
 * token is sent. The active objective is set through the Standard service.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Stores;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's schedules: read with its status update, applied and restored through its
    /// schedule routes.
    /// </summary>
    public class ScheduleStore : IScheduleStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public ScheduleStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        /// <summary>
        /// A new request object on each access, carrying the handler and with it the set's current
        /// token.
        /// </summary>
        private ScheduleStoreRequests Requests
        {
            get { return new ScheduleStoreRequests(StoreSet.RequestHandler); }
        }

        public async Task<UpcomingScanWorkload> GetScheduleSet()
        {
            // The workload comes with the full status update; no separate schedule route is
            // called.
            var status = await StoreSet.DeviceStatuses().GetDeviceStatusUpdate();
            return status.Workload;
        }

        public async Task<IApplyScheduleResult> Apply(RepeatingSchedule sched, User applier, bool applyEvenOutdated, int? editingVesselId = null)
        {
            // The applier's id and the optional id of the vessel being edited are folded into the
            // applied state; applyEvenOutdated is passed along unchanged.
            return await Requests.ApplyRepeatingSchedule(sched.ToApplyState(applier.ID, editingVesselId), applyEvenOutdated);
        }

        public async Task<IApplyScheduleResult> Apply(OnDemandSchedule sched, bool saveIsStartScanNotUpdateCurrent, User applier, bool applyEvenOutdated)
        {
            // saveIsStartScanNotUpdateCurrent is folded into the state together with the applier's
            // id.
            return await Requests.ApplyOnDemandSchedule(sched.ToApplyState(saveIsStartScanNotUpdateCurrent, applier.ID), applyEvenOutdated);
        }

        /// <summary>
        /// The next scan of the latest status update.
        /// </summary>
        public ScanDateTime NextScan { get; private set; }

        /// <summary>
        /// Nothing in this store fetches NextScan; it holds whatever value was last set here.
        /// </summary>
        public void SetNextScan(ScanDateTime value)
        {
            NextScan = value;
        }

        public ScheduleOpticsConfig CurrentScheduleOpticsConfig()
        {
            return StoreSet.Cache.ScheduleOpticsConfig;
        }

        private CachedScheduleQuerier _currentCachedScheduleQuerier;

        public CachedScheduleQuerier CurrentCachedScheduleQuerier
        {
            // Built once per store over the set's shared cache and reused afterwards.
            get { return _currentCachedScheduleQuerier ?? (_currentCachedScheduleQuerier = new CachedScheduleQuerier(StoreSet.Cache)); }
        }

        public async Task<RestoredScheduleVessel> GetRestoredVessel(int vesselId)
        {
            // The device's restored-vessel state is awaited and then turned into the domain
            // object.
            return RestoredScheduleVessel.CreateFromState(await Requests.GetRestoredVessel(vesselId));
        }

        /// <summary>
        /// The objective becomes the active one of the device's schedules, in the name of the
        /// session's user.
        /// </summary>
        public void SetActiveObjective(Objective o)
        {
            // A current user must be set on the store set, since its ID is read directly for this
            // call.
            new WebServices.Requests.StandardReq(StoreSet.DeviceDescriptor).Do(s => s.SetActiveObjective(o.ID, StoreSet.CurrentUser.ID));
        }
        public IEnumerable<JobType> GetValidJobTypes(ScheduleVessel sv)
        {
            // The shared members work out the job types, and ToArray evaluates them before
            // returning.
            return new CommonStoreSetMembers(StoreSet).GetValidJobTypes(sv).ToArray();
        }
    }
}
