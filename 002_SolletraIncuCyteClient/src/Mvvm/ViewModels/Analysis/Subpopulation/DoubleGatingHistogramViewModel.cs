using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.GraphingView;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// The histograms-with-scatter-plot window of a run two-gate job: the single window's X
    /// histogram plus one on the Y gate metric, and the thinned scatter plot of both.
    /// </summary>
    public class DoubleGatingHistogramViewModel : SingleGatingHistogramViewModel
    {
        public virtual string AxisTitleY { get; set; }
        public virtual double GateValueY { get; set; }
        public virtual string GateLabelY { get; set; }
        public virtual GatingHistogram HistogramY { get; set; }
        public virtual GatingDownsampler Downsampler { get; set; }

        [BindableProperty(false)]
        public GatingMetric MetricY { get; set; }

        /// <summary>Handed in by the view that holds the thinning settings.</summary>
        [BindableProperty(false)]
        public ConfigureDownsampleViewModel DownsamplerViewModel { get; set; }

        [Command(false)]
        public override void Initialize(IncuCyteUserPreferences prefs)
        {
            base.Initialize(prefs);
            AxisTitleY = MetricY.Description;
            GateLabelY = GateLabel(MetricY);
            GateValueY = Job.ProcDef.YGate?.Gate ?? 0;
            HistogramY = Population.Histogram(MetricY.GatingMetricType);
            Downsampler = Population.Downsampler(MetricX.GatingMetricType, MetricY.GatingMetricType);
            if (DownsamplerViewModel != null)
                DownsamplerViewModel.Downsampler = Downsampler;
        }
    }
}
