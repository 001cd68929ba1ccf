/*
 * Closes IcControlViewBase over MetricCardComboViewModel and adds no members of its own.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    public class MetricCardComboViewBase : IcControlViewBase<MetricCardComboViewModel>
    {
    }
}
