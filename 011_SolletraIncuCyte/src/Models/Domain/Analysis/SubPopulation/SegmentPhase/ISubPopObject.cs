/*
 * Declares a read-only sub-population object that combines the analysis-object and filtered-object
 * contracts. It adds a gate, area, eccentricity, texture, and both the mean and integrated
 * intensity for each of three FLR channels.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase
{
    public interface ISubPopObject :
        IAlysObject, IFilteredObject
	{
        SubPopGate Gate { get; }
        float Area { get; }
        float Eccentricity { get; }
        float Texture { get; }
        float FLR1MeanIntensity { get; }
        float FLR1IntegratedIntensity { get; }
        float FLR2MeanIntensity { get; }
        float FLR2IntegratedIntensity { get; }
        float FLR3MeanIntensity { get; }
        float FLR3IntegratedIntensity { get; }
    }
}
