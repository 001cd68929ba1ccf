/*
 * Names the two gating plot axes; the values start at 1, so the default value 0 names neither.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating
{
    public enum SubPopGatingMetricAxis
    {
        XAxis = 1,
        YAxis = 2
    };
}
