namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor
{
    /// <summary>
    /// Represents Scratch wound metrics for color (C1/C2) images.
    /// </summary>
    public interface ISwColorMetrics
    {
        #region PROPERTIES

        /// <summary>
        /// Number of wound objects found in a given image
        /// </summary>
        int WoundCount { get; }

        /// <summary>
        /// Total number of objects found in a given image
        /// </summary>
        int TotalCount { get; }

        /// <summary>
        /// Wound confluence
        /// </summary>
        float WoundConfluence { get; }


        /// <summary>
        /// Area of wound cells in square micrometers
        /// </summary>
        float WoundCellsArea_umSq { get; }

        /// <summary>
        /// Area of all cells in square micrometers
        /// </summary>
        float TotalCellsArea_umSq { get; }

        /// <summary>
        /// Number of main wound feature objects relative to the total number of objects in the well
        /// </summary>
        float WoundCountPercentage { get; }

        /// <summary>
        /// Percentage of well covered by wound cells
        /// </summary>
        float WoundCellsAreaPercentage { get; }

        #endregion PROPERTIES
    }
}
