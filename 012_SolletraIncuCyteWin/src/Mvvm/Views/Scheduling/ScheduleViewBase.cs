namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling {
    #region usings
    using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
    using Solletra.IncuCyte.Win.Mvvm.Views.IncuCyteAdmin.SecurityManagement;
    #endregion

    /// <summary>
    /// Shared base for scheduling views; binds them to ScheduleViewModel through the generic base
    /// class.
    /// </summary>
    public class ScheduleViewBase : IcControlViewBase<ScheduleViewModel> {

        public ScheduleViewBase() :base(){
        }
    }
}
