/*
 * Abstract base for channel metric sets, giving every subclass a settable object count.
 */
using System.Drawing.Imaging;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Metrics
{
    public abstract class ChannelMetrics : IChannelMetrics
    {
        public int Count { get; set; }
    }
}
