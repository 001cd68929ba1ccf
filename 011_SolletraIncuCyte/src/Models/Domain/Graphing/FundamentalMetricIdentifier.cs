/*
 * Identifies one fundamental metric by its classification, channel, metric type and overlap color,
 * with value equality so that ProcDefMetric can find its numerator and denominator metrics in a
 * list. Colors match by ID, and two absent colors count as equal.
 */
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public struct FundamentalMetricIdentifier
    {
        public override bool Equals(object obj)
        {
            return obj is FundamentalMetricIdentifier && this == (FundamentalMetricIdentifier)obj;
        }
        public override int GetHashCode()
        {
            // The color is left out of the hash, but equal identifiers still get equal hashes.
            return Classification.GetHashCode() ^ Channel.GetHashCode() ^ MetricType.GetHashCode();
        }
        public static bool operator ==(FundamentalMetricIdentifier x, FundamentalMetricIdentifier y)
        {
            return x.Classification == y.Classification && x.Channel == y.Channel && x.MetricType == y.MetricType && x.MetricColor?.ID == y.MetricColor?.ID;
        }
        public static bool operator !=(FundamentalMetricIdentifier x, FundamentalMetricIdentifier y)
        {
            return !(x == y);
        }
        public MetricClassification Classification;
        public MetricChannel Channel;
        public MetricTypeCode MetricType;
        public CubeColor MetricColor;
    }
}
