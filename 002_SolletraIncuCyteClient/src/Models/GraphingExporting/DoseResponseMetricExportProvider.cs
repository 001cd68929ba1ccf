/*
 * Turns dose-response and kinetic EC50 graph data into tab-separated export records. A
 * dose-response source gives one record; a kinetic table row gives one record; each record carries
 * a scan time. Both providers keep the caller's source list and build text lazily with yield, so
 * records reflect the sources as they are when enumerated, and each new enumeration rebuilds the
 * text. Numbers are written with the invariant culture, so the decimal point does not follow the
 * user's locale. GraphMetricData only holds the dose-response sources handed to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    /// <summary>
    /// Exports dose-response graphs: per source the fit results, then its concentration means
    /// (with standard deviation when statistics are shown) as separator-delimited text.
    /// </summary>
    public class DoseResponseMetricExportProvider : IMetricExportProvider
    {
        /// <summary>
        /// The caller's list itself, not a copy, so changes made to it later show up in later
        /// exports.
        /// </summary>
        private readonly List<DoseResponseDataSource> _sources;

        public DoseResponseMetricExportProvider(List<DoseResponseDataSource> sources)
        {
            _sources = sources ?? throw new ArgumentNullException(nameof(sources));
        }

        /// <summary>
        /// Builds one record per source, in list order. Each record starts with an optional label
        /// block of fit results and a column header, followed by one line per row of the
        /// concentration-means table.
        /// </summary>
        public IEnumerable<MetricExportRecord> GetExportRecords(MetricExportRecordLayout layout, bool showLabels, string nullValueReplacement,
            MetricStatisticsShown statistics, bool breakDownToImages, bool isGroupedByNone, bool showElapsedDays, List<Replicate> replicates)
        {
            foreach (var source in _sources)
            {
                var text = new StringBuilder();
                if (showLabels)
                {
                    // The label block is a title line, five tab-separated fit values and the
                    // column header, each ending with a line break.
                    text.AppendLine(source.CompoundReplicateName + " - " + source.MetricName);
                    // Each fit value goes through Format, so an unfitted or nonconvergent curve
                    // shows the caller's replacement text instead of a number.
                    text.AppendLine("EC50 (" + source.SelectedCompoundUnits + ")\t" + Format(source.Ec50Value, nullValueReplacement, source.FitModelResult));
                    text.AppendLine("Hill Slope\t" + Format(source.Slope, nullValueReplacement, source.FitModelResult));
                    text.AppendLine("Top Plateau\t" + Format(source.TopPlateau, nullValueReplacement, source.FitModelResult));
                    text.AppendLine("Bottom Plateau\t" + Format(source.BottomPlateau, nullValueReplacement, source.FitModelResult));
                    text.AppendLine("r Sq\t" + Format(source.RSquaredValue, nullValueReplacement, source.FitModelResult));
                    // The StdDev heading appears for any statistics setting other than None.
                    text.AppendLine("Concentration\tMean" + (statistics != MetricStatisticsShown.None ? "\tStdDev" : ""));
                }

                // A source without a DataTable of means gives a record holding only the label
                // block, or empty text when labels are off.
                if (source.ConcentrationMeanDataSource is DataTable means)
                {
                    foreach (DataRow row in means.Rows)
                    {
                        // For example, a row with Concentration 0.5 and Mean 12.25 writes
                        // "0.5\t12.25" in every locale.
                        text.Append(Convert.ToString(row["Concentration"], CultureInfo.InvariantCulture) + "\t" + Convert.ToString(row["Mean"], CultureInfo.InvariantCulture));
                        // Both conditions are needed: a statistics setting other than None and an
                        // existing StdDev column. A table without that column therefore never
                        // reaches the StdDev indexer.
                        if (statistics != MetricStatisticsShown.None && means.Columns.Contains("StdDev"))
                        {
                            text.Append("\t" + Convert.ToString(row["StdDev"], CultureInfo.InvariantCulture));
                        }
                        text.AppendLine();
                    }
                }

                // The record is stamped with the source's scan time, and every source yields a
                // record even when its text is empty.
                yield return new MetricExportRecord { dt = source.ScanTime, record = text.ToString() };
            }
        }

        /// <summary>
        /// Returns nullValueReplacement for NotFitted and Nonconvergent results and the
        /// invariant-culture number for any other result, so whatever a failed fit holds is never
        /// exported as a number.
        /// </summary>
        private static string Format(double value, string nullValueReplacement, DoseResponseDataSource.FitModelResultType result)
        {
            return result == DoseResponseDataSource.FitModelResultType.NotFitted || result == DoseResponseDataSource.FitModelResultType.Nonconvergent
                ? nullValueReplacement
                : value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Dose-response exports offer the StdDev column but no table layout.
        /// </summary>
        public bool StatisticsAvailable => true;
        public bool TableLayoutAvailable => false;
        /// <summary>
        /// The first source's metric name, or empty text when there are no sources or that name is
        /// null.
        /// </summary>
        public string MetricName => _sources.Select(s => s.MetricName).FirstOrDefault() ?? "";
        /// <summary>
        /// With full details this is the distinct vessel-and-compound pairs joined by commas, e.g.
        /// "Plate1 CmpdA, Plate1 CmpdB". Otherwise it is only MetricName.
        /// </summary>
        public string GetHeader(bool includeFullDetails) =>
            includeFullDetails ? string.Join(", ", _sources.Select(s => s.VesselName + " " + s.CompoundReplicateName).Distinct()) : MetricName;
    }

    /// <summary>Exports kinetic EC50 graphs: per compound, the EC50 of each scan.</summary>
    public class KineticEc50MetricExportProvider : IMetricExportProvider
    {
        private readonly List<KineticEc50DataSource> _sources;

        public KineticEc50MetricExportProvider(List<KineticEc50DataSource> sources)
        {
            _sources = sources ?? throw new ArgumentNullException(nameof(sources));
        }

        public IEnumerable<MetricExportRecord> GetExportRecords(MetricExportRecordLayout layout, bool showLabels, string nullValueReplacement,
            MetricStatisticsShown statistics, bool breakDownToImages, bool isGroupedByNone, bool showElapsedDays, List<Replicate> replicates)
        {
            // Yields one record per table row of each source, and sources whose DataSource is not
            // a DataTable are skipped.
            foreach (var source in _sources)
            {
                if (!(source.DataSource is DataTable table)) continue;
                foreach (DataRow row in table.Rows)
                {
                    // The table needs the chosen elapsed column plus EC50 and ScanTime columns, or
                    // the DataRow indexer throws.
                    var elapsed = showElapsedDays ? row["DaysElapsed"] : row["HoursElapsed"];
                    // With labels, a row at 24 hours with EC50 1.5 for compound CmpdA gives
                    // "CmpdA\t24\t1.5". Without labels it gives "24\t1.5".
                    var record = (showLabels ? source.CompoundReplicateName + "\t" : "")
                        + Convert.ToString(elapsed, CultureInfo.InvariantCulture) + "\t" + Convert.ToString(row["EC50"], CultureInfo.InvariantCulture);
                    // ScanTime is unboxed as DateTime, so that column must hold a DateTime in
                    // every row.
                    yield return new MetricExportRecord { dt = (DateTime)row["ScanTime"], record = record };
                }
            }
        }

        /// <summary>
        /// Kinetic EC50 exports offer neither statistics nor a table layout.
        /// </summary>
        public bool StatisticsAvailable => false;
        public bool TableLayoutAvailable => false;
        public string MetricName => _sources.Select(s => s.MetricName).FirstOrDefault() ?? "";
        public string GetHeader(bool includeFullDetails) =>
            includeFullDetails ? string.Join(", ", _sources.Select(s => s.VesselName + " " + s.CompoundReplicateName).Distinct()) : MetricName;
    }

    /// <summary>The metric data behind a dose-response graph, for an export provider.</summary>
    public class GraphMetricData
    {
        public GraphMetricData(List<DoseResponseDataSource> dataSources)
        {
            // The list is kept as given, without copying, and a null list is rejected here.
            DataSources = dataSources ?? throw new ArgumentNullException(nameof(dataSources));
        }

        public List<DoseResponseDataSource> DataSources { get; }
    }
}
