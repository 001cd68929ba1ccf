/*
 * Pairs a SwellSitePairState with a BasicColorMetrics record, and turns a sequence of these pairs
 * into a dictionary keyed by SwellSitePair whose values are wrapped as ChemoColorMetrics.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics.Sets
{
    public class ChemoColorMetricSetState
    {
        public SwellSitePairState SwellSitePair;

        public BasicColorMetrics Metrics;

        public static Dictionary<SwellSitePair, IChemoColorMetrics> ToDictionary(IEnumerable<ChemoColorMetricSetState> result)
        {
            var dict = new Dictionary<SwellSitePair, IChemoColorMetrics>();
            foreach (var x in result)
            {
                var ssp = new SwellSitePair(x.SwellSitePair);
                // ChemoColorMetrics.Create turns a null Metrics into a null value instead of
                // failing. Add throws if two items yield equal SwellSitePair keys, so each pair
                // must appear only once.
                var m = ChemoColorMetrics.Create(x.Metrics);
                dict.Add(ssp, m);
            }
            return dict;
        }

        public ChemoColorMetricSetState() { }
        public ChemoColorMetricSetState(SwellSitePairState swellAndSitePair, BasicColorMetrics metrics)
        {
            SnAssert.NotNull(swellAndSitePair, metrics);

            SwellSitePair = swellAndSitePair;
            Metrics = metrics;
        }
    }
}
