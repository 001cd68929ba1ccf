/*
 * Settable basic metrics for one color channel of one job task. Confluence is a percentage and
 * processed area is in square micrometres, as the suffixes show.
 */
namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    using Models.Domain.Jobs.Metrics;

    public interface IBasicColorMetricsEditable : IChannelMetrics
    {
        int Count { get; set; }
        int JobTaskID { get; set; }
        float Confluence_Percent { get; set; }
        float ProcessedArea_umSq { get; set; }
        float MeanEccentricity { get; set; }
        float MeanIntensity { get; set; }
        float TotalIntegratedIntensity { get; set; }
    }
}
