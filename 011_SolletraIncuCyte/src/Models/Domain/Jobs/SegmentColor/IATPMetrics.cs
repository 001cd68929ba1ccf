/*
 * ATP metrics on top of Count. They include confluence percentage, processed area in square
 * micrometres, mean eccentricity and mean and total area. There are mean, total and mean
 * integrated values for FRET and acceptor intensity, and MeanATPRatio.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor
{
    public interface IATPMetrics : IChannelMetrics
    {             
        float Confluence_Percent { get; }
        float ProcessedArea_umSq { get; }
        float MeanEccentricity { get; }
        float MeanFretIntensity { get; }
        float TotalFretIntegratedIntensity_au { get; }        
        float MeanAcceptorIntensity { get; }
        float TotalAcceptorIntegratedIntensity_au { get; }
        float MeanATPRatio { get; }        
        float TotalArea { get; }
        float MeanArea { get; }
        float MeanFretIntegratedIntensity { get; }        
        float MeanAcceptorIntegratedIntensity { get; }        
    }
}
