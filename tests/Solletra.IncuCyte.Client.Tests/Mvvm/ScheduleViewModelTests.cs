/*
 * Checks how the schedule view model handles a stale-schedule answer from the scan control API.
 * Both unforced applies report a stale schedule. The message service refuses the resend on the
 * first save and agrees on the second, and only the second save calls the forced apply, whose
 * second argument is true. That forced apply answers with a vessel-not-in-schedule error, which
 * must raise the refused-removed-vessel message once. The schedule set is never fetched again.
 */
using System.Runtime.Serialization;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    public class ScheduleViewModelTests
    {
        /// <summary>
        /// Builds a mocked apply result with the given code. The stale user name is fixed so that
        /// it matches the name the message mock below expects.
        /// </summary>
        private static IApplyScheduleResult Result(ApplyScheduleResultTypeCode code)
        {
            var result = new Mock<IApplyScheduleResult>();
            result.Setup(r => r.ResultType).Returns(code);
            result.Setup(r => r.StaleScheduleApplyingUserName).Returns("other");
            return result.Object;
        }

        [Fact]
        public async Task A_stale_schedule_is_sent_again_only_when_the_user_agrees_and_a_refusal_keeps_the_edits()
        {
            var api = new Mock<IUpcomingScansControlApi>();
            // SetupSequence answers successive unforced applies in order, so both saves get a
            // stale error and both reach the resend question.
            api.SetupSequence(a => a.ApplySchedule(It.IsAny<RepeatingSchedule>(), false, null))
                .Returns(Task.FromResult(Result(ApplyScheduleResultTypeCode.StaleScheduleError)))
                .Returns(Task.FromResult(Result(ApplyScheduleResultTypeCode.StaleScheduleError)));
            api.Setup(a => a.ApplySchedule(It.IsAny<RepeatingSchedule>(), true, null))
                .Returns(Task.FromResult(Result(ApplyScheduleResultTypeCode.VesselNotInScheduleError)));
            var messages = new Mock<IScheduleMessageService>();
            // The first call returns false (refuse) and the second returns true (agree), giving
            // one save of each kind.
            messages.SetupSequence(m => m.ApplyStaleSchedule(It.IsAny<object>(), "other")).Returns(false).Returns(true);

            var vm = ViewModelSource.Create<ScheduleViewModel>();
            ((ISupportServices)vm).ServiceContainer.RegisterService(messages.Object);
            vm.Initialize(api.Object, new System.DateTime(2024, 5, 6, 7, 8, 0));
            // Made without running any constructor; an empty argument is enough to give the
            // manager something to load.
            var edited = (RepeatingScheduleManagerArg)FormatterServices.GetUninitializedObject(typeof(RepeatingScheduleManagerArg));
            vm.LoadSchedule(new RepeatingScheduleManager(edited));

            await vm.SaveScheduleChanges();
            // A refusal must not lead to a forced apply.
            api.Verify(a => a.ApplySchedule(It.IsAny<RepeatingSchedule>(), true, null), Times.Never);

            await vm.SaveScheduleChanges();
            api.Verify(a => a.ApplySchedule(It.IsAny<RepeatingSchedule>(), true, null), Times.Once);
            messages.Verify(m => m.ApplyRepeatingScheduleRefusedRemovedVessel(It.IsAny<object>()), Times.Once);
            // GetScheduleSet is never called, so neither the refusal nor the failed resend
            // replaces the schedule held by the view model.
            api.Verify(a => a.GetScheduleSet(), Times.Never);
        }
    }
}
