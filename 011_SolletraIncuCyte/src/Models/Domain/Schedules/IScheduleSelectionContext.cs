namespace Solletra.IncuCyte.Models.Domain.Schedules {
    /// <summary>
    /// What can be selected on the schedule's tray view: a cutout, or the vessel standing in it.
    /// </summary>
    public interface IScheduleSelectionContext {
    }
}
