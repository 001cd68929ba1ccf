/*
 * Declares read-only contracts for one phase-segmented object's area, eccentricity, entropy and
 * brightness, and for channel-level phase metrics such as fit score, confluence and mean or total
 * area, built on the inherited metric interfaces.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase
{
    public interface IPhaseObject : IAlysObject , IFilteredObject
    {
        float Area { get; }
        float Eccentricity { get; }

        float MeanEntropy { get; }
        float MeanBrightness { get; }
    }

    public interface IPhaseMetrics : IChannelMetrics
    {
        
        float  FitScore { get; }
        float  Confluence_Percent { get; }
        float  ProcessedArea { get; }
        float   MeanEccentricity { get; }
        float  MeanEntropy { get; }
        float  MeanBrightness { get; }
        float    MeanArea { get; }
        float  TotalArea { get; }
    }
}
