/*
 * Builds and maintains the line series of a kinetic EC50 chart. Each series plots the EC50 column
 * of its bound table against elapsed hours, elapsed days or scan time. Add picks the X column so
 * that a new series matches the series already on the chart, or, for a first series, chooses hours
 * or days from the compound's time span. The Show methods switch every series at once so the
 * series never disagree. Color and marker settings round-trip through the table's Color, Marker
 * and MarkerSize columns: the Save methods write the view's values into every row, and the Adjust
 * methods read them back from the first row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

using DevExpress.XtraCharts;
using DevExpress.Utils;

using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.Models.Graphs;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Win.Models.Graphs.DoseResponse;

namespace Solletra.IncuCyte.Win.Models.Graphs.KineticEc50
{
    public class KineticEc50Series : KineticEc50GraphBase
    {
        /// <summary>
        /// Keys of two per-series boolean flags kept as tag properties; Add sets both to true.
        /// </summary>
        public const string ShowAmbiguousPoints = "ShowAmbiguousPoints";
        public const string DrawCustomAmbiguousPoints = "DrawCustomAmbiguousPoints";

        public void Add(ChartControl chart, KineticEc50DataSource dataSource)
        {
            if (chart == null)
                throw new ArgumentNullException();
            if (dataSource == null)
                throw new ArgumentNullException();

            // The series name puts the replicate name and the metric name on two lines.
            var series = new Series(dataSource.CompoundReplicateName + Environment.NewLine + dataSource.MetricName, ViewType.Line);
            series.ArgumentScaleType = ScaleType.Auto;
            series.ValueScaleType = ScaleType.Numerical;

            // The tooltip methods expect each point's Tag to be a row view of this bound table.
            series.DataSource = dataSource.DataSource;

            // Existing series decide the X column, unless the only thing on the chart is a
            // placeholder.
            bool hasPlaceholder = (new GraphDiagram()).HasPlaceholder(chart);
            if (chart.Series.Count >= 1 && !hasPlaceholder)
            {
                // These checks call GetValuesAxisX, which throws if the existing series use
                // different X columns. If no check matches, ArgumentDataMember keeps its default.
                if (IsHoursAxisX(chart))
                    series.ArgumentDataMember = "HoursElapsed";
                else if (IsDaysAxisX(chart))
                    series.ArgumentDataMember = "DaysElapsed";
                else if (IsDateAxisX(chart))
                    series.ArgumentDataMember = "ScanTime";
            }
            else
            {
                // For the first real series, a time span over 96 hours is shown in days and
                // anything shorter in hours.
                if (ShouldDisplayDays(dataSource))
                    series.ArgumentDataMember = "DaysElapsed";
                else
                    series.ArgumentDataMember = "HoursElapsed";
            }

            series.ValueDataMembers.AddRange(new string[] { "EC50" });
            series.View.Color = dataSource.CompoundColor;

            // The cast holds because the series was created with ViewType.Line; the markers take
            // the line's color.
            var view = series.View as LineSeriesView;
            view.LineMarkerOptions.Color = view.Color;
            view.LineMarkerOptions.FillStyle.FillMode = FillMode.Solid;
            view.LineMarkerOptions.Size = 8;
            view.MarkerVisibility = DefaultBoolean.True;
            // With And, a point is shown only if it passes every data filter added to the series.
            series.DataFiltersConjunctionMode = ConjunctionTypes.And;
            CreateTagPropertyMap(series);
            // A new series starts with both ambiguous-point flags set to true.
            UpdateShowAmbiguousPoints(series, true);
            UpdateDrawCustomAmbiguousPoints(series, true);

            // The series is added last, so the axis checks above saw only the earlier series.
            chart.Series.Add(series);
        }

        public void ShowHoursElapsed(ChartControl chart)
        {
            if (chart == null)
                throw new ArgumentNullException();

            // Switching every series together keeps GetValuesAxisX able to return a single column.
            SetValuesAxisX(chart, "HoursElapsed");
        }

        public void ShowDaysElapsed(ChartControl chart)
        {
            if (chart == null)
                throw new ArgumentNullException();

            SetValuesAxisX(chart, "DaysElapsed");
        }

        public void ShowScanTime(ChartControl chart)
        {
            if (chart == null)
                throw new ArgumentNullException();

            SetValuesAxisX(chart, "ScanTime");
        }

        public bool IsHoursAxisX(ChartControl chart)
        {
            if (chart == null)
                throw new ArgumentNullException();

            return GetValuesAxisX(chart) == "HoursElapsed";
        }

        public bool IsDaysAxisX(ChartControl chart)
        {
            if (chart == null)
                throw new ArgumentNullException();

            return GetValuesAxisX(chart) == "DaysElapsed";
        }

        public bool IsDateAxisX(ChartControl chart)
        {
            if (chart == null)
                throw new ArgumentNullException();

            return GetValuesAxisX(chart) == "ScanTime";
        }

        public bool RetrieveShowAmbiguousPoints(Series series)
        {
            if (series == null)
                throw new ArgumentNullException();

            // Reads back the bool that UpdateShowAmbiguousPoints stored under the same key.
            return GetTagPropertyValue<bool>(series, ShowAmbiguousPoints);
        }

        public void UpdateShowAmbiguousPoints(Series series, bool value)
        {
            if (series == null)
                throw new ArgumentNullException();

            SetTagPropertyValue(series, ShowAmbiguousPoints, value);
        }

        public bool RetrieveDrawCustomAmbiguousPoints(Series series)
        {
            if (series == null)
                throw new ArgumentNullException();

            return GetTagPropertyValue<bool>(series, DrawCustomAmbiguousPoints);
        }

        public void UpdateDrawCustomAmbiguousPoints(Series series, bool value)
        {
            if (series == null)
                throw new ArgumentNullException();

            SetTagPropertyValue(series, DrawCustomAmbiguousPoints, value);
        }

        public void SaveColorToDataSource(ChartControl chart)
        {
            if (chart == null)
                throw new ArgumentNullException();

            foreach (Series series in chart.Series)
            {
                // Assumes each series is bound to a DataTable that has a Color column; AdjustColor
                // relies on the same table.
                var dataTable = series.DataSource as DataTable;

                // Every row gets the same color, so AdjustColor can restore it from the first row
                // alone.
                foreach (DataRow row in dataTable.Rows)
                    row["Color"] = series.View.Color;
            }
        }

        public void AdjustColor(ChartControl chart, KineticEc50DataSource dataSource)
        {
            if (chart == null)
                throw new ArgumentNullException();

            foreach (Series series in chart.Series)
            {
                var dataTable = series.DataSource as DataTable;
                // Only the first row is read; an empty table yields the default Color.
                var color = dataTable.AsEnumerable().Select(row => row.Field<Color>("Color")).FirstOrDefault();
                var view = GetView<LineSeriesView>(series);

                view.Color = color;
                view.LineMarkerOptions.Color = color;
            }
        }

        public void SaveMarkerToDataSource(ChartControl chart)
        {
            if (chart == null)
                throw new ArgumentNullException();

            foreach (Series series in chart.Series)
            {
                var view = GetView<LineSeriesView>(series);
                var dataTable = series.DataSource as DataTable;

                foreach (DataRow row in dataTable.Rows)
                {
                    // The marker kind is stored as an invariant string, which AdjustMarker parses
                    // back into a MarkerKind.
                    row["Marker"] = InvariantString.Invariant(view.LineMarkerOptions.Kind);
                    row["MarkerSize"] = view.LineMarkerOptions.Size;
                }
            }
        }

        public void AdjustMarker(ChartControl chart, KineticEc50DataSource dataSource)
        {
            if (chart == null)
                throw new ArgumentNullException();

            foreach (Series series in chart.Series)
            {
                var dataTable = series.DataSource as DataTable;

                // Only the first row is read. With no rows, the kind falls back to the enum's
                // default value and the size to 0.
                var markerKind = dataTable.AsEnumerable().Select(row => InvariantParse.ParseEnum<MarkerKind>(row.Field<string>("Marker"))).FirstOrDefault();
                var markerSize = dataTable.AsEnumerable().Select(row => row.Field<int>("MarkerSize")).FirstOrDefault();

                var view = GetView<LineSeriesView>(series);
                view.LineMarkerOptions.Kind = markerKind;
                view.LineMarkerOptions.Size = markerSize;

            }
        }

        private void SetValuesAxisX(ChartControl chart, string memberName)
        {
            foreach (Series series in chart.Series)
            {
                series.ArgumentScaleType = ScaleType.Auto;
                series.ArgumentDataMember = memberName;
            }
        }

        private string GetValuesAxisX(ChartControl chart)
        {
            // Distinct().Single() throws InvalidOperationException when the chart has no series or
            // when its series use different X columns, for example one on HoursElapsed and one on
            // DaysElapsed.
            return chart.Series.OfType<Series>().Select(f => f.ArgumentDataMember).Distinct().Single();
        }

        //Figures out what should be displayed on the x-axis, taking into account a current compound's time range
        private bool ShouldDisplayDays(KineticEc50DataSource dataSource)
        {
            // The earliest scan is the reference point. With no data, it is default(DateTime) and
            // the method returns false, so hours are shown.
            var earliestScanTime = dataSource.ConcentrationData.OrderBy(c => c.ScanTime).Select(c => c.ScanTime).FirstOrDefault();

            // Returns true when any scan lies more than 96 hours after the earliest one. Scans at
            // 0 h and 100 h give days, while a scan at exactly 96 h still gives hours.
            return dataSource.ConcentrationData.Select(c => new { c, Elapsed = (c.ScanTime - earliestScanTime).Ticks }).
                    Select(a => new { a, TotalHours = 1.0 * a.Elapsed / TimeSpan.TicksPerHour }).
                    Where(a => a.TotalHours > 96).Select(a => a.TotalHours).Any();
        }
    }
}
