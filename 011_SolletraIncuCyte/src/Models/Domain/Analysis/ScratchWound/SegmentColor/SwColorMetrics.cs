/*
 * Holds the per-image color-channel metrics for scratch wound analysis. The total count is stored
 * in the inherited Count, and two percentages are derived on every read.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.Diagnostics.CodeAnalysis;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor
{
    public class SwColorMetrics : ChannelMetrics, ISwColorMetrics
    {
        public SwColorMetrics()
        {
        }

        public SwColorMetrics(
            int aWoundCount,
            int aTotalCount,
            float aWoundConf,
            float aWoundCellsArea_umSq,
            float aTotalCellsArea_umSq
        )
        {
            WoundCount = aWoundCount;
            TotalCount = aTotalCount;
            WoundConfluence = aWoundConf;
            WoundCellsArea_umSq = aWoundCellsArea_umSq;
            TotalCellsArea_umSq = aTotalCellsArea_umSq;
        }

        public int WoundCount { get; set; }
        /// <summary>
        /// Reads and writes the inherited Count, so the two always match.
        /// </summary>
        public int TotalCount { get { return Count; } set { Count = value; } }
        public float WoundConfluence { get; set; }
        public float WoundCellsArea_umSq { get; set; }
        public float TotalCellsArea_umSq { get; set; }
        /// <summary>
        /// Not stored: recomputed from the current counts and areas on each read, by scaling by 100
        /// the ratio that IcMath.MetricDivideByZeroBehavior returns.
        /// </summary>
        public float WoundCountPercentage => 100f * IcMath.MetricDivideByZeroBehavior(WoundCount, TotalCount);
        public float WoundCellsAreaPercentage => 100f * IcMath.MetricDivideByZeroBehavior(WoundCellsArea_umSq, TotalCellsArea_umSq);
    }
}
