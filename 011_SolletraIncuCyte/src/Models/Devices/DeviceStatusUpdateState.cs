/*
 * Wire form of a device status update. Each part can be null, and DeviceStatusUpdate then falls
 * back to its session cache.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Newtonsoft.Json;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Devices
{
    public class DeviceStatusUpdateState
    {
        public DeviceStatusState DeviceStatus;
        public VesselWareState VesselWare;
        public RepeatingScheduleState RepeatingSchedule;
        public OnDemandScheduleState OnDemandSchedule;
        public AcquisitionTypeCode[] ValidAcquisitionTypes;

        /// <summary>
        /// A convenience view of the repeating schedule's optics config. It is kept out of JSON so
        /// the value is not written twice, and it gives null when there is no repeating schedule.
        /// </summary>
        [JsonIgnore]
        public ScheduleOpticsConfigState ScheduleOpticsConfig { get {return RepeatingSchedule?.OpticsConfig; }}
    }
}
