/*
 * Lists the metric types, with None as zero and the rest numbered implicitly in declaration order.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public enum MetricTypeCode
    {
        None = 0,
        Area,
        Count,
        Intensity,
        IntegratedIntensity,
        Eccentricity,
        Ratio,
        OrganoidIntensity
    }
}
