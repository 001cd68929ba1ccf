/*
 * Makes the base vessel's protected location setter public, so vessels built for a schedule, such
 * as NewScheduleVessel, can get their tray and cutout placement after construction.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules {
    public abstract class ScheduleVesselLocationSettable : ScheduleVessel {

        protected ScheduleVesselLocationSettable(ImpliedTypeScheduleVesselState state) : base(state) { }

        // for TrayPositionIndex0/selectedTrayIndex0 is special, add 1 to get what you want
        public void SetLocationInfo(int totalTrayCount, int selectedTrayIndex0, int selectedCutoutIndex0, string cutoutName) {
            SetLocationInfoProtected(totalTrayCount, selectedTrayIndex0, selectedCutoutIndex0, cutoutName);
        }
    }
}
