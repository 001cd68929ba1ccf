/*
 * Holds one well-site pair and its phase metrics as a plain stored record, and turns a sequence of
 * such records into a lookup keyed by pair.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;
using System;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Metrics.Sets
{
    public class AtpPhaseMetricSetState
    {
        public SwellSitePairState SwellSitePair;
        public PhaseMetrics Metrics;

        /// <summary>
        /// Convert the given result to a dictionary of swell-site pair mapped to metrics.
        /// </summary>
        public static Dictionary<SwellSitePair, PhaseMetrics> ToDictionary(
            IEnumerable<AtpPhaseMetricSetState> result)
        {
            // Each item gets a new SwellSitePair and a new PhaseMetrics built from its state. Add
            // throws ArgumentException if two items give equal pairs, and an empty input gives an
            // empty map.
            var map = new Dictionary<SwellSitePair, PhaseMetrics>();
            SwellSitePair swellAndSitePair;
            PhaseMetrics metrics;
            foreach (var item in result)
            {
                swellAndSitePair = new SwellSitePair(item.SwellSitePair);
                metrics = new PhaseMetrics(item.Metrics);
                map.Add(swellAndSitePair, metrics);
            }
            return map;
        }

        public AtpPhaseMetricSetState()
        {
        }

        public AtpPhaseMetricSetState(SwellSitePairState swellAndSitePair, PhaseMetrics metrics)
        {
            // Both arguments are checked as non-null before being stored.
            SnAssert.NotNull(new object[] 
            {
                swellAndSitePair, metrics,
            });

            this.SwellSitePair = swellAndSitePair;
            this.Metrics = metrics;
        }
    }
}
