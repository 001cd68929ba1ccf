/*
 * Wraps a units option with editable display text for ToString.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public class MetricUnitsDisplay
    {
        public MetricUnitsDisplay(MetricUnitsOption e, string display = null)
        {
            // A null display falls back to the enum member's name, so new
            // MetricUnitsDisplay(MetricUnitsOption.Percent) shows Percent.
            DisplayValue = display ?? e.ToString();
            UnitsOption = e;
        }

        public MetricUnitsOption UnitsOption { get; private set; }

        public string DisplayValue { get; set; }

        public override string ToString()
        {
            return DisplayValue;
        }
    }
}
