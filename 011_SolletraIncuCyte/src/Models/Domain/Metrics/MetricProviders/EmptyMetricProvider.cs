/*
 * Supplies an IMetricProvider that has no metrics at all. Every time-plot and histogram query,
 * with or without a scan time, returns an empty sequence.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Metrics.MetricProviders
{
    public class EmptyMetricProvider : IMetricProvider
    {
        /// <summary>
        /// Enumerable.Empty hands back a shared empty instance, so callers can enumerate it
        /// repeatedly at no cost. The scanDateTime overloads ignore their argument completely.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics()
        {
            return Enumerable.Empty<ITimePlotMetric>();
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
        {
            return Enumerable.Empty<ITimePlotMetric>();
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics()
        {
            return Enumerable.Empty<ITimePlotMetric>();
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime)
        {
            return Enumerable.Empty<ITimePlotMetric>();
        }

        public IEnumerable<IHistogramMetric> GetHistogramMetrics()
        {
            return Enumerable.Empty<IHistogramMetric>();
        }

        public IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            return Enumerable.Empty<IHistogramMetric>();
        }
    }
}
