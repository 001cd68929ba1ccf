/*
 * Metrics for regions where colour channels overlap, on top of Count. They include confluence,
 * processed area in square micrometres, and mean and total area. For each of FLR1, FLR2 and FLR3
 * there is a mean intensity, an integrated intensity and a mean integrated intensity.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor
{
    public interface IOverlapMetrics : IChannelMetrics
    {
        float Confluence_Percent { get; }
        float ProcessedArea_umSq { get; }
        float FLR1MeanIntensity { get; }
        float FLR2MeanIntensity { get; }
        float FLR3MeanIntensity { get; }
        float FLR1IntegratedIntensity_au { get; }
        float FLR2IntegratedIntensity_au { get; }
        float FLR3IntegratedIntensity_au { get; }
        float MeanArea { get; }
        float TotalArea { get; }
        float FLR1MeanIntegratedIntensity { get; }
        float FLR2MeanIntegratedIntensity { get; }
        float FLR3MeanIntegratedIntensity { get; }
    }
}
