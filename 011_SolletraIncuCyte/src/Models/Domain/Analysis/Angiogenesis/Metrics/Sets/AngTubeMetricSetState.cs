/*
 * Stores the tube metrics for one swell/site pair as public fields, with a parameterless
 * constructor and one that sets both fields. A static helper turns a sequence of these states into
 * a dictionary keyed by live SwellSitePair.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Vessels;


namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Metrics.Sets
{
    public class AngTubeMetricSetState
    {
        #region fields
        public SwellSitePairState SwellSitePair;
        public AngTubeMetrics Metrics;
        #endregion fields

        #region constructors

        public AngTubeMetricSetState()
        {
        }

        public AngTubeMetricSetState(SwellSitePairState specificSwellAndSitePairState, AngTubeMetrics angTubeMetrics)
        {
            SwellSitePair = specificSwellAndSitePairState;
            Metrics = angTubeMetrics;
        }

        /// <summary>
        /// Each state's pair is converted to a new SwellSitePair key. An empty input gives an empty
        /// dictionary, and Dictionary.Add throws if two entries yield equal keys.
        /// </summary>
        public static Dictionary<SwellSitePair, IAngTubeMetrics> ToDictionary(IEnumerable<AngTubeMetricSetState> values)
        {
            var result = new Dictionary<SwellSitePair, IAngTubeMetrics>();
            foreach (var value in values)
            {
                result.Add(new SwellSitePair(value.SwellSitePair), value.Metrics);
            }

            return result;
        }

        #endregion constructors
    }
}
