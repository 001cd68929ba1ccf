using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.GraphingView;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// The classification card: for the group picked in its combo box, the object count and the
    /// share of each gate class (two classes for one gate, four quadrants for two).
    /// </summary>
    public class MetricCardComboViewModel : IcViewModelBase
    {
        /// <summary>Stands for a line break of a group title inside the one-line combo box.</summary>
        public const string ComboBoxNewLineSeparator = " / ";

        public virtual List<GatingMetricGroup> MetricCards { get; set; } = new List<GatingMetricGroup>();
        public virtual List<SubpopulationMetrics> SubpopulationMetrics { get; set; } = new List<SubpopulationMetrics>();
        /// <summary>The picked group's title as the combo box shows it.</summary>
        public virtual string SelectedReplicate { get; set; }
        public virtual string MetricGroupType { get; set; } = "Well";
        public virtual int ObjectCount { get; protected set; }
        public virtual string LowX { get; protected set; }
        public virtual string HighX { get; protected set; }
        public virtual string LowY { get; protected set; }
        public virtual string HighY { get; protected set; }
        public virtual string LowXLowY { get; protected set; }
        public virtual string LowXHighY { get; protected set; }
        public virtual string HighXLowY { get; protected set; }
        public virtual string HighXHighY { get; protected set; }
        public virtual bool CanSelectReplicate { get; protected set; }
        public virtual bool SingleMetric { get; protected set; }
        public virtual bool DoubleMetric { get; protected set; }

        /// <summary>Class names, set by the plot: low and high class of each metric.</summary>
        [BindableProperty(false)]
        public string[] ClassNames { get; set; } = { "Low X", "High X", "Low Y", "High Y" };

        /// <summary>Keeps the picked group when it still exists, else picks the first.</summary>
        [Command(false)]
        public void OnMetricCardsChanged()
        {
            CanSelectReplicate = MetricCards.Count > 1;
            var titles = MetricCards.Select(g => Display(g.Title)).ToList();
            if (!titles.Contains(SelectedReplicate))
                SelectedReplicate = titles.FirstOrDefault();
            Update();
        }

        protected void OnSelectedReplicateChanged() => Update();

        protected void OnSubpopulationMetricsChanged() => Update();

        private static string Display(string title) => title?.Replace(Environment.NewLine, ComboBoxNewLineSeparator);

        private void Update()
        {
            var metrics = SubpopulationMetrics?.FirstOrDefault(m => Display(m.Title) == SelectedReplicate)
                          ?? SubpopulationMetrics?.FirstOrDefault();
            SingleMetric = metrics != null && !metrics.IsDoubleGate;
            DoubleMetric = metrics != null && metrics.IsDoubleGate;
            ObjectCount = metrics?.ObjectCount ?? 0;
            if (metrics == null)
                return;
            Func<int, string> share = count => $"{count} ({metrics.Percent(count)}%)";
            if (DoubleMetric)
            {
                LowX = ClassNames[0];
                HighX = ClassNames[1];
                LowY = ClassNames[2];
                HighY = ClassNames[3];
                LowXLowY = share(metrics.LowXLowY);
                LowXHighY = share(metrics.LowXHighY);
                HighXLowY = share(metrics.HighXLowY);
                HighXHighY = share(metrics.HighXHighY);
            }
            else
            {
                LowX = ClassNames[0] + Environment.NewLine + share(metrics.LowX);
                HighX = ClassNames[1] + Environment.NewLine + share(metrics.HighX);
            }
        }
    }
}
