using System.Collections.Generic;
using System.Drawing;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.GraphingView;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// The histogram window of a run gating job: the objects of the chosen wells at the viewed
    /// scan time, binned on the job's X gate metric, one series per well, with the job's gate and
    /// the wells' class counts. The deep view sets the job, wells, metric and API, then calls
    /// Initialize.
    /// </summary>
    public class SingleGatingHistogramViewModel : IcViewModelBase
    {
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

        /// <summary>The chart's palette, handed in by the view; wells take their colours from it in order.</summary>
        [BindableProperty(false)]
        public List<Color> DefaultPalette { get; set; }

        /// <summary>Handed in by the view that holds the card list.</summary>
        [BindableProperty(false)]
        public MetricCardListViewModel MetricCardListViewModel { get; set; }

        /// <summary>The objects read by Initialize.</summary>
        [BindableProperty(false)]
        public GatingPopulation Population { get; private set; }

        [Command(false)]
        public virtual void Initialize(IncuCyteUserPreferences prefs)
        {
            UserPrefs = prefs;
            Population = new GatingPopulation(
                GatingWizardApi.GetSubPopObjectData(Job.ID, SelectedScanVessel.ScanTime(), Swells, Job.JobType), DefaultPalette);
            AxisTitleX = MetricX.Description;
            GateLabelX = GateLabel(MetricX);
            GateValueX = Job.ProcDef.XGate?.Gate ?? 0;
            HistogramX = Population.Histogram(MetricX.GatingMetricType);
            LoadMetricCards();
        }

        [Command(false)]
        public void ExportGraphAsImage(Image image)
        {
            WindowingService.Show<GraphImageExporterViewModel>(null, "GraphingExporting.GraphImageExport", "Save Graph", this,
                null, vm => vm.GraphImage = image);
        }

        protected static string GateLabel(GatingMetric metric) => metric.Name + " Gate:";

        /// <summary>The wells' class counts under the job's gates and class names.</summary>
        protected void LoadMetricCards()
        {
            var x = Job.ProcDef.XGate;
            var y = Job.ProcDef.YGate;
            MetricCardListViewModel?.Load(Population.Groups,
                Population.Subpopulations(x.GateMetricType, x.Gate, y?.GateMetricType ?? GatingMetricType.None, y?.Gate ?? 0),
                new[] { x.GatingLowThresholdName, x.GatingHighThresholdName, y?.GatingLowThresholdName, y?.GatingHighThresholdName });
        }
    }
}
