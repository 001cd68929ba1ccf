using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    /// <summary>
    /// Why a graph cannot be drawn for the current selection; the UI shows one reason at a time.
    /// </summary>
    public enum CannotGraphReason
    {
        MetricNotSelected,
        ScanTimeNotSelected,
        /// <summary>
        /// The swell entries differ by count: too few, none at all, or not exactly two.
        /// </summary>
        SwellNotSelected,//Not enough swells
        SwellsNotSelected,//List of swells is empty
        TwoSwellsNotSelected,//Not 2 swells selected
        HistMinNotLessThanMax,
        HistoBinLessThanOne,
        HistoIsAutoCalculating,
        CannotVesselGraphHistogram,
        NoMetricsToGraph,
        CorrectedRatioUnavailable, //N/C ratio
        NotEnoughDoseResponseConcentrations,
        NotEnoughValidDoseResponseConcentrations
    }
}
