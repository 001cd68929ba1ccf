/*
 * Settable color metrics for one job task. They add largest object area and total area in µm² to
 * the count, eccentricity and intensity figures, and can be inserted into a JobDbDataContext on
 * submit.
 */
namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    using Models.Domain.Jobs.Metrics;

    public interface ISphColorMetricsEditable : IChannelMetrics
    {
        int JobTaskID { get; set; }
        int Count { get; set; }
        float LargestObjectArea { get; set; }
        float MeanEccentricity { get; set; }
        float MeanIntensity { get; set; }
        float ProcessedArea_umSq { get; set; }
        float TotalArea_umSq { get; set; }
        float TotalIntegratedIntensity { get; set; }

        void InsertOnSubmit(JobDbDataContext db);
    }
}
