namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase
{
    /// <summary>
    /// Scratch Wound Phase metrics for a given Scratch Wound job object
    /// </summary>
    public class SwPhaseMetricsNan : ISwPhaseMetrics
    {
        #region PROPERTIES

        /// <summary>
        /// Count with value 0
        /// </summary>
        public int Count
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Width with Nan value
        /// </summary>
        public float Width
        {
            get
            {
                // NaN rather than 0, so that a missing measurement is not read as a real zero
                // width.
                return float.NaN;
            }
        }

        /// <summary>
        /// Confluence with Nan value
        /// </summary>
        public float Confluence
        {
            get
            {
                return float.NaN;
            }
        }

        /// <summary>
        /// RelativeWoundDensity with Nan value
        /// </summary>
        public float RelativeWoundDensity
        {
            get
            {
                return float.NaN;
            }
        }

        /// <summary>
        /// FitScore with Nan value
        /// </summary>
        public float FitScore
        {
            get
            {
                // Every float metric is NaN, while ObjectCount below is 0 because an int cannot
                // hold NaN.
                return float.NaN;
            }
        }

        /// <summary>
        /// Count of Objects with value 0
        /// </summary>
        public int ObjectCount { get { return 0; } }
        #endregion PROPERTIES
    }
}
