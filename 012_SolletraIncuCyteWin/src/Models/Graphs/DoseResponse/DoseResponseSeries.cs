/*
 * Builds and maintains the dose-response chart content for one data source: a point series of
 * per-concentration means, a point series of per-well means drawn as hollow markers, a fitted line
 * series and an EC50 constant line on the X axis. Add needs a chart whose XY diagram already has a
 * Y axis titled with the data source's metric name. Series colors are held in two places: the
 * chart views, and a Color column in each series' DataTable. AdjustSeriesColor recolors one
 * source's series when they clash with other sources, and SaveColorToDataSource copies the shown
 * colors back into the tables.
 */
using DevExpress.Utils;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using System.Linq;
using System.Text;


namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    public class DoseResponseSeries : DoseResponseGraphBase
    {
        public void Add(ChartControl chart, DoseResponseDataSource dataSource)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (dataSource == null)
            {
                throw new ArgumentNullException();
            }

            AddConcentrationMeanSeries(chart, dataSource);
            AddWellMeanSeries(chart, dataSource);
            AddFitCurveSeries(chart, dataSource);
            AddConstantLine(chart, dataSource);
        }

        public void ShowWellMeanSeries(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            foreach (Series series in GetWellMeanSeries(chart))
            {
                series.Visible = true;
            }
        }

        public void HideWellMeanSeries(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            foreach (Series series in GetWellMeanSeries(chart))
            {
                series.Visible = false;
            }
        }

        /// <summary>
        /// Hides every visible constant line on the X axis, which includes the EC50 line added for
        /// each data source.
        /// </summary>
        public void HideAllConstantLines(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            foreach (ConstantLine line in GetAxisX(chart).ConstantLines.OfType<ConstantLine>().Where(line => line.Visible).ToList())
            {
                line.Visible = false;
            }
        }

        /// <summary>
        /// Splits the chart's series by data source ID into this source's series and all the
        /// others. For each group it collects colors: the view color for views that are not
        /// transparent, and the marker border color for transparent point views, which is the
        /// well-mean style. Recoloring happens only when a non-transparent view color of another
        /// source matches one of this source's colors; otherwise nothing changes.
        /// </summary>
        public void AdjustSeriesColor(ChartControl chart, DoseResponseDataSource dataSource)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (dataSource == null)
            {
                throw new InvalidOperationException();
            }

            var seriesToCopyColor =
                chart.Series.OfType<Series>().Where(p => GetSeriesDataSourceID(p) == dataSource.DataSourceID).ToList();

            var seriesToCopyColorLineView =
                seriesToCopyColor
                .Select(f => f.View).OfType<SeriesViewBase>().Where(p => p.Color != Color.Transparent)
                .Select(f => f.Color);
            
            var seriesToCopyColorPointView =
                seriesToCopyColor
                .Select(f => f.View).OfType<PointSeriesView>().Where(p => p.Color == Color.Transparent)
                .Select(f => f.PointMarkerOptions.BorderColor);

            var originalColors = seriesToCopyColorLineView.Concat(seriesToCopyColorPointView).ToList();

            var existingSeries =
                chart.Series.OfType<Series>().Where(p => GetSeriesDataSourceID(p) != dataSource.DataSourceID).ToList();

            var existingSeriesColorLineView =
                existingSeries
                .Select(f => f.View).OfType<SeriesViewBase>().Where(p => p.Color != Color.Transparent)
                .Select(f => f.Color);

            var existingSeriesColorPointView =
                existingSeries
                .Select(f => f.View).OfType<PointSeriesView>().Where(p => p.Color == Color.Transparent)
                .Select(f => f.PointMarkerOptions.BorderColor);

            var destColors = existingSeriesColorLineView.Concat(existingSeriesColorPointView).ToList();

            if (existingSeriesColorLineView.Intersect(originalColors).Any())
            {
                // The replacement is the first Mixed palette color that no other source uses. If
                // every palette color is taken, FirstOrDefault yields Color.Empty, which falls
                // back to Black below.
                var candidate = Palettes.Mixed.OfType<PaletteEntry>()
                    .Where(p => !destColors.Contains(p.Color))
                    .Select(f => f.Color).FirstOrDefault();

                // True when the selected compound color appears in none of the Color columns of
                // the three tables.
                var forceDefaultColorValue = IsCustomColor(dataSource);

                foreach (var series in seriesToCopyColor)
                {
                    // Series that do not synchronize colors take the first Color value of their
                    // own table instead, and when the flag above is set, every series does. The
                    // replaced candidate carries over to the series that follow in the loop. An
                    // empty table gives Color.Empty, which also ends up as Black.
                    if (!GetSeriesSynchronizeColors(series) || forceDefaultColorValue)
                    {
                        candidate = (series.DataSource as DataTable).AsEnumerable()
                            .Select(row => row.Field<Color>("Color")).FirstOrDefault();
                    }

                    if (candidate == Color.Empty)
                    {
                        candidate = Color.Black;
                    }

                    // Concentration-mean and fit-curve series are recolored through the view color
                    // and well-mean series through the marker border, matching how each is drawn.
                    // Any other series of this source is left unchanged.
                    if (IsConcentrationMeanSeries(series))
                    {
                        series.View.Color = candidate;
                    }
                    else if (IsWellMeanSeries(series))
                    {
                        GetView<PointSeriesView>(series).PointMarkerOptions.BorderColor = candidate;
                    }
                    else if (IsFitCurve(series))
                    {
                        series.View.Color = candidate;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the colors currently shown into every row of each series' table, so the Color
        /// column matches the chart, for example after AdjustSeriesColor has run.
        /// </summary>
        public void SaveColorToDataSource(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            SetConcentrationMeanDataSourceColor(chart);
            SetWellMeanDataSourceColor(chart);
            SetFitCurveDataSourceColor(chart);
        }

        #region private members

        /// <summary>
        /// Gathers all Color values from the concentration-mean, well-mean and fit-curve tables.
        /// Returns true only when SelectedCompoundColor matches none of them; for example, a
        /// selected Red with every row Blue gives true.
        /// </summary>
        private bool IsCustomColor(
            DoseResponseDataSource dataSource)
        {
            var originalColor = dataSource.SelectedCompoundColor;

            var allColors = dataSource.ConcentrationMeanDataSource.AsEnumerable()
                .Select(row => row.Field<Color>("Color")).ToList();

            var allColors2 = dataSource.WellMeanDataSource.AsEnumerable()
                .Select(row => row.Field<Color>("Color")).ToList();

            var allColors3 = dataSource.FitCurveDataSource.AsEnumerable()
                .Select(row => row.Field<Color>("Color")).ToList();

            var isCustomColor = allColors.Union(allColors2).Union(allColors3).ToList().Where(p => p == originalColor).Any();

            return !isCustomColor;
        }

        private void SetConcentrationMeanDataSourceColor(ChartControl chart)
        {
            foreach (var series in GetConcentrationSeries(chart))
            {
                foreach (DataRow row in (series.DataSource as DataTable).Rows)
                {
                    row["Color"] = series.View.Color;
                }
            }
        }

        private void SetWellMeanDataSourceColor(ChartControl chart)
        {
            foreach (var series in GetWellMeanSeries(chart))
            {
                // Well-mean views have a transparent fill, so their color is read from the marker
                // border.
                var view = series.View as DevExpress.XtraCharts.PointSeriesView;

                foreach (DataRow row in (series.DataSource as DataTable).Rows)
                {
                    row["Color"] = view.PointMarkerOptions.BorderColor;
                }
            }
        }


        private void SetFitCurveDataSourceColor(ChartControl chart)
        {
            foreach (var series in GetFitCurveSeries(chart))
            {
                foreach (DataRow row in (series.DataSource as DataTable).Rows)
                {
                    row["Color"] = series.View.Color;
                }
            }
        }

        /// <summary>
        /// The legend text is the table's TableName on its own line, followed by an EC50 line. For
        /// AmbiguousEC50 that line shows the value with units, for AmbiguousEC50_Warning the same
        /// plus "Ambiguous", and for NotConvergent "Non-Convergent". Any other fit result leaves
        /// only the name and a trailing line break.
        /// </summary>
        private string GetConcentrationMeanSeriesName(DoseResponseDataSource dataSource)
        {
            var seriesName = GetDataSourcePropertyValue<string>(dataSource.ConcentrationMeanDataSource, "TableName");
            var titleBuilder = new StringBuilder();
            titleBuilder.AppendLine(seriesName);
            if (dataSource.FitModelResult == DoseResponseDataSource.FitModelResultType.AmbiguousEC50)
            {
                titleBuilder.Append("EC50:               " + GetDisplayValue(dataSource.Ec50Value) + " (" + dataSource.SelectedCompoundUnits + ")");
            }
            else if (dataSource.FitModelResult == DoseResponseDataSource.FitModelResultType.AmbiguousEC50_Warning)
            {
                titleBuilder.Append("EC50:               " + GetDisplayValue(dataSource.Ec50Value) + " (" + dataSource.SelectedCompoundUnits + ") Ambiguous");
            }
            else if (dataSource.FitModelResult == DoseResponseDataSource.FitModelResultType.NotConvergent)
            {
                titleBuilder.Append("EC50:               Non-Convergent");
            }

            return titleBuilder.ToString();
        }

        private void AddConcentrationMeanSeries(ChartControl chart, DoseResponseDataSource dataSource)
        {
            var concentrationMeanSeries = new Series(
                GetConcentrationMeanSeriesName(dataSource), ViewType.Point)
            {
                ArgumentScaleType = ScaleType.Numerical
            };

            concentrationMeanSeries.DataSource = dataSource.ConcentrationMeanDataSource;
            concentrationMeanSeries.ArgumentDataMember = "Concentration"; // X
            concentrationMeanSeries.ValueDataMembers.AddRange("Mean"); // Y

            concentrationMeanSeries.View.Color = dataSource.SelectedCompoundColor;

            var diagram = GetDiagram<XYDiagram>(chart);

            // Single throws unless exactly one Y axis of the diagram has a title equal to
            // MetricName, so the axis for this metric must exist before Add is called.
            var view = GetView<PointSeriesView>(concentrationMeanSeries);

            ((XYDiagramSeriesViewBase)view).AxisY = GetAllAxisY(diagram).Where(axis => axis.Title.Text == dataSource.MetricName).Single();

            chart.Series.Add(concentrationMeanSeries);
        }

        private void AddWellMeanSeries(ChartControl chart, DoseResponseDataSource dataSource)
        {
            var wellMeanSeries = new Series(GetDataSourcePropertyValue<string>(dataSource.WellMeanDataSource, "TableName"), ViewType.Point)
            {
                ArgumentScaleType = ScaleType.Numerical
            };
            // A transparent fill with a visible border makes the well means hollow markers whose
            // color is the border color; AdjustSeriesColor and SetWellMeanDataSourceColor rely on
            // this.
            var view = GetView<PointSeriesView>(wellMeanSeries);
            view.PointMarkerOptions.BorderVisible = true;
            view.Color = Color.Transparent;

            wellMeanSeries.DataSource = dataSource.WellMeanDataSource;
            wellMeanSeries.ArgumentDataMember = "Concentration"; // X
            wellMeanSeries.ValueDataMembers.AddRange("Mean"); // Y

            view.PointMarkerOptions.BorderColor = dataSource.SelectedCompoundColor;

            var diagram = GetDiagram<XYDiagram>(chart);

            ((XYDiagramSeriesViewBase)view).AxisY = GetAllAxisY(diagram).Where(axis => axis.Title.Text == dataSource.MetricName).Single();

            chart.Series.Add(wellMeanSeries);
        }

        private void AddFitCurveSeries(ChartControl chart, DoseResponseDataSource dataSource)
        {
            // The fit curve is plotted from the CurveX and CurveY columns and is kept out of the
            // legend and the crosshair.
            var fitCurveSeries = new Series(GetDataSourcePropertyValue<string>(dataSource.FitCurveDataSource, "TableName"), ViewType.Line)
            {
                ArgumentScaleType = ScaleType.Numerical,
                CrosshairEnabled = DefaultBoolean.False,
                ShowInLegend = false
            };

            fitCurveSeries.DataSource = dataSource.FitCurveDataSource;
            fitCurveSeries.ArgumentDataMember = "CurveX"; // X
            fitCurveSeries.ValueDataMembers.AddRange("CurveY"); // Y

            fitCurveSeries.View.Color = dataSource.SelectedCompoundColor;

            var diagram = GetDiagram<XYDiagram>(chart);

            var view = GetView<LineSeriesView>(fitCurveSeries);

            ((XYDiagramSeriesViewBase)view).AxisY = GetAllAxisY(diagram).Where(axis => axis.Title.Text == dataSource.MetricName).Single();

            // A non-convergent fit is still added to the chart but hidden, and AddConstantLine
            // hides its EC50 line the same way.
            if (dataSource.FitModelResult == DoseResponseDataSource.FitModelResultType.NotConvergent)
            {
                fitCurveSeries.Visible = false;
            }

            chart.Series.Add(fitCurveSeries);
        }

        private void AddConstantLine(ChartControl chart, DoseResponseDataSource dataSource)
        {
            // Marks Ec50Value on the shared X axis; each data source adds its own line, and every
            // one is named EC50.
            var constantLine = new ConstantLine()
            {
                AxisValue = dataSource.Ec50Value,
                Color = Color.Black,
                Name = "EC50",
                ShowInLegend = false,
                Visible = true
            };

            constantLine.Title.Text = "EC50";
            constantLine.Title.TextColor = Color.Blue;
            constantLine.Title.Visible = true;

            if (dataSource.FitModelResult == DoseResponseDataSource.FitModelResultType.NotConvergent)
            {
                constantLine.Visible = false;
            }

            GetAxisX(chart).ConstantLines.Add(constantLine);
        }

        #endregion
    }
}
