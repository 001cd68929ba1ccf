/*
 * Label tied to a schedule vessel; GetVessel hands the settable Vessel property, which may still
 * be null, to the base label.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;


namespace Solletra.IncuCyte.Models.Domain.Schedules {
    public class ScheduleVesselLabel : VesselLabel {
        public ScheduleVessel Vessel { get; set; }

        protected override Vessel GetVessel() {
            return Vessel;
            }

        public ScheduleVesselLabel() { }
        } ///~ScheduleVesselLabel
}
