/*
 * Holds basic color segmentation metrics already formatted as text, one public field per metric;
 * suffixes such as _Percent name the unit.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.SegmentColor
{
    public class BasicColorMetricsFormatted
    {
        public string Count;
        public string Confluence_Percent;
        public string ProcessedArea_umSq;
        public string MeanEccentricity;
        public string MeanIntensity;
        public string TotalIntegratedIntensity_au;
        public string MeanArea;
        public string TotalArea;
        public string MeanIntegratedIntensity;
    }
}
