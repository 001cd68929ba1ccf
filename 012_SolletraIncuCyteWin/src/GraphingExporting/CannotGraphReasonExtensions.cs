/*
 * Turns each CannotGraphReason into the sentence shown to the user, taking the wording for
 * imagable areas from the vessel type's terminology.
 */
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Win
{
    /// <summary>
    /// The sentence the program shows for each reason a graph cannot be drawn, naming the vessel
    /// type's imagable areas (wells, sectors, ...).
    /// </summary>
    public static class CannotGraphReasonExtensions
    {
        /// <summary>
        /// A null vessel type falls back to "Well" and "Wells". Otherwise
        /// GetImagableAreaName(false) gives the singular and GetImagableAreaName(true) the plural
        /// used in the sentences below.
        /// </summary>
        public static string Explaination(this CannotGraphReason reason, VesselType vt)
        {
            string area = vt == null ? "Well" : vt.Terminology.GetImagableAreaName(false);
            string areas = vt == null ? "Wells" : vt.Terminology.GetImagableAreaName(true);

            switch (reason)
            {
                case CannotGraphReason.MetricNotSelected: return "Please select a metric.";
                case CannotGraphReason.ScanTimeNotSelected: return "Please select a scan time.";
                // SwellNotSelected uses the plural ("enough Wells") and SwellsNotSelected the
                // singular ("at least one Well").
                case CannotGraphReason.SwellNotSelected: return "Please select enough " + areas + ".";
                case CannotGraphReason.SwellsNotSelected: return "Please select at least one " + area + ".";
                // With no vessel type this reads "Please select exactly two Wells."
                case CannotGraphReason.TwoSwellsNotSelected: return "Please select exactly two " + areas + ".";
                case CannotGraphReason.HistMinNotLessThanMax: return "The histogram minimum must be less than its maximum.";
                case CannotGraphReason.HistoBinLessThanOne: return "The histogram needs at least one bin.";
                case CannotGraphReason.HistoIsAutoCalculating: return "The histogram range is still being calculated.";
                case CannotGraphReason.CannotVesselGraphHistogram: return "A vessel graph cannot show a histogram.";
                case CannotGraphReason.NoMetricsToGraph: return "There are no metrics to graph.";
                case CannotGraphReason.CorrectedRatioUnavailable: return "The corrected ratio is not available for this selection.";
                case CannotGraphReason.NotEnoughDoseResponseConcentrations: return "A dose response graph needs more concentrations.";
                case CannotGraphReason.NotEnoughValidDoseResponseConcentrations: return "A dose response graph needs more concentrations with valid values.";
                // A reason with no sentence here shows its enum name, so any other value still
                // yields text rather than an error.
                default: return reason.ToString();
            }
        }
    }
}
