/*
 * Closes the generic control view base over the vessel creation wizard page view model.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{

    public class VesselTypeWizardPageViewBase : IcControlViewBase<VesselCreationWizardPageViewModel>
    {

        /// <summary>
        /// Adds no setup of its own beyond what the base class constructor does.
        /// </summary>
        public VesselTypeWizardPageViewBase() { }

    }

}
