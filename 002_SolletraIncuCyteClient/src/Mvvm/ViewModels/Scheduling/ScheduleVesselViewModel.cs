using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Schedules;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling
{
    /// <summary>
    /// The schedule page's vessel mode page: the vessel selected in the drawer. Shown under the
    /// schedule page, it becomes that page's selected vessel.
    /// </summary>
    public class ScheduleVesselViewModel : IcViewModelBase
    {
        [BindableProperty(false)]
        public ScheduleViewModel ParentSchedule { get; internal set; }

        public virtual ScheduleVessel Vessel { get; set; }

        protected void OnVesselChanged() => ParentSchedule?.OnSelectedVesselChanged();

        protected override void OnParentViewModelChanged(object parentViewModel)
        {
            base.OnParentViewModelChanged(parentViewModel);
            var schedule = parentViewModel as ScheduleViewModel;
            if (schedule == null)
                return;
            ParentSchedule = schedule;
            schedule.SelectedVessel = this;
        }
    }
}
