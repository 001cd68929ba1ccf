namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation {

    /// <summary>
    /// Base class for views that show an populationwise histogram of the single gated population.
    /// </summary>
    public class SingleGatingHistogramViewBase : IcControlViewBase<Client.Mvvm.ViewModels.Analysis.Subpopulation.SingleGatingHistogramViewModel> {

    }
}
