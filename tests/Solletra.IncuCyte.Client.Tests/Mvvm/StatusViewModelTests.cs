/*
 * Covers the status screen and its current-status page. A shared helper builds the status view
 * model over a mocked API whose session type decides between the device page set and the archive
 * page set. The page service mock records which documents the view model asks it to create. A
 * child page attaches itself by having its parent set to the status view model, which then exposes
 * it as the current page. The tests rely on this to drive the archive processor's pause and
 * resume, and to check that reopening the current status page keeps the last disk reading.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.Status;
using Solletra.IncuCyte.Client.Mvvm.Services.Status;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    public class StatusViewModelTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so these mocks are fresh per
        /// test but shared by every status object one test creates.
        /// </summary>
        private readonly Mock<IDocumentManagerService> _pages = new Mock<IDocumentManagerService>();
        private readonly Mock<IStatusApi> _api = new Mock<IStatusApi>();
        private readonly Mock<IArchiveDemoAlysJobProcessor> _processor = new Mock<IArchiveDemoAlysJobProcessor>();

        /// <summary>
        /// When this is called twice in one test, the later SessionType setup replaces the earlier
        /// one for any further calls.
        /// </summary>
        private StatusViewModel CreateStatus(SessionType sessionType)
        {
            _api.Setup(a => a.SessionType()).Returns(sessionType);
            _api.Setup(a => a.GetArchiveDemoAlysJobProcessor()).Returns(_processor.Object);
            // Every CreateDocument call returns a mocked document, so showing a page always gets a
            // document back.
            _pages.Setup(p => p.CreateDocument(It.IsAny<string>(), null, null, It.IsAny<object>())).Returns(new Mock<IDocument>().Object);
            var status = ViewModelSource.Create<StatusViewModel>();
            ((ISupportServices)status).ServiceContainer.RegisterService(StatusViewModel.StatusModeViewKey, _pages.Object);
            // Initialize opens the first page straight away, which is why a CreateDocument call
            // can be verified with no further steps.
            status.Initialize(_api.Object, null, false);
            return status;
        }

        [Fact]
        public void A_device_offers_logs_and_scan_history_and_an_archive_only_its_own_status_page()
        {
            var device = CreateStatus(new DeviceSessionType());
            Assert.True(device.IsNonArchiveConnection && device.AreLogsAvailable && device.IsScanHistoryAvailable);
            // A device session opens the plain current-status document, with the view model as its
            // parameter.
            _pages.Verify(p => p.CreateDocument("Status.CurrentStatus", null, null, device));

            device.ViewLogs();
            Assert.Equal(StatusMode.Logs, device.Mode);
            _pages.Verify(p => p.CreateDocument("Status.Log", null, null, device));

            var archive = CreateStatus(new ArchiveSessionType());
            // An archive session reports none of the three capabilities.
            Assert.False(archive.IsNonArchiveConnection || archive.AreLogsAvailable || archive.IsScanHistoryAvailable);
            _pages.Verify(p => p.CreateDocument("Status.ArchiveCurrentStatus", null, null, archive));

            // On an archive, both view commands leave the mode at current status.
            archive.ViewLogs();
            archive.ViewScanHistory();
            Assert.Equal(StatusMode.CurrentStatus, archive.Mode);
        }

        [Fact]
        public void Archive_processing_can_be_stopped_while_running_and_resumed_only_with_jobs_queued()
        {
            var status = CreateStatus(new ArchiveSessionType());
            var page = ViewModelSource.Create<CurrentStatusViewModel>();
            ((ISupportServices)page).ServiceContainer.RegisterService(new Mock<IStatusViewService>().Object);
            ((ISupportParentViewModel)page).ParentViewModel = status;
            // Setting the parent alone makes this page the status view model's current page.
            Assert.Same(page, status.CurrentStatusViewModel);

            // The processor is stopped but could start, so the state reads as Paused.
            _processor.Setup(p => p.IsRunning).Returns(false);
            _processor.Setup(p => p.CanStart).Returns(true);
            page.JobCountInQueue = 0;
            Assert.Equal(AnalysisProcessingState.Paused, page.ArchiveProcessingState);
            // With no jobs queued, resume is not offered even though the processor could start.
            Assert.False(page.IsResumePauseAvailable);

            page.JobCountInQueue = 2;
            Assert.True(page.IsResumePauseAvailable);
            // Toggling from the paused state starts the processor.
            page.ToggleResumePauseJobProcessing();
            _processor.Verify(p => p.Start(), Times.Once);

            _processor.Setup(p => p.IsRunning).Returns(true);
            _processor.Setup(p => p.CanStop).Returns(true);
            // UpdateResumePauseState reads the processor again; changed mock values are seen only
            // after this call.
            page.UpdateResumePauseState();
            Assert.Equal(AnalysisProcessingState.Processing, page.ArchiveProcessingState);
            page.ToggleResumePauseJobProcessing();
            _processor.Verify(p => p.Stop(), Times.Once);
        }

        [Fact]
        public void Current_status_shown_again_after_logs_keeps_the_latest_disk_reading()
        {
            var status = CreateStatus(new DeviceSessionType());
            // Each time the status view model recreates the current-status document, the callback
            // attaches a new page the way the view would. This is why ViewCurrentStatus ends with
            // a new page object.
            _pages.Setup(p => p.CreateDocument("Status.CurrentStatus", null, null, status)).Returns(new Mock<IDocument>().Object)
                .Callback(() => ShowCurrentStatusPage(status));
            ShowCurrentStatusPage(status);
            // Shifting left by 30 multiplies by 2^30, giving 252 GiB total and 69 GiB free.
            status.CurrentStatusViewModel.UpdateStatus(new DeviceStatusResult { TotalDiskBytes = 252L << 30, FreeDiskBytes = 69L << 30 });
            var first = status.CurrentStatusViewModel;

            status.ViewLogs();
            status.ViewCurrentStatus();

            Assert.NotSame(first, status.CurrentStatusViewModel);
            // The new page holds the total from the earlier reading, so the reading outlives the
            // page that first received it.
            Assert.Equal(252L << 30, status.CurrentStatusViewModel.StatusResult?.TotalDiskBytes);
        }

        /// <summary>
        /// Stands in for the view: it creates a current-status page, gives it a status view service
        /// and sets its parent, which attaches the page to the status view model.
        /// </summary>
        private static void ShowCurrentStatusPage(StatusViewModel status)
        {
            var page = ViewModelSource.Create<CurrentStatusViewModel>();
            ((ISupportServices)page).ServiceContainer.RegisterService(new Mock<IStatusViewService>().Object);
            ((ISupportParentViewModel)page).ParentViewModel = status;
        }

        [Fact]
        public void A_status_reading_updates_the_page_and_a_missing_objective_hides_its_row()
        {
            var page = ViewModelSource.Create<CurrentStatusViewModel>();
            // A page with no parent and no services still accepts a reading.
            page.UpdateStatus(new DeviceStatusResult { Cube = "Green/Red", DegreesCelsius = 37.1f, ActiveObjective = null });

            Assert.Equal("Green/Red", page.FilterCube);
            Assert.Equal(37.1f, page.TemperatureCelsius);
            // A null active objective turns the objective row off.
            Assert.False(page.IncludesActiveObjective);
            // The minimum date counts as no next scan and gives N/A, whatever user name is passed.
            Assert.Equal("N/A", DeviceStatusResult.BuildNextScanString(System.DateTime.MinValue, "bob"));
        }
    }
}
