#region using 
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation;
#endregion

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    /// <summary>
    /// This class represents the base of the metric selection window. 
    /// </summary>
    public class SelectMetricsViewBase : IcControlViewBase<SelectMetricsViewModel>
    {
    }
}
