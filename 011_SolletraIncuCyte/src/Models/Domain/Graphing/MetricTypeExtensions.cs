/*
 * Converts a metric type code into a MetricTypeCodeDisplay that carries its fixed English label.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public static class MetricTypeExtensions
    {
        public static MetricTypeCodeDisplay ToDisplay(this MetricTypeCode metricType)
        {
            string text;
            // Some labels differ from the code names: Count becomes Object Count, Intensity
            // becomes Mean Intensity and OrganoidIntensity becomes Darkness. Any other code,
            // including None, throws.
            if (metricType == MetricTypeCode.Area) text = "Area";
            else if (metricType == MetricTypeCode.Count) text = "Object Count";
            else if (metricType == MetricTypeCode.Eccentricity) text = "Eccentricity";
            else if (metricType == MetricTypeCode.IntegratedIntensity) text = "Integrated Intensity";
            else if (metricType == MetricTypeCode.Intensity) text = "Mean Intensity";
            else if (metricType == MetricTypeCode.Ratio) text = "Ratio";
            else if (metricType == MetricTypeCode.OrganoidIntensity) text = "Darkness";
            else throw new UnexpectedCaseException("Unknown metric type: {0}", metricType);

            return new MetricTypeCodeDisplay(metricType, text);
        }
    }
}
