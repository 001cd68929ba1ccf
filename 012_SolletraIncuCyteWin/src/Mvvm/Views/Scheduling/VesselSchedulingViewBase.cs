/*
 * Closes the generic control view base over VesselSchedulingViewModel, adding no members of its
 * own.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling
{
    public class VesselSchedulingViewBase : IcControlViewBase<VesselSchedulingViewModel>
    {
    }
}
