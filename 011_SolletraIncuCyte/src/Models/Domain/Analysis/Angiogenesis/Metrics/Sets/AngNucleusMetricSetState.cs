/*
 * Stores the nucleus metrics for one swell/site pair as public fields, with a parameterless
 * constructor and one that sets both fields. A static helper turns a sequence of these states into
 * a dictionary keyed by live SwellSitePair.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Vessels;




namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Metrics.Sets
{
    public class AngNucleusMetricSetState
    {
        #region fields
        public SwellSitePairState SwellSitePair;
        public AngNucleusMetrics Metrics;
        #endregion fields

        #region constructors

        public AngNucleusMetricSetState()
        {
        }

        public AngNucleusMetricSetState(SwellSitePairState specificSwellAndSitePairState, AngNucleusMetrics angNucleusMetrics)
        {
            SwellSitePair = specificSwellAndSitePairState;
            Metrics = angNucleusMetrics;
        }

        /// <summary>
        /// An empty input gives an empty dictionary, and Metrics values are stored as they are,
        /// including null. Dictionary.Add throws if two entries yield equal keys, so each pair may
        /// appear at most once.
        /// </summary>
        public static Dictionary<SwellSitePair, IAngNucleusMetrics> ToDictionary(IEnumerable<AngNucleusMetricSetState> values)
        {
            var result = new Dictionary<SwellSitePair, IAngNucleusMetrics>();
            foreach (var value in values)
            {
                result.Add(new SwellSitePair(value.SwellSitePair), value.Metrics);
            }

            return result;
        }

        #endregion constructors
    }
}
