/*
 * Closes IcControlViewBase over NewOrExistingViewModel; NewOrExistingView derives from it and adds
 * the controls.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    public class NewOrExistingViewBase : IcControlViewBase<NewOrExistingViewModel>
    {
    }
}
