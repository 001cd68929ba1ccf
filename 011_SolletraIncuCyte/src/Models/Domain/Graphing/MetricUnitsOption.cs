/*
 * Lists the unit options for a metric, with None as zero.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public enum MetricUnitsOption
    {
        None = 0,
        AsCalculated,
        Ratio,
        Percent
    }
}
