/*
 * Metrics for one colour channel on top of Count. They include confluence percentage, processed
 * area in square micrometres, mean eccentricity, mean and total area, and mean, total and mean
 * integrated intensity.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor
{
    public interface IBasicColorMetrics : IChannelMetrics
    {
        float Confluence_Percent { get; }
        float ProcessedArea_umSq { get; }            
        float MeanEccentricity { get; }
        float MeanIntensity { get; }        
        float TotalIntegratedIntensity_au { get; }        
        float MeanArea { get; }
        float TotalArea { get; }
        float MeanIntegratedIntensity { get; }
    }
}
