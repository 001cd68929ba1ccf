/*
 * Closes IcControlViewBase over MetricCardViewModel as a plain, non-generic class.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    public class MetricCardViewBase : IcControlViewBase<MetricCardViewModel>
    {
    }
}
