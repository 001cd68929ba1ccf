/*
 * Pairs a SwellSitePairState with ChemoMetrics, and turns a sequence of such pairs into a
 * dictionary keyed by SwellSitePair, rebuilding each key from its stored state.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics.Sets
{
    public class ChemoMetricSetState
    {
        public SwellSitePairState SwellSitePair;

        public ChemoMetrics Metrics;

        public ChemoMetricSetState() { }
        public ChemoMetricSetState(SwellSitePairState specificSwellAndSitePairState, ChemoMetrics aMetrics)
        {
            SwellSitePair = specificSwellAndSitePairState;
            Metrics = aMetrics;
        }

        public static Dictionary<SwellSitePair,IChemoMetrics> ToDictionary(IEnumerable<ChemoMetricSetState> values)
        {
            var result = new Dictionary<SwellSitePair, IChemoMetrics>();
            foreach (var x in values)
            {
                var ssp = new SwellSitePair(x.SwellSitePair);
                // The metrics object goes in unwrapped, and Add throws when two items produce
                // equal SwellSitePair keys.
                result.Add(ssp, x.Metrics);
            }
            return result;
        }
    }
}
