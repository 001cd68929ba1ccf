/*
 * Neurite metrics built on the state values: length and branch point counts per cell count and per
 * cell area. It also gives mm and per-mm-squared values for length, branch points, cell count and
 * cell area.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites
{
    /// <summary>
    /// Properties for all neurite metrics.
    /// </summary>
    public interface INtNeuriteMetrics : INtNeuriteMetricsState, IChannelMetrics
    {
        float NeuriteLengthPerCellCount { get; }
        float NeuriteLengthPerCellArea { get; }

        float BranchPointCountPerCellCount { get; }
        float BranchPointCountPerCellArea { get; }

        float NeuriteLength_mmPerMmSq { get; }

        float BranchPointCount_perMmSq { get; }

        float CellCount_perMmSq { get; }

        float CellArea_mmSqPerMmSq { get; }
        float CellArea_mmSq { get; }

        float NeuriteLength_mm { get; }
    }
}
