/*
 * Fixes the generic control view base to the scanned vessel search wizard page view model type,
 * adding no behaviour.
 */
using Solletra.IncuCyte.Client;
using Solletra.Win;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
    public class VesselSearchWizardPageViewBase : IcControlViewBase<ScannedVesselSearchWizardPageViewModel>
    {
        public VesselSearchWizardPageViewBase()
        {
        }
    }
}
