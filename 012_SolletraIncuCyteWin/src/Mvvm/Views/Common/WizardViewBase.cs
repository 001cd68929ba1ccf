/*
 * Specializes the generic control view base for WizardViewModel, adding no members of its own.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Common
{
    public class WizardViewBase : IcControlViewBase<WizardViewModel>
    {
    }
}
