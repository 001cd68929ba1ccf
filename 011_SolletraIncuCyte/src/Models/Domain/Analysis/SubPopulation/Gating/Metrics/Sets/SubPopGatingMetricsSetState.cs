/*
 * Pairs a swell/site state with its gating metrics, and rebuilds a lookup from such pairs to
 * metrics.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Metrics.Sets
{
    public class SubPopGatingMetricsSetState
    {                                        
        public SwellSitePairState SwellSitePair;
        public SubPopGatingMetrics Metrics;

        /// <summary>
        /// Each entry gets a new key and a metrics copy. If two entries have keys that compare
        /// equal, Dictionary.Add throws ArgumentException. A null sequence throws at the foreach.
        /// </summary>
        public static Dictionary<SwellSitePair, SubPopGatingMetrics> ToDictionary(IEnumerable<SubPopGatingMetricsSetState> result)
        {
            var d = new Dictionary<SwellSitePair, SubPopGatingMetrics>();               
            foreach (var x in result)
            {    
                var key     = new SwellSitePair(x.SwellSitePair);
                var metrics = new SubPopGatingMetrics(x.Metrics);   
                d.Add(key, metrics);
            }
            return d;
        }

        /// <summary>
        /// Leaves both fields null.
        /// </summary>
        public SubPopGatingMetricsSetState()
        {}


        public SubPopGatingMetricsSetState(SwellSitePairState swellAndSitePair,
                                    SubPopGatingMetrics metrics)
        {
            // Both arguments must be non-null.
            SnAssert.NotNull(swellAndSitePair, metrics);
            SwellSitePair = swellAndSitePair;
            Metrics       = metrics;
        }    
    }
}
