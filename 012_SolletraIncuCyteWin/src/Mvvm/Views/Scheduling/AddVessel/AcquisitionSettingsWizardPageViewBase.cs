/*
 * Closes the generic IcControlViewBase over ScanSettingsWizardPageViewModel, giving a non-generic
 * type bound to that view model.
 */
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Client.Mvvm.ViewModels;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
    public class AcquisitionSettingsWizardPageViewBase : IcControlViewBase<ScanSettingsWizardPageViewModel>
    {
        /// <summary>
        /// Adds no setup of its own; construction is left entirely to the base constructor.
        /// </summary>
        public AcquisitionSettingsWizardPageViewBase() : base()
        {
        }
    }
}
