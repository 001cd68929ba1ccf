/*
 * Carries one settable boolean flag, UseAxisTitle, with no behaviour of its own.
 */
namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    public class LegendExtendedProperties
    {
        public bool UseAxisTitle { get; set; }
    }
}
