namespace Solletra.IncuCyte.Client.Mvvm.Services.Status
{
    /// <summary>
    /// Service with actions performed by the Analysis Job status view
    /// </summary>
    public interface IStatusViewService
    {
        /// <summary>
        /// Changes the visibility of the Column Chooser control
        /// </summary>
        /// <param name="visible"><c>true</c> if visible, otherwise <c>false</c></param>
        void UpdateColumnChooserVisibility(bool visible);

        /// <summary>
        /// Refresh the Analysis Job grid list
        /// </summary>
        void RefreshAnalysisJobs();

        /// <summary>
        /// Deletes the selected analysis job
        /// </summary>
        void DeleteSelectedAnalysisJob();

        /// <summary>
        /// Refresh the Archive job status grid list
        /// </summary>
        void RefreshArchiveJobs();

        /// <summary>
        /// Deletes the selected archive job
        /// </summary>
        void DeleteSelectedArchiveJob();
    }
}
