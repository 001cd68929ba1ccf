/*
 * Settable phase-channel metrics for one job task: count, fit score, confluence percent, processed
 * area in µm², and mean eccentricity, entropy and brightness.
 */
namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    using Models.Domain.Jobs.Metrics;

    public interface IPhaseMetricsEditable : IChannelMetrics
    {
        int Count { get; set; }
        int JobTaskID { get; set; }
        float FitScore { get; set; }
        float Confluence_Percent { get; set; }
        float ProcessedArea_umSq { get; set; }
        float MeanEccentricity { get; set; }
        float MeanEntropy { get; set; }
        float MeanBrightness { get; set; }
    }
}
