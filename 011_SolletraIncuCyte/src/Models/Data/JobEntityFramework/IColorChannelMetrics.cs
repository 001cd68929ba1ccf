/*
 * Adds insertion into a JobDbDataContext on submit to the basic editable color metrics.
 */
namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    using Models.Domain.Jobs.Metrics;

    public interface IColorChannelMetrics : IBasicColorMetricsEditable, IChannelMetrics
    {
        void InsertOnSubmit(JobDbDataContext jdb);
    }
}
