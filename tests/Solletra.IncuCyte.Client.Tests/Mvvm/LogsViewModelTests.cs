/*
 * Checks the log view of the status screen. Log lines are fetched through the status API's log
 * control when the view gets its parent. A text filter narrows them, and changing the count and
 * sender fetches them again. The status view model must be initialized, with its page service
 * registered, before the logs view is attached to it.
 */
using System;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;
using Solletra.IncuCyte.Models.Devices.Logs.System;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    public class LogsViewModelTests
    {
        [Fact]
        public void Logs_load_per_sender_and_the_filter_keeps_matching_lines()
        {
            var entries = new Mock<ILogEntryApi>();
            // Answers the default sender's request for any count. The call made once the count is
            // 1000 and the sender is Diagnostic has its own answer below.
            entries.Setup(e => e.GetLogEntries(It.IsAny<int>(), LogEntryFilterTypeCode.All)).Returns(new[]
            {
                new LogEntry { DateTime = new DateTime(2024, 1, 2, 3, 4, 5), Entry = "Scan started" },
                new LogEntry { DateTime = new DateTime(2024, 1, 2, 3, 5, 5), Entry = "Drawer opened" },
            });
            entries.Setup(e => e.GetLogEntries(1000, LogEntryFilterTypeCode.All, LogEntrySourceTypeCode.Diagnostic))
                .Returns(new[] { new LogEntry { DateTime = new DateTime(2024, 1, 3), Entry = "Optics test passed" } });
            var logControl = new Mock<ILogControlApi>();
            logControl.Setup(l => l.LogEntryApi()).Returns(entries.Object);
            var api = new Mock<IStatusApi>();
            api.Setup(a => a.LogControlApi()).Returns(logControl.Object);
            api.Setup(a => a.SessionType()).Returns(new DeviceSessionType());

            var status = ViewModelSource.Create<StatusViewModel>();
            var pages = new Mock<IDocumentManagerService>();
            // Opening a page returns a mocked document, so Initialize needs no real view.
            pages.Setup(p => p.CreateDocument(It.IsAny<string>(), null, null, It.IsAny<object>())).Returns(new Mock<IDocument>().Object);
            ((ISupportServices)status).ServiceContainer.RegisterService(StatusViewModel.StatusModeViewKey, pages.Object);
            status.Initialize(api.Object, null, false);

            var logs = ViewModelSource.Create<LogsViewModel>();
            ((ISupportParentViewModel)logs).ParentViewModel = status;
            Assert.Contains("Scan started", logs.LogText);
            Assert.Contains("Drawer opened", logs.LogText);

            logs.Filter = "DRAWER";
            Assert.DoesNotContain("Scan started", logs.LogText);
            // Matching ignores case. Each line is the time as yyyy-MM-dd HH:mm:ss, then two
            // spaces, then the entry.
            Assert.Contains("2024-01-02 03:05:05  Drawer opened", logs.LogText);

            logs.Filter = "";
            logs.DisplayedEntries = 1000;
            // With the count at 1000 and the Tests sender, only the Diagnostic answer is shown, so
            // the request follows both settings.
            logs.LogSenders = HistorySenders.Tests;
            Assert.Equal("2024-01-03 00:00:00  Optics test passed", logs.LogText);
        }
    }
}
