/*
 * Fixes the generic view base to the scan pattern editor wizard page view model; adds no members.
 */
using Solletra.Win.Mvvm.Views;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
    public class ScanPatternEditorWizardPageViewBase : IcControlViewBase<ScanPatternEditorWizardPageViewModel>
    {
        public ScanPatternEditorWizardPageViewBase()
        {
        }
    }
}
