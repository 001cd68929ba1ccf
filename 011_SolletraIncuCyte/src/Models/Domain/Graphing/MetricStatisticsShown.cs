namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public enum MetricStatisticsShown
    {
        None = 0,
        StdErrorPerImage,
        StdDeviationPerImage,
        StdErrorPerWell,
        StdDeviationPerWell
    }
}
