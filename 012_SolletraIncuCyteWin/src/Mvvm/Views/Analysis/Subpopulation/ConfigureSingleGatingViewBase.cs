/*
 * Fixes the generic control view base's type argument to the single-gating view model, adding no
 * members.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    public class ConfigureSingleGatingViewBase : IcControlViewBase<ConfigureSingleGatingViewModel>
    {
    }
}
