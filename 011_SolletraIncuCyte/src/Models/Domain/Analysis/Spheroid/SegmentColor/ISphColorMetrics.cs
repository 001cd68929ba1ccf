/*
 * Channel metrics for one spheroid colour: largest and mean object area, mean eccentricity, mean
 * and integrated intensities, and processed and total area.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor
{
    public interface ISphColorMetrics : IChannelMetrics
    {
        float LargestObjectArea { get; }
        float MeanArea { get; }
        float MeanEccentricity { get; }
        
        float MeanIntegratedIntensity { get; }
        float MeanIntensity { get; }
       
        float ProcessedArea_umSq { get; }
        float TotalArea_umSq { get; }
        float TotalIntegratedIntensity { get; }
    }
}
