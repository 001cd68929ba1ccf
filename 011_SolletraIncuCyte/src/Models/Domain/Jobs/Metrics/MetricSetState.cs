/*
 * Plain containers that pair a well/site state with its channel metrics, plus helpers that turn a
 * list of them into a dictionary keyed by well/site pair. The non-generic base lets mixed callers
 * hold results without knowing the metric type. Its cast overload narrows them back.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Metrics
{
    public abstract class MetricSetState
    {
    }

    public class MetricSetState<TMetrics> : MetricSetState where TMetrics : IChannelMetrics
    {
        public SwellSitePairState SwellSitePair;
        public TMetrics Metrics;

        public MetricSetState()
        {
        }

        /// <summary>
        /// Both the pair and the metrics must be non-null. The parameterless constructor leaves
        /// both at their defaults.
        /// </summary>
        public MetricSetState(SwellSitePairState swellAndSitePair, TMetrics metrics)
        {
            SnAssert.NotNull(swellAndSitePair, metrics);

            SwellSitePair = swellAndSitePair;
            Metrics = metrics;
        }

        public static Dictionary<SwellSitePair, TMetrics> ToDictionary(IEnumerable<MetricSetState<TMetrics>> result)
        {
            Dictionary<SwellSitePair, TMetrics> dict = new Dictionary<SwellSitePair, TMetrics>();
            foreach (MetricSetState<TMetrics> res in result)
            {
                // Each state is rebuilt as a SwellSitePair so that it can serve as the dictionary
                // key.
                SwellSitePair swell = new SwellSitePair(res.SwellSitePair);
                TMetrics metrics = res.Metrics;
                // Add throws ArgumentException if two results map to the same well/site pair.
                dict.Add(swell, metrics);
            }
            return dict;
        }

        public static Dictionary<SwellSitePair, TMetrics> ToDictionary(IEnumerable<MetricSetState> result)
        {
            // Cast throws InvalidCastException if any element is not a MetricSetState of this
            // TMetrics.
            return ToDictionary(result.Cast<MetricSetState<TMetrics>>());
        }
    }
}
