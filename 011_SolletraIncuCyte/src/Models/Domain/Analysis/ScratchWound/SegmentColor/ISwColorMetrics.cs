using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor
{
    public interface ISwColorMetrics : IChannelMetrics
    {
        /// <summary>
        /// WoundCount counts objects in the wound; TotalCount counts all objects in the image.
        /// </summary>
        int WoundCount { get; }

        int TotalCount { get; }

        /// <summary>
        /// // Ratio of cell area in wound mask to whole wound mask area
        /// </summary>
        float WoundConfluence { get; } 
        
        float WoundCellsArea_umSq { get; }

        float TotalCellsArea_umSq { get; }

        /// <summary>
        /// The percentages compare wound values with the image totals.
        /// </summary>
        float WoundCountPercentage { get; }

        float WoundCellsAreaPercentage { get; }
    }
}
