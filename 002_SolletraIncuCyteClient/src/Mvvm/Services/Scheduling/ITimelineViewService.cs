namespace Solletra.IncuCyte.Client.Mvvm.Services.Scheduling
{
    /// <summary>
    /// The schedule timeline view.
    /// </summary>
    public interface ITimelineViewService
    {
    }
}
