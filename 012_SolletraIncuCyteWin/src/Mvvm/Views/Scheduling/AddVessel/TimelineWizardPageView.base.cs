/*
 * Closes the generic IcControlViewBase over TimelineWizardPageViewModel so the timeline page view
 * can derive from a non-generic class.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
    public class TimelineWizardPageViewBase : IcControlViewBase<TimelineWizardPageViewModel>
    {
    }
}
