namespace Solletra.IncuCyte.Client.Mvvm.Services.Scheduling
{
    /// <summary>
    /// The vessel schedule and duration panel: refreshes the scan times.
    /// </summary>
    public interface IVesselScheduleAndDurationService
    {
        void UpdateScanTimes();
    }
}
