/*
 * Pairs a metric type code with its display text, which ToString returns. Unlike the other display
 * types, it keeps reference equality.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public class MetricTypeCodeDisplay
    {
        public MetricTypeCodeDisplay(MetricTypeCode metricType, string text)
        {
            MetricType = metricType;
            Text = text;
        }
        public MetricTypeCode MetricType { get; }
        public string Text { get; }
        public override string ToString() { return Text; }
    }
}
