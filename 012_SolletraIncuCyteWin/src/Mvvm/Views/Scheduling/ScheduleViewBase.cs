/*
 * Closes the generic control view base over the schedule view model, adding no behavior of its
 * own.
 */
namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling {
    #region usings
    using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
    #endregion

    public class ScheduleViewBase : IcControlViewBase<ScheduleViewModel> {

        public ScheduleViewBase() :base(){
        }
    }
}
