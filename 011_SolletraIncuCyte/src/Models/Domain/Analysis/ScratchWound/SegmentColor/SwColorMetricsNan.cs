namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor
{
    /// <summary>
    /// Scratch Wound Color metrics for a given Scratch Wound job object
    /// </summary>
    public class SwColorMetricsNan : ISwColorMetrics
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
        /// WoundCount with value 0
        /// </summary>
        public int WoundCount
        {
            get
            {
                // Counts use 0 because an int has no NaN.
                return 0;
            }
        }

        /// <summary>
        /// TotalCount with value 0
        /// </summary>
        public int TotalCount
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// WoundConfluence with value float.NaN
        /// </summary>
        public float WoundConfluence
        {
            get
            {
                // Float metrics are NaN, so plots can tell a missing value from a measured zero.
                return float.NaN;
            }
        }

        /// <summary>
        /// WoundCellsArea_umSq with value float.NaN
        /// </summary>
        public float WoundCellsArea_umSq
        {
            get
            {
                return float.NaN;
            }
        }

        /// <summary>
        /// TotalCellsArea_umSq with value float.NaN
        /// </summary>
        public float TotalCellsArea_umSq
        {
            get
            {
                return float.NaN;
            }
        }

        /// <summary>
        /// WoundCountPercentage with value float.NaN
        /// </summary>
        public float WoundCountPercentage
        {
            get
            {
                return float.NaN;
            }
        }

        /// <summary>
        /// WoundCellsAreaPercentage with value float.NaN
        /// </summary>
        public float WoundCellsAreaPercentage
        {
            get
            {
                return float.NaN;
            }
        }
        #endregion PROPERTIES
    }
}
