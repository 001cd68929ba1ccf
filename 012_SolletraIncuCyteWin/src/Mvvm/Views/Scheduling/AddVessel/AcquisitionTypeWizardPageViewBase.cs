/*
 * Closes the generic control view base over ScanTypeWizardPageViewModel as a non-generic class.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel {
  public class AcquisitionTypeWizardPageViewBase :
    IcControlViewBase<ScanTypeWizardPageViewModel> { }
}
