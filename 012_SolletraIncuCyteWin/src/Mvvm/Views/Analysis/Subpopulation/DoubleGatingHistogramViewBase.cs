/*
 * Closes the generic IcControlViewBase over DoubleGatingHistogramViewModel, adding no members of
 * its own.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.IncuCyte.Win.Mvvm.Views;
namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    public class DoubleGatingHistogramViewBase : IcControlViewBase<DoubleGatingHistogramViewModel>
    {
    }
}
