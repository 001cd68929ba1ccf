/*
 * Four integers for a vessel's tray placement and schedule group.
 */
namespace Solletra.IncuCyte.Client.Models.Scheduling
{
    public struct VesselFingerprint
    {
        public int TrayType;
        public int TrayIndex;
        public int CutoutIndex;
        public int ScheduleGroupId;
    }
}
