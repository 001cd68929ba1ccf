namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites
{
    /// <summary>
    /// Properties for all neurite metrics state.
    /// </summary>
    /// <remarks>
    /// This isn't a direct interface for neurite metrics, because some
    /// neurite metrics (per-cell) are applicable to multiple classes.
    /// </remarks>
    public interface INtNeuriteMetricsState
    {
        /// <summary>
        /// Unit suffixes, such as _umSq and _um, give square micrometres and micrometres.
        /// </summary>
        float FitScore { get; }
        float ProcessedArea_umSq { get; }

        float CellArea_umSq { get; }

        float NeuriteLength_um { get; }

        /// <summary>
        /// Raw counts. Any per-area values are derived from these in INtNeuriteMetrics.
        /// </summary>
        int BranchPointCount { get; }

        int CellCount { get; }
    }
}
