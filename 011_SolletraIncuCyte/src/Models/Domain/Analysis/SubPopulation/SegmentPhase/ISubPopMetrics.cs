/*
 * Declares read-only per-channel summary metrics for a sub-population: processed and total area in
 * square micrometres, and mean area, eccentricity and texture. For each of the three FLR channels
 * it gives the mean intensity and both the mean and total integrated intensity, plus a SubPopGate.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase
{
    public interface ISubPopMetrics : 
		IChannelMetrics
	{
		float ProcessedArea_umSq { get; }
		float TotalArea_umSq { get; }
		float MeanArea_umSq { get; }
		float MeanEccentricity { get; }
		float MeanTexture_au { get; }
		float MeanFLR1Intensity_au { get; }
		float MeanFLR1IntegratedIntensity_au { get; }
        float TotalFLR1IntegratedIntensity_au { get; }
		float MeanFLR2Intensity_au { get; }
		float MeanFLR2IntegratedIntensity_au { get; }
        float TotalFLR2IntegratedIntensity_au { get; }
		float MeanFLR3Intensity_au { get; }
		float MeanFLR3IntegratedIntensity_au { get; }
        float TotalFLR3IntegratedIntensity_au { get; }
        SubPopGate Gate { get; }
	}
}
