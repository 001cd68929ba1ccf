/*
 * Runs a real ArchiveJobProcessor with mocked services and a mocked view, then waits for the
 * presenter to report a crash. The view mock runs BeginInvoke delegates inline and captures the
 * status text and the window title. The presenter writes its crash log into a new temporary
 * folder, which the test reads and then deletes.
 */
using System;
using System.IO;
using System.Threading;
using Moq;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Archives.Jobs.Processing;
using Solletra.IncuCyte.Win.JobCommons;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The archive job processor's window presenter runs the job, and an exception the
    /// processor does not handle ends in "Processor crashed." and a crash log entry for the job.
    /// </summary>
    public class ArchiveJobProcessorCrashTests
    {
        [Fact]
        public void ArchiveFolderOnNoDriveCrashesTheProcessorAndLogsTheCrash()
        {
            // With DefaultValue.Mock, members that are not set up return mocks rather than null,
            // so only job 6's wide spec needs real data.
            var services = new Mock<IArchiveJobProcessorServices> { DefaultValue = DefaultValue.Mock };
            services.Setup(s => s.GetJobWideSpec(6)).Returns(new ArchiveJobWideSpec
                { ArchiveJobID = 6, ArchiveDir = "Archives/CrashRun", SizeEstimate_bytes = 1000, Guide = new ProcessingGuide() });
            var view = new Mock<IJobProcessingView>();
            string status = null, title = null;
            // Delegates run at once on whichever thread calls BeginInvoke, so the processor's
            // thread sets the title and status directly.
            view.Setup(v => v.BeginInvoke(It.IsAny<Delegate>(), It.IsAny<object[]>())).Callback<Delegate, object[]>((d, a) => d.DynamicInvoke());
            view.Setup(v => v.SetStatusLabelText(It.IsAny<string>())).Callback<string>(s => status = s);
            view.SetupSet(v => v.Text = It.IsAny<string>()).Callback<string>(t => title = t);
            string logDir = Path.Combine(Path.GetTempPath(), "ArchiveJobProcessorCrashTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(logDir);
            var user = new User(new UserState { ID = 3, UserName = "maria" });
            var presenter = new ArchiveJobProcessorViewPresenter(view.Object, new ArchiveJobProcessorArgs { ArchiveJobID = 6, SessionDescriptor = "localhost:8080" },
                new ArchiveJobProcessor(6, services.Object, user, false), user, logDir);

            presenter.ViewLoaded();
            // Polls up to 100 times at 100 ms, about 10 seconds, because the processor runs off
            // the test thread.
            for (int i = 0; i < 100 && title != "Crashed"; i++) Thread.Sleep(100);

            Assert.Equal("Crashed", title);
            Assert.Equal("Processor crashed.", status);
            // The crash log's name ends in -ArchiveJobProcessor-CrashLog.txt, and the first match
            // is read.
            string log = File.ReadAllText(Directory.GetFiles(logDir, "*-ArchiveJobProcessor-CrashLog.txt")[0]);
            Assert.Contains("JobID=6", log);
            Assert.Contains("Archives/CrashRun is neither a UNC nor mapped drive.", log);
            // The folder is deleted only when every assertion has passed.
            Directory.Delete(logDir, true);
        }
    }
}
