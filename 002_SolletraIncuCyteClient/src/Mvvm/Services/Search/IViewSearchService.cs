namespace Solletra.IncuCyte.Client.Mvvm.Services.Search
{
    /// <summary>
    /// The vessel and job search page: told when a vessel refresh starts and ends and when a job was deleted,
    /// and asked to put its grids back to their original column layouts.
    /// </summary>
    public interface IViewSearchService
    {
        void VesselRefreshStarting();
        void VesselRefreshCompleted();
        void OnJobDeleted();
        void ResetUserPrefs();
    }
}
