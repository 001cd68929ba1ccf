using System.Collections.Generic;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.GraphingView;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// The card list beside a gating plot: its groups (wells) and how their objects fall into the
    /// gate classes; the classification card shows the group picked in its combo box.
    /// </summary>
    public class MetricCardListViewModel : IcViewModelBase
    {
        public virtual List<GatingMetricGroup> MetricCards { get; set; } = new List<GatingMetricGroup>();

        public virtual List<SubpopulationMetrics> SubpopulationMetrics { get; set; } = new List<SubpopulationMetrics>();

        /// <summary>Handed in by the view that creates the classification card.</summary>
        public virtual MetricCardComboViewModel MetricCardComboViewModel { get; set; }

        /// <summary>Shows the groups' class counts; the class names are low and high X, then low and high Y.</summary>
        [Command(false)]
        public void Load(List<GatingMetricGroup> groups, List<SubpopulationMetrics> subpopulations, string[] classNames)
        {
            if (MetricCardComboViewModel != null)
                MetricCardComboViewModel.ClassNames = classNames;
            MetricCards = groups;
            SubpopulationMetrics = subpopulations;
        }
    }
}
