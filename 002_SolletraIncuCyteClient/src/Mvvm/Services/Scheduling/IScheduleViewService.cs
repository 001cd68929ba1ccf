using Solletra.IncuCyte.Models.Domain.Schedules;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Scheduling
{
    /// <summary>
    /// The schedule page's drawer: selects a vessel, clears the selection, or selects the default vessel.
    /// </summary>
    public interface IScheduleViewService
    {
        void SelectVessel(ScheduleVessel vessel);
        void ClearSelection();
        void SelectDefaultVessel();
    }
}
