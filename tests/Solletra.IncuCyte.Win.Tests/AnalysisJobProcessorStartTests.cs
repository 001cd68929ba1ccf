using System;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Moq;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing;
using Solletra.IncuCyte.Win.Jobs.Processing;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The analysis job processor's start: IncuCyteAnalysisJobProcessor.exe parses its arguments and opens the job's
    /// processor window, which shows that it is preparing (the processing starts once it shows);
    /// arguments without a job ID are refused with the error the program prints under its usage.
    /// </summary>
    public class AnalysisJobProcessorStartTests
    {
        [Fact]
        public void ArgumentsOfADeviceJobOpenItsProcessorWindow()
        {
            var args = new AlysJobProcessorArgsParser().Parse(new[] { "--sessiondescriptor", "localhost:8080", "--jobtype", "BasicAnalyzer", "--jobid", "3", "--taskidsfile", "tasks.txt" });
            Assert.Null(args.Error);
            Assert.Equal(JobTypeCode.BasicAnalyzer, args.JobType.TypeCode);

            using (var window = new JobTaskProcessorWindow(args))
            {
                Assert.Equal("Initializing...", window.Text);
                Assert.True(window.IsHandleCreated);
            }

            var missing = new AlysJobProcessorArgsParser().Parse(new[] { "--jobtype", "BasicAnalyzer" });
            Assert.Equal("Missing required JobID", missing.Error);
        }

        [Fact]
        public void AWindowWhoseDeviceCannotBeReachedCanBeClosed()
        {
            ServiceContainer.Default.RegisterService(new Mock<IAnalysisJobMessageService>().Object);
            var args = new AlysJobProcessorArgsParser().Parse(new[] { "--sessiondescriptor", "localhost:1", "--jobtype", "BasicAnalyzer", "--jobid", "3", "--taskidsfile", "tasks.txt" });
            using (var window = new JobTaskProcessorWindow(args))
            {
                window.Show();
                Assert.False(window.ControlBox);
                var end = DateTime.Now.AddSeconds(30);
                while (window.Text == "Initializing..." && DateTime.Now < end)
                    Application.DoEvents();
                Assert.NotEqual("Initializing...", window.Text);
                Assert.True(window.ControlBox);
            }
        }
    }
}
