using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.Status;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Status
{
    /// <summary>
    /// The status page: current status, logs and scan history as tabs for a device; an archive or
    /// demo shows only its own current status page.
    /// </summary>
    public class StatusViewModel : IcViewModelBase
    {
        /// <summary>
        /// Key of the document manager service that shows the mode pages.
        /// </summary>
        public const string StatusModeViewKey = "StatusModeView";

        private IDocument _modeDocument;

        public virtual StatusMode Mode { get; protected set; }

        public virtual bool AreLogsAvailable { get; protected set; }

        public virtual bool IsScanHistoryAvailable { get; protected set; }

        public virtual bool IsNonArchiveConnection { get; protected set; }

        [BindableProperty(false)]
        public IStatusApi StatusApi { get; private set; }

        [BindableProperty(false)]
        public IncuCyteUserPreferences UserPrefs { get; private set; }

        [BindableProperty(false)]
        public bool IsPowerUser { get; private set; }

        /// <summary>
        /// The page view models, each set by its page when the page is shown under this one.
        /// </summary>
        [BindableProperty(false)]
        public CurrentStatusViewModel CurrentStatusViewModel { get; internal set; }

        [BindableProperty(false)]
        public LogsViewModel LogsViewModel { get; internal set; }

        [BindableProperty(false)]
        public ScanHistoryViewModel ScanHistoryViewModel { get; internal set; }

        [Command(false)]
        public void Initialize(IStatusApi api, IncuCyteUserPreferences userPrefs, bool isPowerUser)
        {
            StatusApi = api;
            UserPrefs = userPrefs;
            IsPowerUser = isPowerUser;
            var sessionType = api?.SessionType();
            IsNonArchiveConnection = sessionType != null && !sessionType.IsArchiveOrDemo;
            AreLogsAvailable = IsNonArchiveConnection;
            IsScanHistoryAvailable = IsNonArchiveConnection;
            ViewCurrentStatus();
        }

        /// <summary>
        /// A new current status page starts with the latest reading the earlier one had, until
        /// the next device status poll.
        /// </summary>
        public void ViewCurrentStatus()
        {
            var sessionType = StatusApi?.SessionType();
            string view = sessionType == null || sessionType.IsDevice ? "Status.CurrentStatus"
                : sessionType.IsDemo ? "Status.DemoArchiveCurrentStatusId"
                : "Status.ArchiveCurrentStatus";
            var latest = CurrentStatusViewModel?.StatusResult;
            ShowMode(StatusMode.CurrentStatus, view);
            CurrentStatusViewModel?.UpdateStatus(latest);
        }

        public void ViewLogs()
        {
            if (AreLogsAvailable)
                ShowMode(StatusMode.Logs, "Status.Log");
        }

        /// <summary>
        /// The page reads the device's scan dates as it is shown, as it does when the status page
        /// is opened on it.
        /// </summary>
        public void ViewScanHistory()
        {
            if (!IsScanHistoryAvailable)
                return;
            ShowMode(StatusMode.ScanHistory, "Status.ScanHistory");
            ScanHistoryViewModel?.RefreshScans();
        }

        /// <summary>
        /// Activates the shown page when the status page comes to the front and deactivates it
        /// when the page is left.
        /// </summary>
        [Command(false)]
        public void UpdateControlVisible(bool visible)
        {
            IcViewModelBase page = Mode == StatusMode.Logs ? LogsViewModel
                : Mode == StatusMode.ScanHistory ? (IcViewModelBase)ScanHistoryViewModel
                : CurrentStatusViewModel;
            var viewService = page?.ViewService;
            if (viewService == null)
                return;
            if (visible)
                viewService.Activate();
            else
                viewService.Deactivate();
        }

        private void ShowMode(StatusMode mode, string viewIdentifier)
        {
            if (Mode == mode && _modeDocument != null)
                return;
            _modeDocument?.Close(true);
            Mode = mode;
            _modeDocument = GetDocumentService(StatusModeViewKey).CreateDocument(viewIdentifier, null, null, this);
            _modeDocument.Show();
        }
    }
}
