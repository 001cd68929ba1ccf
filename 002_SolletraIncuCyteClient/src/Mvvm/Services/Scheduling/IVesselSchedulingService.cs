namespace Solletra.IncuCyte.Client.Mvvm.Services.Scheduling
{
    /// <summary>
    /// The vessel scheduling tree: expands and selects a vessel or a group, and refreshes the scan times.
    /// </summary>
    public interface IVesselSchedulingService
    {
        void ExpandAllAndSelect(int vesselId);
        void ExpandAndSelectGroup(int groupId);
        void UpdateScanTimes();
    }
}
