/*
 * Drives the classification page for a single gate, and is also the base of the two-gate page.
 * When the page is shown, it lists the job's scan times and calls Load. Load reads the objects of
 * the selected wells at the chosen scan time into a GatingPopulation, and does so only when the
 * wells or the time differ from the last read. Refresh then builds the X histogram and scale from
 * that population, and LoadMetricCards counts each group's objects against the gates into the card
 * list. The Refreshing flag is shared with the subclass. It stops the property-change handlers
 * from starting nested refreshes while Refresh itself sets properties.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.GraphingView;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// Tunes the gate of the X metric on the histogram of the representative wells' objects at
    /// one scan time; the cards show how the wells' objects fall into the two classes. The axis
    /// range follows the objects unless auto scale is off. Shown for a single gate.
    /// </summary>
    public class ConfigureSingleGatingViewModel : SubpopulationWizardPageViewModel
    {
        /// <summary>
        /// The X metric whose gate GateValueX holds. A different selected metric makes Refresh
        /// reset the gate to that metric's median.
        /// </summary>
        private GatingMetricType _metricX = GatingMetricType.None;
        /// <summary>
        /// The wells and scan time of the last read, kept so that Load can skip a read that would
        /// return the same objects.
        /// </summary>
        private List<Swell> _loadedSwells;
        private ScanDateTime _loadedScanTime;
        /// <summary>
        /// True while Refresh is setting properties. Refresh and LoadMetricCards return at once
        /// while it is set.
        /// </summary>
        protected bool Refreshing;

        public ConfigureSingleGatingViewModel()
        {
            Title = "Configure Classification";
            Description = "Set the gate that splits the objects into the classes.";
        }

        public virtual List<ScanDateTime> ScanTimes { get; set; } = new List<ScanDateTime>();
        public virtual ScanDateTime SelectedScanTime { get; set; }
        public virtual string AxisTitleX { get; set; }
        public virtual double GateValueX { get; set; }
        public virtual string GateLabelX { get; set; }
        public virtual bool AutoScaleX { get; set; } = true;
        public virtual double AxisMinX { get; set; }
        public virtual double AxisMaxX { get; set; }
        /// <summary>Unset until the page is shown and reads the objects.</summary>
        public virtual GatingHistogram HistogramX { get; set; }
        public virtual GatingGraphScaleType ScaleTypeX { get; set; } = GatingGraphScaleType.Linear;
        /// <summary>The X axis range shown, minimum and maximum.</summary>
        public virtual double[] HistogramScaleX { get; set; } = { 0, 1 };

        [BindableProperty(false)]
        public ScanDateTime FirstScanTime { get; private set; }
        [BindableProperty(false)]
        public List<Color> DefaultPalette { get; set; }
        [BindableProperty(false)]
        public MetricCardListViewModel MetricCardListViewModel { get; set; }
        [BindableProperty(false)]
        public GatingPopulation Population { get; private set; }
        [BindableProperty(false)]
        public SelectMetricsViewModel MetricsPage => Manager?.SelectMetricsPage;

        /// <summary>
        /// Shown only for a new or copied definition with one gate.
        /// </summary>
        public override bool IsSkippedFor(bool useExisting, bool doubleGate) => useExisting || doubleGate;

        /// <summary>Sets the gates of a definition being copied; they stand until the metrics change.</summary>
        [Command(false)]
        public virtual void SetGates(SubPopGatingProcDef def)
        {
            // Because _metricX now matches the copied metric, Refresh keeps this gate instead of
            // moving it to the median.
            _metricX = def.XGate.GateMetricType;
            GateValueX = def.XGate.Gate;
        }

        public override void OnShown()
        {
            base.OnShown();
            // The scan times are read only on the first show, so a later show keeps the user's
            // chosen time.
            if (ScanTimes.Count == 0)
            {
                FirstScanTime = Manager.GatingWizardApi.VesselFirstScannedAt(Manager.ScanVessel.ID());
                ScanTimes = Manager.Job.ScanDateTimes.OrderBy(t => t.ToDateTime()).ToList();
                // The time the vessel was scanned at is preselected if the job has it. Otherwise
                // the earliest time is chosen, or null when the job has no scan times.
                SelectedScanTime = ScanTimes.Contains(Manager.ScanVessel.ScanTime()) ? Manager.ScanVessel.ScanTime() : ScanTimes.FirstOrDefault();
            }
            // Load also runs on every later show, so changes on the well page are picked up.
            Load();
        }

        /// <summary>
        /// A new scan time can mean different objects, so the page reads them again rather than
        /// just redrawing.
        /// </summary>
        protected void OnSelectedScanTimeChanged() => Load();

        protected void OnGateValueXChanged() => LoadMetricCards();

        /// <summary>
        /// Turning auto scale on or off rebuilds the histogram with, or without, the typed axis
        /// range.
        /// </summary>
        protected void OnAutoScaleXChanged() => Refresh();
        protected void OnAxisMinXChanged() => RefreshScale();
        protected void OnAxisMaxXChanged() => RefreshScale();

        /// <summary>Reads the representative wells' objects again when the wells or the scan time changed.</summary>
        [Command(false)]
        public void Load()
        {
            var swells = Manager?.SelectImageSitePage?.SelectedSwells;
            // Nothing is loaded until the well page, a scan time and the metrics page are all
            // available.
            if (swells == null || SelectedScanTime == null || MetricsPage == null)
                return;
            // SequenceEqual depends on order, so the same wells listed in another order are read
            // again.
            if (!Equals(_loadedScanTime, SelectedScanTime) || _loadedSwells == null || !_loadedSwells.SequenceEqual(swells))
            {
                var job = Manager.Job;
                Population = new GatingPopulation(
                    Manager.GatingWizardApi.GetSubPopObjectData(job.ID, SelectedScanTime, swells, job.JobType), DefaultPalette);
                _loadedScanTime = SelectedScanTime;
                // The page's list is copied, so later changes to it still compare as different.
                _loadedSwells = swells.ToList();
            }
            Refresh();
        }

        /// <summary>The histograms, scales and cards of the chosen metrics; a new metric starts with its gate at the median.</summary>
        [Command(false)]
        public virtual void Refresh()
        {
            if (Population == null || Refreshing)
                return;
            // Setting GateValueX and the axis fields below would otherwise fire LoadMetricCards
            // and RefreshScale in the middle of this update.
            Refreshing = true;
            try
            {
                var metric = MetricsPage.SelectedMetricX;
                AxisTitleX = metric.Description;
                GateLabelX = metric.Name + " Gate:";
                // For example, on first use _metricX is None, so the gate starts at the median of
                // the selected metric.
                if (_metricX != metric.GatingMetricType)
                {
                    _metricX = metric.GatingMetricType;
                    GateValueX = Median(metric.GatingMetricType);
                }
                ScaleTypeX = GatingPopulation.ScaleType(metric.GatingMetricType);
                // With auto scale off, the histogram is cut to the typed range. With it on, the
                // population picks the range.
                HistogramX = AutoScaleX
                    ? Population.Histogram(metric.GatingMetricType)
                    : Population.Histogram(metric.GatingMetricType, AxisMinX, AxisMaxX);
                AxisMinX = HistogramX.AxisMin;
                AxisMaxX = HistogramX.AxisMax;
                HistogramScaleX = new[] { HistogramX.AxisMin, HistogramX.AxisMax };
            }
            finally
            {
                Refreshing = false;
            }
            // Runs after Refreshing is cleared, so the cards are counted once, with the final
            // gate.
            LoadMetricCards();
        }

        private void RefreshScale()
        {
            // Typed axis limits matter only with auto scale off.
            if (!AutoScaleX)
                Refresh();
        }

        protected double Median(GatingMetricType metric)
        {
            // Sorts every object's value for the metric and takes the element at index Count / 2.
            // For example, values 7, 1, 5, 3 sort to 1, 3, 5, 7, and index 2 gives 5, the upper of
            // the two middle values. No objects gives 0.
            var values = Population.Objects.Select(o => (double)GatingPopulation.Value(o, metric)).OrderBy(v => v).ToList();
            return values.Count == 0 ? 0 : values[values.Count / 2];
        }

        /// <summary>
        /// The second gate that the cards count with. It is 0 here, and the two-gate page overrides
        /// it.
        /// </summary>
        protected virtual double GateY => 0;

        [Command(false)]
        public void LoadMetricCards()
        {
            if (Population == null || Refreshing || MetricsPage == null)
                return;
            var page = MetricsPage;
            // On the single-gate page, the Y metric is passed as None with gate 0. The four class
            // names always go in the order low X, high X, low Y, high Y.
            MetricCardListViewModel?.Load(Population.Groups,
                Population.Subpopulations(page.MetricTypeX, GateValueX, IsDoubleGatePage ? page.MetricTypeY : GatingMetricType.None, GateY),
                new[] { page.LowClassX, page.HighClassX, page.LowClassY, page.HighClassY });
        }

        protected virtual bool IsDoubleGatePage => false;
    }
}
