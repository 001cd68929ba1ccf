/*
 * Builds a label from an optional overlap color and a metric type display.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{

    public class MetricColorTypeDisplay
    {
        public CubeColor MetricColor { get; }
        public MetricTypeCodeDisplay MetricTypeDisplay { get; }
        public string Text { get; }
        public MetricColorTypeDisplay(CubeColor metricColor, MetricTypeCodeDisplay metricType, JobTypeCode jobTypeCode)
        {
            MetricColor = metricColor;
            MetricTypeDisplay = metricType;
            // A null color leaves a leading space, which TrimStart removes so only the type text
            // remains. GetDisplayName gets false only for Atp jobs.
            Text = $"{metricColor?.GetDisplayName(jobTypeCode != JobTypeCode.Atp)} {metricType}".TrimStart();
        }
        public override string ToString() { return Text; }
    }
}
