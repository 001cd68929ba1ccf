/*
 * Phase-channel scratch-wound metrics: width, confluence, relative wound density, fit score and
 * object count.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase
{
    public interface ISwPhaseMetrics : IChannelMetrics
    {
        float Width { get; }
        
        float Confluence { get; }

        float RelativeWoundDensity { get; }

        float FitScore { get; }

        int ObjectCount { get; }
    }
}
