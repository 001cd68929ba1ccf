
/*
 * One value at a given row, column and site, as read by CreateScanVesselMetric.
 */
namespace Solletra.IncuCyte.Models.Domain.Metrics
{
    public class SwellMetricValuesState
    {
        public int Row;
        public int Column;
        public int Site;
        public float Value;
    }
}
