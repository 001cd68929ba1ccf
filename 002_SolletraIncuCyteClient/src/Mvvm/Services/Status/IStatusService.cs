using Solletra.IncuCyte.Apis;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Status
{
    /// <summary>
    /// This service provides methods relating to display of the Status view window
    /// </summary>
    public interface IStatusService
    {
        /// <summary>
        /// Displays the modeless or modal analysis job status view
        /// </summary>
        /// <param name="api">IAlysJobStatusApi interface reference that will be used to create some of the objects bound to by the Analysis Job Status view</param>
        void ShowAnalysisJobStatus(IAlysJobStatusApi api);

        /// <summary>
        /// Gets value indicating if the status view window is open
        /// </summary>
        bool IsAnalysisJobStatusOpen { get; }

        /// <summary>
        /// Displays the modeless or modal Archive job status view
        /// </summary>
        /// <param name="api">IArchJobStatusApi interface reference that will be used to create some of the objects bound to by the Archive Job Status view</param>
        void ShowArchiveJobStatus(IArchJobStatusApi api);

        /// <summary>
        /// Displays the temperature monitor window
        /// </summary>
        /// <param name="api">An ITemperatureMonitorApi implementation</param>
        void ShowTemperatureMonitor(ITemperatureMonitorApi api);

        /// <summary>
        /// Handles the session closure event.
        /// If the Analysis Job status is opened closes it.
        /// </summary>
        void HandleSessionClosed();
    }
}
