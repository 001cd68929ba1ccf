using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    /// <summary>
    /// The series of one time plot, with the graph's titles and the unprocessed (raw) series.
    /// </summary>
    public class GraphTableCollection : List<GraphTable>
    {
        public GraphTableCollection()
        {
        }

        public GraphTableCollection(IEnumerable<GraphTable> tables) : base(tables)
        {
        }

        public string Title { get; set; }

        public string SubTitle { get; set; }

        public GraphTableCollection RawTables { get; set; }

        /// <summary>
        /// The earliest scan of all series; elapsed times are counted from it.
        /// </summary>
        public ScanDateTime InitialScan { get; private set; }

        /// <summary>
        /// The scans shown, in time order.
        /// </summary>
        public List<DateTime> SelectedScans { get; private set; } = new List<DateTime>();

        public bool AnyStdDeviations => this.Any(t => t.HasStandardDeviation);

        /// <summary>
        /// Series can be laid out side by side, one column each, when all share the same scans.
        /// </summary>
        public bool TableLayoutAvailable
        {
            get
            {
                if (Count == 0)
                {
                    return false;
                }
                var first = Scans(this[0]);
                return this.All(t => Scans(t).SequenceEqual(first));
            }
        }

        /// <summary>
        /// Sets every series' start, and InitialScan, to the earliest start among the series.
        /// </summary>
        public void SetAbsoluteStartTime()
        {
            if (Count == 0)
            {
                return;
            }
            var start = this.Min(t => t.AbsoluteStart);
            ForEach(t => t.AbsoluteStart = start);
            InitialScan = new ScanDateTime(start);
        }

        public void SelectAllScans()
        {
            SelectedScans = this.SelectMany(Scans).Distinct().OrderBy(d => d).ToList();
        }

        /// <summary>
        /// A collection of copies of the series without the points whose value is NaN.
        /// </summary>
        public GraphTableCollection FilterNans()
        {
            return new GraphTableCollection(this.Select(t => t.WithoutNans()))
            {
                Title = Title,
                SubTitle = SubTitle,
                RawTables = RawTables,
                InitialScan = InitialScan,
                SelectedScans = SelectedScans,
            };
        }

        /// <summary>
        /// Tab-separated export lines of the series, each starting on a new line after the header
        /// (the exporter writes the header and records as they are): in Table layout one line per
        /// scan with a column per series, otherwise one line per series and scan. A missing value is written
        /// as nullValueReplacement; the chosen statistic, and with breakDownToImages the values of
        /// each image, follow the value. The series are already grouped as the graph shows them,
        /// so the grouping arguments select nothing further here. The label line goes before the first
        /// scan's line, since each record is a scan's: with a file per scan, the first scan's file holds it.
        /// </summary>
        public IEnumerable<MetricExportRecord> GetRecords(MetricExportRecordLayout layout, bool showLabels, string nullValueReplacement,
            MetricStatisticsShown statistics, bool breakDownToImages, string metricName, bool isGroupedByNone, bool showElapsedDays,
            List<Replicate> replicates)
        {
            string statColumn = StatisticColumn(statistics);
            var records = new List<MetricExportRecord>();
            string labels = null;
            if (layout == MetricExportRecordLayout.Table && TableLayoutAvailable)
            {
                if (showLabels)
                {
                    var header = new List<string> { showElapsedDays ? "Elapsed" : "Date Time" };
                    foreach (var t in this)
                    {
                        header.Add($"{t.TableName} ({metricName})");
                        if (statColumn != null) header.Add($"{t.TableName} ({statistics})");
                    }
                    labels = Environment.NewLine + string.Join("\t", header);
                }
                var rows = this.Select(t => t.Rows.Cast<DataRow>().OrderBy(r => (DateTime)r["Scan"]).ToList()).ToList();
                for (int i = 0; i < rows[0].Count; i++)
                {
                    var scan = (DateTime)rows[0][i]["Scan"];
                    var cells = new List<string> { TimeText(scan, this[0].AbsoluteStart, showElapsedDays) };
                    foreach (var tableRows in rows)
                    {
                        cells.AddRange(Cells(tableRows[i], statColumn, breakDownToImages, nullValueReplacement));
                    }
                    records.Add(new MetricExportRecord { dt = scan, record = labels + Environment.NewLine + string.Join("\t", cells) });
                    labels = null;
                }
                return records;
            }

            if (showLabels)
            {
                var header = new List<string> { "Series", showElapsedDays ? "Elapsed" : "Date Time", metricName };
                if (statColumn != null) header.Add(statistics.ToString());
                labels = Environment.NewLine + string.Join("\t", header);
            }
            foreach (var t in this)
            {
                foreach (DataRow row in t.Rows.Cast<DataRow>().OrderBy(r => (DateTime)r["Scan"]))
                {
                    var scan = (DateTime)row["Scan"];
                    var cells = new List<string> { t.TableName, TimeText(scan, t.AbsoluteStart, showElapsedDays) };
                    cells.AddRange(Cells(row, statColumn, breakDownToImages, nullValueReplacement));
                    records.Add(new MetricExportRecord { dt = scan, record = labels + Environment.NewLine + string.Join("\t", cells) });
                    labels = null;
                }
            }
            return records;
        }

        static string StatisticColumn(MetricStatisticsShown statistics)
        {
            switch (statistics)
            {
                case MetricStatisticsShown.StdErrorPerImage: return "StandardErrorPerImage";
                case MetricStatisticsShown.StdDeviationPerImage: return "StandardDeviationPerImage";
                case MetricStatisticsShown.StdErrorPerWell: return "StandardErrorPerWell";
                case MetricStatisticsShown.StdDeviationPerWell: return "StandardDeviationPerWell";
                default: return null;
            }
        }

        static string TimeText(DateTime scan, DateTime start, bool elapsed)
        {
            if (!elapsed)
            {
                return scan.ToString("g", CultureInfo.InvariantCulture);
            }
            var span = scan - start;
            return $"{(int)span.TotalDays}d{span.Hours:00}h{span.Minutes:00}m";
        }

        static IEnumerable<string> Cells(DataRow row, string statColumn, bool breakDownToImages, string nullValueReplacement)
        {
            yield return Number(row["Value"], nullValueReplacement);
            if (statColumn != null)
            {
                yield return Number(row[statColumn], nullValueReplacement);
            }
            if (breakDownToImages && row["SampleValues"] is List<float?> samples)
            {
                foreach (var sample in samples)
                {
                    yield return sample.HasValue ? Number(sample.Value, nullValueReplacement) : nullValueReplacement;
                }
            }
        }

        static string Number(object value, string nullValueReplacement)
        {
            if (value == null || value is DBNull)
            {
                return nullValueReplacement;
            }
            double d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            if (double.IsNaN(d) || d == int.MinValue || d == double.MaxValue || d == float.MaxValue)
            {
                return nullValueReplacement;
            }
            return d.ToString(CultureInfo.InvariantCulture);
        }

        static IEnumerable<DateTime> Scans(GraphTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => (DateTime)r["Scan"]).OrderBy(d => d);
        }
    }
}
