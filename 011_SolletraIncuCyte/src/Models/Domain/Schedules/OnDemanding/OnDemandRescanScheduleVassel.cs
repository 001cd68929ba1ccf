/*
 * Links one schedule vessel to where it sits for a rescan: its tray type, tray position index and
 * cutout position index. The state class carries the same values as public fields. The second
 * constructor turns that state back into a live object through
 * ScheduleVessel.CreateScheduleVessel, and the values are set only during construction.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding
{
    public class OnDemandRescanScheduleVessel
    {
        public OnDemandRescanScheduleVessel(ScheduleVessel v, int aTrayTypeId, int aTrayPosition, int aCutoutPosition)
        {
            Vessel = v;
            TrayTypeID = aTrayTypeId;
            TrayPositionIndex = aTrayPosition;
            CutoutPositionIndex = aCutoutPosition;
        }

        public OnDemandRescanScheduleVessel(OnDemandRescanScheduleVesselState aState)
            : this(ScheduleVessel.CreateScheduleVessel(aState.Vessel), aState.TrayTypeID, aState.TrayPositionIndex, aState.CutoutPositionIndex)
        {}

        public ScheduleVessel Vessel { get; private set; }
        public int TrayTypeID { get; private set; }
        public int TrayPositionIndex { get; private set; }
        public int CutoutPositionIndex { get; private set; }
    }

    public class OnDemandRescanScheduleVesselState
    {
        public ScheduleVesselState Vessel;
        public int TrayTypeID;
        public int TrayPositionIndex;
        public int CutoutPositionIndex;
    }
}
