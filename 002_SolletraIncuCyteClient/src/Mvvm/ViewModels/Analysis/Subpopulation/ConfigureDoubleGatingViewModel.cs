/*
 * Extends the single-gate page with a second gate, on the Y metric. Refresh first works out the Y
 * histogram, scale and thinned scatter plot, and then lets the base class do the X side and reload
 * the cards. The cards are then counted with both gates, because GateY and IsDoubleGatePage are
 * overridden.
 */
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.GraphingView;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// Tunes the gates of both metrics on their histograms and the thinned scatter plot of the
    /// representative wells' objects; the cards show the four quadrant classes. Shown for two gates.
    /// </summary>
    public class ConfigureDoubleGatingViewModel : ConfigureSingleGatingViewModel
    {
        /// <summary>
        /// The Y metric whose gate GateValueY currently holds. When the selected Y metric differs
        /// from it, Refresh moves the gate to the new metric's median.
        /// </summary>
        private GatingMetricType _metricY = GatingMetricType.None;

        public virtual string AxisTitleY { get; set; }
        public virtual double GateValueY { get; set; }
        public virtual string GateLabelY { get; set; }
        public virtual bool AutoScaleY { get; set; } = true;
        public virtual double AxisMinY { get; set; }
        public virtual double AxisMaxY { get; set; }
        public virtual GatingHistogram HistogramY { get; set; }
        public virtual GatingGraphScaleType ScaleTypeY { get; set; } = GatingGraphScaleType.Linear;
        public virtual double[] HistogramScaleY { get; set; } = { 0, 1 };
        public virtual GatingDownsampler Downsampler { get; set; }

        [BindableProperty(false)]
        public ConfigureDownsampleViewModel DownsamplerViewModel { get; set; }

        /// <summary>
        /// Shown only when a new or copied definition uses two gates. The single-gate page skips in
        /// exactly the opposite case.
        /// </summary>
        public override bool IsSkippedFor(bool useExisting, bool doubleGate) => useExisting || !doubleGate;

        /// <summary>
        /// Feeds the Y gate into the base LoadMetricCards.
        /// </summary>
        protected override double GateY => GateValueY;

        protected override bool IsDoubleGatePage => true;

        /// <summary>
        /// A single-gate definition has no YGate. In that case the Y metric becomes None and the
        /// gate 0, and Refresh then treats the Y metric as new.
        /// </summary>
        public override void SetGates(SubPopGatingProcDef def)
        {
            base.SetGates(def);
            _metricY = def.YGate?.GateMetricType ?? GatingMetricType.None;
            GateValueY = def.YGate?.Gate ?? 0;
        }

        /// <summary>
        /// Moving a gate only recounts the cards. The histograms do not depend on the gate.
        /// </summary>
        protected void OnGateValueYChanged() => LoadMetricCards();
        protected void OnAutoScaleYChanged() => Refresh();
        /// <summary>
        /// Axis edits rebuild the histogram only with auto scale off. With auto scale on, Refresh
        /// would overwrite them with the histogram's own range.
        /// </summary>
        protected void OnAxisMinYChanged() => RefreshScaleY();
        protected void OnAxisMaxYChanged() => RefreshScaleY();

        /// <summary>
        /// Works only while Population is loaded and no refresh is running. Without a Y metric it
        /// is just the X refresh.
        /// </summary>
        public override void Refresh()
        {
            if (Population == null || Refreshing)
                return;
            var metric = MetricsPage.SelectedMetricY;
            if (metric == null || metric.GatingMetricType == GatingMetricType.None)
            {
                base.Refresh();
                return;
            }
            // Setting GateValueY and AxisMinY/AxisMaxY fires handlers that call LoadMetricCards or
            // Refresh. The flag makes them return at once, and base.Refresh reloads the cards
            // afterwards.
            Refreshing = true;
            try
            {
                AxisTitleY = metric.Description;
                GateLabelY = metric.Name + " Gate:";
                // For example, switching the Y metric from area to eccentricity puts the Y gate at
                // the median eccentricity. Keeping the same metric keeps the user's gate.
                if (_metricY != metric.GatingMetricType)
                {
                    _metricY = metric.GatingMetricType;
                    GateValueY = Median(metric.GatingMetricType);
                }
                ScaleTypeY = GatingPopulation.ScaleType(metric.GatingMetricType);
                HistogramY = AutoScaleY
                    ? Population.Histogram(metric.GatingMetricType)
                    : Population.Histogram(metric.GatingMetricType, AxisMinY, AxisMaxY);
                // The axis fields take the histogram's range. With auto scale on, they show the
                // range the objects produced.
                AxisMinY = HistogramY.AxisMin;
                AxisMaxY = HistogramY.AxisMax;
                HistogramScaleY = new[] { HistogramY.AxisMin, HistogramY.AxisMax };
                // The scatter plot is thinned again on every refresh, over the current X metric
                // and this Y metric.
                Downsampler = Population.Downsampler(MetricsPage.MetricTypeX, metric.GatingMetricType);
            }
            finally
            {
                Refreshing = false;
            }
            // Called after Refreshing is cleared, because the base method returns early while it
            // is set.
            base.Refresh();
        }

        private void RefreshScaleY()
        {
            if (!AutoScaleY)
                Refresh();
        }
    }
}
