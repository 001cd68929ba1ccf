/*
 * Pairs a metric channel with display text. ToString returns the text, while equality and hashing
 * look only at the channel, so two entries with the same channel but different text compare equal.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public class MetricChannelDisplay
    {
        public MetricChannelDisplay(MetricChannel metricChannel, string text)
        {
            MetricChannel = metricChannel;
            Text = text;
        }
        public MetricChannel MetricChannel { get; }
        public string Text { get; }
        public override string ToString() { return Text; }
        public override int GetHashCode()
        {
            return MetricChannel.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            return obj is MetricChannelDisplay && this == (MetricChannelDisplay) obj;
        }
        public static bool operator ==(MetricChannelDisplay x, MetricChannelDisplay y)
        {
            // Casting to object compares references without calling this operator again. The same
            // reference, including two nulls, is equal, and exactly one null is not.
            if ((object)x == (object)y) return true;
            if ((object)x == null || (object)y == null) return false;
            return x.MetricChannel == y.MetricChannel;
        }
        public static bool operator !=(MetricChannelDisplay x, MetricChannelDisplay y)
        {
            return !(x == y);
        }
    }
}
