namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public enum MetricStatisticsShown
    {
        None = 0,
        StdErrorPerImage,
        StdDeviationPerImage,
        StdErrorPerWell,
        StdDeviationPerWell,

        // The names the export dialog and preferences use for the same choices.
        Average = None,
        AveragesWithStdError = StdErrorPerImage,
        AveragesWithStdDeviation = StdDeviationPerImage,
        AveragesWithMultipleImagesError = StdErrorPerWell,
        AveragesWithMultipleImagesDeviation = StdDeviationPerWell
    }
}
