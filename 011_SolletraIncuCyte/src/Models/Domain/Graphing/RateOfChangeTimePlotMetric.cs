using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Statistics;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    /// <summary>
    /// A metric class for the exportable rate of change metric.
    /// </summary>
    public class RateOfChangeTimePlotMetric : ITimePlotMetric
    {
        private readonly ITimePlotMetric _metric;
        private readonly string _metricText;

        /// <summary>
        /// Construct a new instance of this class.
        /// </summary>
        public RateOfChangeTimePlotMetric(ITimePlotMetric metric)
        {
            // Only the Text is rewritten. Units, values and every other member pass straight
            // through from the wrapped metric.
            if (metric == null) throw new ArgumentNullException("metric");
            _metric = metric;
            // A trailing ")" is treated as a units suffix and "/ Hour" is placed inside it. For
            // example, "Area (µm²)" becomes "Change in Area (µm² / Hour)", while "Count" becomes
            // "Change in Count Per Hour".
            _metricText = _metric.Text.EndsWith(")")
                ? string.Concat("Change in ", _metric.Text.Substring(0, _metric.Text.Length - 1), " / Hour)")
                : string.Concat("Change in ", _metric.Text, " Per Hour");
        }

        /// <summary>
        ///     Gets whether or not the graph of rate of change has been affected
        ///     by the vessel area filter.
        /// </summary>
        public bool AffectedByJobAnalysisFilter { get; private set; }

        /// <summary>
        /// Gets the CoveredArea.
        /// </summary>
        public MultiSectorArea CoveredArea
        {
            get { return _metric.CoveredArea; }
        }

        /// <summary>
        /// Gets the CustomMetric.
        /// </summary>
        public ProcDefMetric CustomMetric
        {
            get { return _metric.CustomMetric; }
        }

        /// <summary>
        /// Gets the Group.
        /// </summary>
        public CustomTreeGroup Group
        {
            get { return _metric.Group; }
        }

        /// <summary>
        /// Gets the IsRealMetricAndNotPlaceHolder.
        /// </summary>
        public bool IsRealMetricAndNotPlaceHolder
        {
            get { return _metric.IsRealMetricAndNotPlaceHolder; }
        }

        /// <summary>
        /// Gets the IsAvailable.
        /// </summary>
        public bool IsAvailable
        {
            get { return _metric.IsAvailable; }
        }

        /// <summary>
        /// Gets the MustRemoveMetricDescriptionTopBottomSuffix.
        /// </summary>
        public bool MustRemoveMetricDescriptionTopBottomSuffix
        {
            get { return _metric.MustRemoveMetricDescriptionTopBottomSuffix; }
        }

        /// <summary>
        /// Gets the ScanDateTime.
        /// </summary>
        public ScanDateTime ScanDateTime
        {
            get { return _metric.ScanDateTime; }
        }

        /// <summary>
        /// Gets the ShortText.
        /// </summary>
        public string ShortText
        {
            get { return _metric.ShortText; }
        }

        /// <summary>
        /// Gets the Text.
        /// </summary>
        public string Text
        {
            get { return _metricText; }
        }

        /// <summary>
        /// Gets the Units.
        /// </summary>
        public string Units
        {
            // Units are passed through unchanged, without a per-hour suffix, even though Text
            // states the rate.
            get { return _metric.Units; }
        }

        /// <summary>
        /// Gets the full individual values for data export.
        /// </summary>
        public IEnumerable<Constituents> GetFullIndividualValuesForDataExport(VesselAreaFilter area, OutlierRemovalMethod method, Interrupter shouldInterrupt)
        {
            // Values come from the wrapped metric as they are; the wrapper does not compute a rate
            // here.
            return _metric.GetFullIndividualValuesForDataExport(area, method, shouldInterrupt);
        }

        /// <summary>
        /// Gets the individual values for graphing.
        /// </summary>
        public IEnumerable<Constituents> GetIndividualValuesForGraphing(VesselAreaFilter area, OutlierRemovalMethod method, Interrupter shouldInterrupt)
        {
            // Graphing values are likewise delegated unchanged to the wrapped metric.
            return _metric.GetIndividualValuesForGraphing(area, method, shouldInterrupt);
        }

        /// <summary>
        /// Gets the metric.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Metrics.Metric GetMetric()
        {
            return _metric.GetMetric();
        }
    }
}
