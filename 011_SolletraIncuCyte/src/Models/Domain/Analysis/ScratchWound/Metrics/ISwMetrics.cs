/*
 * Bundles one set of phase metrics with three colour metric sets, Color1 to Color3, all of one
 * interface type.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Metrics
{
    public interface ISwMetrics
    {
        ISwPhaseMetrics PhaseMetrics { get; }
        ISwColorMetrics Color1Metrics { get; }
        ISwColorMetrics Color2Metrics { get; }
        ISwColorMetrics Color3Metrics { get; }
    }
}
