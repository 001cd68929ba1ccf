/*
 * Channel metrics for SSA results: processed and total area in square micrometres, means of area,
 * eccentricity and intensity, burst rate, duration and strength, correlation and the active
 * percentage. MeanIntensities holds a list rather than a single value.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor
{
    public interface ISsaMetrics : IChannelMetrics
    {
        float ProcessedArea_umSq { get; }

        float TotalArea_umSq { get; }        

        float MeanArea { get; }

        float MeanEccentricity { get; }

        float MeanIntensity_au { get; }

        List<float> MeanIntensities { get; }

        float MeanBurstRate_min { get; }

        float MeanBurstDuration_sec { get; }

        float MeanBurstStrength_au { get; }


        float MeanCorrelation { get; }

        float PercentageActiveCount { get; }

    }
}
