/*
 * Lists the metrics gating can use; None is first, so it has the value zero and is the default.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating
{
    public enum GatingMetricType
    {
        None,
        Area,
        Eccentricity,
        FLR1MeanIntensity,
        FLR2MeanIntensity,
        FLR3MeanIntensity
    }
}
