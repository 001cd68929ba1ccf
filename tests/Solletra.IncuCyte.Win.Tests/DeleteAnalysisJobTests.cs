/*
 * Registers mocked message and wait services in the default DevExpress service container, where
 * the job service finds them. It then asks the service to delete a parent job and a child job,
 * checking the confirmation call, the API delete call and the callback. The services are
 * unregistered in finally, so later tests do not find these mocks.
 */
using DevExpress.Mvvm;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Win.Mvvm.Services.Jobs;
using Solletra.Mvvm.Services;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// View > Delete Analysis: the job is deleted only after the user confirms, and the question
    /// names the job's sub-analyses when it has any.
    /// </summary>
    public class DeleteAnalysisJobTests
    {
        [Fact]
        public void DeleteAsksFirstAndCancelKeepsTheJob()
        {
            var messages = new Mock<IAnalysisJobMessageService>();
            var wait = new Mock<IWaitService>();
            ServiceContainer.Default.RegisterService(messages.Object);
            ServiceContainer.Default.RegisterService(wait.Object);
            var api = new Mock<IAlysJobGridApi>();
            // Job 11 is a sub-analysis of job 10, so deleting 10 must name its sub-analyses and
            // deleting 11 must not.
            api.Setup(a => a.GetAllSearchJobs()).Returns(new[] { new SearchJob { JobID = 10 }, new SearchJob { JobID = 11, ParentJobID = 10 } });
            int deleted = 0;
            try
            {
                // The loose mock returns false for the confirmation, like a user who cancels.
                new AnalysisJobService().DeleteJob(this, api.Object, 10, () => deleted++);
                // The true flag shows that the question mentioned sub-analyses.
                messages.Verify(m => m.AlysJobDeleteConfirmation(this, true), Times.Once);
                api.Verify(a => a.DeleteAlysJob(It.IsAny<int>()), Times.Never);
                Assert.Equal(0, deleted);

                // Only the question without sub-analyses is answered yes, so the delete of job 11
                // goes ahead.
                messages.Setup(m => m.AlysJobDeleteConfirmation(this, false)).Returns(true);
                new AnalysisJobService().DeleteJob(this, api.Object, 11, () => deleted++);
                // The callback runs once, after the delete.
                api.Verify(a => a.DeleteAlysJob(11), Times.Once);
                Assert.Equal(1, deleted);
            }
            finally
            {
                ServiceContainer.Default.UnregisterService(messages.Object);
                ServiceContainer.Default.UnregisterService(wait.Object);
            }
        }
    }
}
