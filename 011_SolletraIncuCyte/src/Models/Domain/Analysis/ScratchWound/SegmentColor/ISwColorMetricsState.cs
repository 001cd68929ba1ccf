/*
 * Exposes object counts, a confluence value and areas (suffix _umSq), each split into wound and
 * total values.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor {

    public interface ISwColorMetricsState {
        int WoundCount { get; }
        int TotalCount { get; }

        float WoundConfluence { get; }

        float WoundCellsArea_umSq { get; }
        float TotalCellsArea_umSq { get; }
    }
}
