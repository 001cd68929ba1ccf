/*
 * Image rules config that reads vessel type, acquisition type and wide mode live from a
 * ScheduleVessel on every access, so replacing Vessel changes all three.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Rules
{
    public class ScheduleImageRulesConfig : ScheduleImageRulesConfigBase, IScheduleImageRulesConfig
    {
        public ScheduleImageRulesConfig(ScheduleVessel v)
        {
            // A null vessel is rejected here, but the Vessel setter accepts any value.
            SnAssert.NotNull(v);
            Vessel = v;
        }

        public ScheduleVessel Vessel { get; set; }

        public VesselType VesselType { get { return Vessel.VesselType(); } }

        public override AcquisitionTypeCode? AcquisitionType { get { return Vessel.AcquisitionType().TypeCode; } }

        public bool IsWideMode { get { return Vessel.WideMode(); } }
    }
}
