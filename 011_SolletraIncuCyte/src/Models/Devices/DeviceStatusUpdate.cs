/*
 * Builds the model for one device status update from its raw state. Schedules and vessel ware
 * missing from the update fall back to the values in an optional SessionCache. The repeating
 * schedule, the on-demand schedule, the vessel ware and the valid acquisition types all feed into
 * one UpcomingScanWorkload.
 */
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Stores;

namespace Solletra.IncuCyte.Models.Devices
{
    public class DeviceStatusUpdate
    {
        private DeviceStatusUpdateState State;
        private DeviceStatus _DeviceStatus;
        private AcquisitionType[] _ValidAcquisitionTypes;

        public DeviceStatusUpdate(DeviceStatusUpdateState s, SessionCache cache)
        {
            SnAssert.NotNull(s);
            State = s;

            // This must run before the Workload is built, because the constructor passes the
            // ValidAcquisitionTypes property, which reads this field. The source array must not be
            // null, since Select throws on a null sequence.
            _ValidAcquisitionTypes = 
                State.ValidAcquisitionTypes
                .Select(l => l.ToAcquisitionType()).ToArray();

            _DeviceStatus = new DeviceStatus(s.DeviceStatus);

            // The state's own schedule wins; otherwise the cache's copy is used. If the cache is
            // null too, null goes to the factory.
            var rScheduleState = State.RepeatingSchedule != null ? State.RepeatingSchedule : cache?.RepeatingScheduleState;
            var rSchedule = RepeatingScheduleManager.CreateRepeatingScheduleManager(rScheduleState);
            var odScheduleState = State.OnDemandSchedule != null ? State.OnDemandSchedule : cache?.OnDemandScheduleState;
            var odSchedule = OnDemandScheduleManager.CreateOnDemandScheduleManager(odScheduleState);
            // The raw ware state is wrapped in a new VesselWare model, while the cached value is
            // already a model and is used as it is.
            var wareState = State.VesselWare != null ? new VesselWare(State.VesselWare) : cache?.VesselWare;

            // The optics config handed to the workload comes from the repeating schedule's
            // upcoming scan. This relies on the factory returning a manager with an UpcomingScan.
            var wareOpticsConfig = rSchedule.UpcomingScan.OpticsConfig;

            Workload = new UpcomingScanWorkload(rSchedule, odSchedule, wareState, this.ValidAcquisitionTypes, wareOpticsConfig);
        }

        public DeviceStatus DeviceStatus { get {return _DeviceStatus;}}

        public UpcomingScanWorkload Workload { get; private set; }

        public AcquisitionType[] ValidAcquisitionTypes { get { return _ValidAcquisitionTypes; } }

        /// <summary>
        /// Read live through the workload on each access, not stored.
        /// </summary>
        public ScheduleOpticsConfig OpticsConfig { get {return Workload.Repeating.UpcomingScan.OpticsConfig; } }
    }
}
