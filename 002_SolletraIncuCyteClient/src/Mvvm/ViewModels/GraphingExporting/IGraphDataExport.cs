using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting
{
    /// <summary>
    /// Generator of a string containing the raw data used to produce a graph.
    /// Generates this string using MetricExportDataBuilder calls
    /// Raw data is reformatted by choice of replicate groupings.
    /// If user chooses more than one grouping, the re-formatted raw data can be saved and re-selected
    /// for reformatting again, the second time going directly from raw data without recalculating the initial raw data again.
    /// </summary>
    public interface IGraphRawDataBuilder
    {
        /// <summary>
        /// Gets the raw data
        /// </summary>
        string RawData { get; }

        /// <summary>
        /// Builds the string sent to the rawHintTextEditedControl, but only if different
        /// This is a first time build, building the raw data from the base dataset.
        /// </summary>
        /// <returns>this</returns>
        IGraphRawDataBuilder Build();

        /// <summary>
        /// Builds the string sent to the rawHintTextEditedControl, but only if different
        /// This is a reformatting one, where the raw data is created from a previous raw data export
        /// </summary>
        /// <param name="layout">The layout of the exported data</param>
        /// <param name="showLabels">Whether to show the replicate grouping labels with exported data or leave them off</param>
        /// <param name="nullValueReplacement">What to put in when the value is a Double.MaxValue or a null string.
        /// These are instances of no data to average and are omitted from average, standard devation or standard error calculations, 
        /// however in the absense of any data in a particular replicate group at all, a placeholder is needed.</param>
        /// <param name="statistics">The statistics to display for each metric</param>
        /// <param name="breakDownToImages">Whether to show values for each cell image, even of a statistic is requested.
        /// Only displays statistics for the selected mean, std dev, std error statistical options for MetricStatisticsShown</param>
        /// <param name="isGroupedByNone">True means when grouping by rows, columns, wells, or colonies, don't group them as all without grouping by <paramref name="replicates"/></param>
        /// <param name="showElapsedDays">True means show elapsed days, hours, and minutes. False means show current time only rounded to nearest 30, 15, 10, 5, or 1 minute(s)</param>
        /// <param name="replicates">List of replicates to re-export</param>
        /// <returns>this</returns>
        IGraphRawDataBuilder Build(MetricExportRecordLayout layout, bool showLabels, string nullValueReplacement, MetricStatisticsShown statistics, bool breakDownToImages, bool isGroupedByNone, bool showElapsedDays, List<Replicate> replicates);
    }

    /// <summary>
    /// View Models that use min/max pairs must implement this to let the client UI know
    /// whether or not the Min/Max are valid to differentiate from null which is valid.
    /// </summary>
    public interface IValidState
    {
        /// <summary>
        /// The vessel graph, both with default settings, and as customized for a custom export
        /// need to validate the case where the user enters a minimum and forgets the maximum
        /// and vice versa. Null is valid because it means use the default data.
        /// </summary>
        Dictionary<string, bool> MinMaxValidState { get; }
    }
}
