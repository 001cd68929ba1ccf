namespace Solletra.IncuCyte.Client.Mvvm.Services.Search
{
    /// <summary>
    /// The vessel and job search page: told when a vessel refresh starts and ends and when a job was deleted.
    /// </summary>
    public interface IViewSearchService
    {
        void VesselRefreshStarting();
        void VesselRefreshCompleted();
        void OnJobDeleted();
    }
}
