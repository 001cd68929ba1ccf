using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
    /// <summary>
    /// Implements a uniquely addressable base view class for the LocationWizardPageView.
    /// </summary>
    public class LocationWizardPageViewBase : IcControlViewBase<LocationWizardPageViewModel>
    {
    }
}
