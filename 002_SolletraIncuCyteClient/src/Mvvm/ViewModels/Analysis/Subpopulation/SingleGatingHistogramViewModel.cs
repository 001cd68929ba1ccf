using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.GraphingView;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// The histogram window of a run gating job: the objects of the chosen wells at the viewed
    /// scan time, binned on the job's X gate metric, one series per well, with the job's gate.
    /// The deep view sets the job, wells, metric and API, then calls Initialize.
    /// </summary>
    public class SingleGatingHistogramViewModel : IcViewModelBase
    {
        public const int BinCount = 100;

        public virtual string Header { get; set; }
        public virtual string AxisTitleX { get; set; }
        public virtual double GateValueX { get; set; }
        public virtual string GateLabelX { get; set; }
        public virtual GatingHistogram HistogramX { get; set; }

        [BindableProperty(false)]
        public GatingMetric MetricX { get; set; }
        [BindableProperty(false)]
        public SubPopGatingJob Job { get; set; }
        [BindableProperty(false)]
        public List<Swell> Swells { get; set; }
        [BindableProperty(false)]
        public ScanVessel SelectedScanVessel { get; set; }
        [BindableProperty(false)]
        public ISubPopGatingAnalysisWizardApi GatingWizardApi { get; set; }
        [BindableProperty(false)]
        public IncuCyteUserPreferences UserPrefs { get; private set; }

        /// <summary>The chart's palette, handed in by the view; series take their colours from it in order.</summary>
        [BindableProperty(false)]
        public List<Color> DefaultPalette { get; set; }

        /// <summary>The objects read by Initialize, by image site.</summary>
        [BindableProperty(false)]
        public List<ImageSiteSubPopObjects> Objects { get; private set; }

        [Command(false)]
        public virtual void Initialize(IncuCyteUserPreferences prefs)
        {
            UserPrefs = prefs;
            Objects = GatingWizardApi.GetSubPopObjectData(Job.ID, SelectedScanVessel.ScanTime(), Swells, Job.JobType)
                      ?? new List<ImageSiteSubPopObjects>();
            AxisTitleX = MetricX.Description;
            GateLabelX = GateLabel(MetricX);
            GateValueX = Job.ProcDef.XGate?.Gate ?? 0;
            HistogramX = CreateHistogram(MetricX.GatingMetricType);
        }

        [Command(false)]
        public void ExportGraphAsImage(Image image)
        {
            WindowingService.Show<GraphImageExporterViewModel>(null, "GraphingExporting.GraphImageExport", "Save Graph", this,
                null, vm => vm.GraphImage = image);
        }

        protected static string GateLabel(GatingMetric metric) => metric.Name + " Gate:";

        /// <summary>One series per well, coloured from the palette in well order.</summary>
        protected GatingHistogram CreateHistogram(GatingMetricType metric)
        {
            var byWell = Objects.GroupBy(o => o.ImageSite.Swell.ToString())
                .ToDictionary(g => g.Key, g => g.SelectMany(s => s.Objects).Select(o => (double)MetricValue(o, metric)));
            var colors = new Dictionary<string, Color>();
            var palette = DefaultPalette ?? new List<Color>();
            foreach (var well in byWell.Keys)
            {
                if (palette.Count > 0)
                    colors[well] = palette[colors.Count % palette.Count];
            }
            return GatingHistogram.Create(byWell, colors, BinCount, ScaleType(metric));
        }

        /// <summary>Intensities span decades and are shown on a log scale; area and eccentricity on a linear one.</summary>
        public static GatingGraphScaleType ScaleType(GatingMetricType metric)
        {
            return metric.IsColor() ? GatingGraphScaleType.Logarithmic : GatingGraphScaleType.Linear;
        }

        /// <summary>The object's value of a gating metric (the metric names the object's member).</summary>
        public static float MetricValue(ISubPopObject o, GatingMetricType metric)
        {
            switch (metric)
            {
                case GatingMetricType.Area: return o.Area;
                case GatingMetricType.Eccentricity: return o.Eccentricity;
                case GatingMetricType.FLR1MeanIntensity: return o.FLR1MeanIntensity;
                case GatingMetricType.FLR2MeanIntensity: return o.FLR2MeanIntensity;
                case GatingMetricType.FLR3MeanIntensity: return o.FLR3MeanIntensity;
                default: throw new UnexpectedCaseException("Unknown Gating Metric Type");
            }
        }
    }
}
