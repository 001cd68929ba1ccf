/*
 * Pairs a SwellSitePair state with its SubPopMetrics and turns a sequence of such pairs back into
 * a lookup keyed by SwellSitePair.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Metrics.Sets
{
    public class SubPopMetricSetState
    {
        public SwellSitePairState SwellSitePair;
        public SubPopMetrics Metrics;

        /// <summary>
        /// Builds new SwellSitePair and SubPopMetrics objects from each entry. Dictionary.Add
        /// throws if two entries produce equal keys, and a null entry or sequence throws.
        /// </summary>
        public static Dictionary<SwellSitePair, SubPopMetrics> ToDictionary( IEnumerable<SubPopMetricSetState> result )
        {
            Dictionary<SwellSitePair, SubPopMetrics> outDict = new Dictionary<SwellSitePair, SubPopMetrics>();
            foreach ( SubPopMetricSetState r in result )
            {
                SwellSitePair   key = new SwellSitePair( r.SwellSitePair );
                SubPopMetrics value = new SubPopMetrics( r.Metrics );
                outDict.Add( key, value );
            }
            return outDict;
        }

        public SubPopMetricSetState()
        {
        }

        public SubPopMetricSetState( SwellSitePairState swellAndSitePair, SubPopMetrics metrics )
        {
            // Both arguments must be non-null.
            SnAssert.NotNull( swellAndSitePair, metrics );
            SwellSitePair = swellAndSitePair;
            Metrics       = metrics;
        }
    }
}
