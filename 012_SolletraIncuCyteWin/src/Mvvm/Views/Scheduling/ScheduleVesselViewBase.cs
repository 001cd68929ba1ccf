/*
 * Gives the vessel scheduling view a non-generic base bound to ScheduleVesselViewModel.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling
{
    public class ScheduleVesselViewBase : IcControlViewBase<ScheduleVesselViewModel>
    {
        public ScheduleVesselViewBase()
        {
        }
    }
}
