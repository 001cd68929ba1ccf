/*
 * Base for per-channel metrics; Count is the one member that the ATP, basic colour and overlap
 * metrics share.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs.Metrics
{
    public interface IChannelMetrics
    {
        int Count { get; }
    }
}
