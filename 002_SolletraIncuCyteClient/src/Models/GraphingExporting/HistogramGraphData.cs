/*
 * Bundles a computed histogram with the scan time, metric and spec it was drawn for; the support
 * data goes to the base class, and the title is read from the metric.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.Statistics;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    /// <summary>
    /// A histogram of one metric at one scan, over the area its spec describes.
    /// </summary>
    public class HistogramGraphData : GraphDataBase
    {
        public HistogramGraphData(FloatHistogram data, DateTime scanTime, IHistogramMetric metric, IHistogramGraphSpec spec, GraphSupportData supportData)
            : base(supportData)
        {
            Data = data;
            ScanTime = scanTime;
            Metric = metric;
            Spec = spec;
        }

        public FloatHistogram Data { get; }

        public DateTime ScanTime { get; }

        public IHistogramMetric Metric { get; }

        public IHistogramGraphSpec Spec { get; }

        /// <summary>
        /// Null when no metric was given, since the null-conditional stops before Text.
        /// </summary>
        public override string GraphTitle => Metric?.Text;
    }
}
