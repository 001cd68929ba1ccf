namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Metrics.Sets
{
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
    using Solletra.IncuCyte.Models.Domain.Vessels;

    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the scratch wound metrics as a part of a set. This is essentially a simple DTO for
    /// marshalling data.
    /// </summary>
    public class SwMetricSetState
    {
        #region PROPERTIES

        /// <summary>
        /// SwellSitePair for scratch wound metrics
        /// </summary>
        public SwellSitePairState SwellSitePair;

        /// <summary>
        /// Scratch wound metrics
        /// </summary>
        public SwMetrics Metrics;

        #endregion PROPERTIES

        #region CTOR

        /// <summary>
        /// A parameterless constructor is kept for deserialization.
        /// </summary>
        public SwMetricSetState()
        {
        }

        public SwMetricSetState(SwellSitePairState swellAndSitePair, SwMetrics metrics)
        {
            // Both arguments must be non-null.
            SnAssert.NotNull(swellAndSitePair, metrics);

            this.SwellSitePair = swellAndSitePair;
            this.Metrics = metrics;
        }

        /// <summary>
        /// Convert collection of set state to dictionary of swell metrics
        /// </summary>
        public static Dictionary<SwellSitePair, ISwMetrics> ToDictionary(IEnumerable<SwMetricSetState> values)
        {
            var result = new Dictionary<SwellSitePair, ISwMetrics>();

            foreach (var sv in values)
            {
                var swellAndSite = new SwellSitePair(sv.SwellSitePair);
                // Dictionary.Add throws on a duplicate swell-site pair; SwMetrics is stored as
                // ISwMetrics without conversion.
                result.Add(swellAndSite, sv.Metrics);
            }

            return result;
        } // End ToDictionary

        #endregion CTOR
    }
}
