/*
 * Settable metrics for overlapping color channels in one job task. Each of FLR1 to FLR3 has a mean
 * and an integrated intensity.
 */
namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    /// <summary>
    /// Unlike the phase and color metric interfaces here, this one does not extend IChannelMetrics.
    /// </summary>
    public interface IOverlapMetricsEditable
    {
        int Count { get; set; }
        int JobTaskID { get; set; }
        float Confluence_Percent { get; set; }
        float ProcessedArea_umSq { get; set; }
        float FLR1MeanIntensity { get; set; }
        float FLR1IntegratedIntensity { get; set; }
        float FLR2MeanIntensity { get; set; }
        float FLR2IntegratedIntensity { get; set; }
        float FLR3MeanIntensity { get; set; }
        float FLR3IntegratedIntensity { get; set; }

        void InsertOnSubmit(JobDbDataContext jdb);
    }
}
