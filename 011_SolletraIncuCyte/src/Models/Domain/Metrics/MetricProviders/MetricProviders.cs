/*
 * Two IMetricProvider wrappers. BakedDownMetricProvider copies another provider's histogram and
 * time-plot metrics into lists once and then answers every later call from those lists.
 * CombinedMetricSource holds several providers and concatenates their answers in the order the
 * providers were passed. The scan-time overloads filter with ScanDateTime.Equals in the baked
 * provider and pass the scan time straight through to each source in the combined one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Metrics.MetricProviders
{
    public class BakedDownMetricProvider : IMetricProvider
    {
        public List<IHistogramMetric> _histogramMetrics;

        public List<ITimePlotMetric> _timePlotMetrics;

        /// <summary>
        /// The snapshot is taken only here, so metrics that the wrapped provider adds or changes
        /// later are not seen.
        /// </summary>
        public BakedDownMetricProvider(IMetricProvider dynamic)
        {
            SnAssert.NotNull(dynamic);
            _histogramMetrics = dynamic.GetHistogramMetrics().ToList();
            _timePlotMetrics = dynamic.GetTimePlotMetrics().ToList();
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics()
        {
            return _timePlotMetrics;
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime)
        {
            // Where is deferred, so the stored list is filtered again each time the result is
            // enumerated.
            return _timePlotMetrics.Where(m => m.ScanDateTime.Equals(scanDateTime));
        }

        public IEnumerable<IHistogramMetric> GetHistogramMetrics()
        {
            return _histogramMetrics;
        }

        public IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            return _histogramMetrics.Where(m => m.ScanDateTime.Equals(scanDateTime));
        }
    }

    public class CombinedMetricSource : IMetricProvider
    {
        private List<IMetricProvider> _sources = new List<IMetricProvider>();

        /// <summary>
        /// Null entries are dropped, and passing no sources gives a provider whose results are
        /// always empty.
        /// </summary>
        public CombinedMetricSource(params IMetricProvider[] sources)
        {
            foreach (var source in sources)
            {
                if (source != null)
                {
                    _sources.Add(source);
                }
            }
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics()
        {
            // Each source's method is called during this loop, but the returned sequences are only
            // walked when the caller enumerates the concatenation, one after another in source
            // order.
            var result = Enumerable.Empty<ITimePlotMetric>();
            foreach (var source in _sources)
            {
                result = result.Concat(source.GetTimePlotMetrics());
            }
            return result;
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(Vessels.ScanDateTime scanDateTime)
        {
            var result = Enumerable.Empty<ITimePlotMetric>();
            foreach (var source in _sources)
            {
                result = result.Concat(source.GetTimePlotMetrics(scanDateTime));
            }
            return result;
        }

        public IEnumerable<IHistogramMetric> GetHistogramMetrics()
        {
            var result = Enumerable.Empty<IHistogramMetric>();
            foreach (var source in _sources)
            {
                result = result.Concat(source.GetHistogramMetrics());
            }
            return result;
        }

        public IEnumerable<IHistogramMetric> GetHistogramMetrics(Vessels.ScanDateTime scanDateTime)
        {
            var result = Enumerable.Empty<IHistogramMetric>();
            foreach (var source in _sources)
            {
                result = result.Concat(source.GetHistogramMetrics(scanDateTime));
            }
            return result;
        }
    }
}
