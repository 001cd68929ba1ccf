/*
 * Wraps a BasicColorMetrics record as chemotaxis color-channel metrics and adds a total-area
 * figure derived from confluence and processed area.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.SegmentColor
{
    public class ChemoColorMetrics : BasicColorMetrics, IChemoColorMetrics, IChemoChannelMetrics
    {
        ChemoColorMetrics() { }
        ChemoColorMetrics(BasicColorMetrics m) : base (m) { }

        /// <summary>
        /// Both constructors are private, so Create is the only way to get an instance, and it maps
        /// null to null.
        /// </summary>
        public static ChemoColorMetrics Create(BasicColorMetrics c)
        {
            if (c == null)
                return null;
            return new ChemoColorMetrics(c);
        }

        #region Region IChemoColorMetrics

        float IChemoColorMetrics.TotalArea
        {
            // Converts the confluence percent to a fraction and multiplies it by the processed
            // area; for example, 25% of 4,000,000 µm² gives 1,000,000 µm².
            get { return this.Confluence_Percent / 100f * this.ProcessedArea_umSq; }
        }

        #endregion Region IChemoColorMetrics

    }
}
