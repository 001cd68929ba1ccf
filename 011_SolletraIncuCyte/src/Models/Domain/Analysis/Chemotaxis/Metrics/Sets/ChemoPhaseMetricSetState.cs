/*
 * Pairs a SwellSitePairState with phase metrics, and turns a sequence of such pairs into a
 * dictionary keyed by SwellSitePair, with each value wrapped through ChemoPhaseMetrics.Create.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics.Sets
{
    public class ChemoPhaseMetricSetState
    {
        public SwellSitePairState SwellSitePair;

        public PhaseMetrics Metrics;

        public static Dictionary<SwellSitePair, IChemoPhaseMetrics> ToDictionary(IEnumerable<ChemoPhaseMetricSetState> result)
        {
            var dict = new Dictionary<SwellSitePair, IChemoPhaseMetrics>();
            foreach (var x in result)
            {
                var ssp = new SwellSitePair(x.SwellSitePair);
                // Create returns null for a null Metrics, so such an item yields a null dictionary
                // value.
                var m = ChemoPhaseMetrics.Create(x.Metrics);
                // Add throws on a later item whose SwellSitePair equals an earlier key.
                dict.Add(ssp, m);
            }
            return dict;
        }

        /// <summary>
        /// Leaves both fields null until they are assigned.
        /// </summary>
        public ChemoPhaseMetricSetState() { }
        public ChemoPhaseMetricSetState(SwellSitePairState swellAndSitePair, PhaseMetrics metrics)
        {
            SnAssert.NotNull(swellAndSitePair, metrics);

            SwellSitePair = swellAndSitePair;
            Metrics = metrics;
        }
    }
}
