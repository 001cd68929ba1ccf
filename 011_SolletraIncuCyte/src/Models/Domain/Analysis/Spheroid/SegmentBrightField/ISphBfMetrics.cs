/*
 * Channel metrics for brightfield spheroid objects: six intensity figures for each of three
 * colours, largest and mean area, mean eccentricity, processed and total area, and brightfield
 * intensity.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField
{
    public interface ISphBfMetrics : IChannelMetrics
    {
        float Color1MeanIntensity { get; }

        float Color1MeanIntegratedIntensity { get; }

        float Color1TotalIntegratedIntensity { get; }

        float LargestObjectColor1MeanIntensity { get; }

        float LargestObjectColor1TotalIntegratedIntensity { get; }

        float Color1MeanSummedIntensity { get; }

        float Color2MeanIntensity { get; }

        float Color2MeanIntegratedIntensity { get; }

        float Color2TotalIntegratedIntensity { get; }

        float LargestObjectColor2MeanIntensity { get; }

        float LargestObjectColor2TotalIntegratedIntensity { get; }

        float Color2MeanSummedIntensity { get; }

        float Color3MeanIntensity { get; }

        float Color3MeanIntegratedIntensity { get; }

        float Color3TotalIntegratedIntensity { get; }

        float LargestObjectColor3MeanIntensity { get; }

        float LargestObjectColor3TotalIntegratedIntensity { get; }

        float Color3MeanSummedIntensity { get; }

        float LargestObjectArea { get; }

        float MeanArea { get; }

        float MeanEccentricity { get; }

        float ProcessedArea_umSq { get; }
        /// <summary>
        /// TotalArea_umSq is the only member with a setter, so it is the one value that can be
        /// assigned through this interface.
        /// </summary>
        float TotalArea_umSq { get; set; }

        float BrightfieldIntensity { get; }
    }
}
