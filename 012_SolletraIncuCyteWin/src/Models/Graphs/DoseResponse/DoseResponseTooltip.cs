/*
 * Sets up the chart crosshair and rewrites its label text for dose-response points. Initialize
 * turns the crosshair on with light-coloured argument and value lines, labels only the nearest
 * series, and subscribes Chart_CustomDrawCrosshair. On each draw, the handler replaces the header
 * with the scan time of the series and the label with values read from the point's data row.
 */
namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    using System;
    using System.Text;

    using DevExpress.Utils;
    using DevExpress.XtraCharts;

    using Solletra.IncuCyte.Win.Properties;
    using Solletra.Win;

    using global::System.Data;
    using global::System.Linq;

    /// <summary>
    ///     Represents the dose response tool tip.
    /// </summary>
    public class DoseResponseTooltip : DoseResponseGraphBase
    {
        #region Public Methods and Operators

        /// <summary>
        ///     Initializes the specified chart.
        /// </summary>
        /// <param name="chart">The chart.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public void Initialize(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            // Each call adds another CustomDrawCrosshair subscription, so calling it twice on one
            // chart runs the handler twice per draw.
            chart.CrosshairEnabled = DefaultBoolean.True;
            chart.CrosshairOptions.ArgumentLineColor = SolletraWinConstants.BackColorLight;
            chart.CrosshairOptions.CrosshairLabelMode = CrosshairLabelMode.ShowForNearestSeries;
            chart.CrosshairOptions.HighlightPoints = false;
            chart.CrosshairOptions.ShowValueLine = true;
            chart.CrosshairOptions.ValueLineColor = SolletraWinConstants.BackColorLight;
            chart.CustomDrawCrosshair += this.Chart_CustomDrawCrosshair;
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Handles the CustomDrawCrosshair event of the Chart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        ///     The <see cref="CustomDrawCrosshairEventArgs" /> instance containing the event
        ///     data.
        /// </param>
        private void Chart_CustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {
            try
            {
                // Only the first group and its first element are rewritten; any others keep their
                // default text.
                var grp = e.CrosshairElementGroups.FirstOrDefault();
                var element = grp?.CrosshairElements.FirstOrDefault();

                if (grp != null && element != null)
                {
                    if (element?.Series != null)
                    {
                        if (element?.SeriesPoint != null)
                        {
                            grp.HeaderElement.Text = this.GetCrosshairHeaderText(element.Series);
                            element.LabelElement.Text = this.GetCrosshairElementText(element.Series, element.SeriesPoint);
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Any failure while building the text, such as a point Tag that is not a
                // DataRowView, is traced and logged instead of escaping the drawing event, and the
                // draw continues with whatever text was already set.
                Solletra.SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
            }
        }

        /// <summary>
        ///     Gets the crosshair header text.
        /// </summary>
        /// <param name="series">The series.</param>
        /// <returns></returns>
        private string GetCrosshairHeaderText(Series series)
        {
            var scanTime = this.GetSeriesScanTime(series);
            var firstScanTime = this.GetSeriesFirstScanTime(series);

            // The header shows the time since the series' first scan plus the absolute scan time
            // in the general short format; for example, a scan at 14:00 whose first scan was at
            // 08:00 gives a six-hour span.
            var scanSpan = scanTime - firstScanTime;
            return $"{IcTimeSpanExtensions.FormatRelativeTime(scanSpan, false, false, true)} ({scanTime:g})";
        }

        /// <summary>
        ///     Gets the crosshair element text.
        /// </summary>
        /// <param name="series">The series.</param>
        /// <param name="point">The point.</param>
        /// <returns></returns>
        private string GetCrosshairElementText(Series series, SeriesPoint point)
        {
            var result = new StringBuilder();
            var concentrationUnits = this.GetSeriesConcentrationUnits(series);

            // Get row
            var row = (point.Tag as DataRowView).Row;
            // The point Tag must hold the DataRowView of its source row. Concentration-mean points
            // show the concentration with units on one line and the mean below it.
            if (IsConcentrationMeanSeries(series))
            {
                var x = row.Field<double>("Concentration");
                var y = row.Field<double>("Mean");
                result.AppendLine(this.GetDisplayValue(x) + " " + concentrationUnits);
                result.Append(this.GetDisplayValue(y) ?? string.Empty);
            }
            else if (IsWellMeanSeries(series))
            {
                // Well-mean points add the Swell description as a first line; a null description
                // becomes an empty line.
                var normalizedResult = row.Field<Solletra.IncuCyte.Models.Domain.Vessels.Swell>("Swell").Description;
                var x = row.Field<double>("Concentration");
                var y = row.Field<double>("Mean");
                result.AppendLine(normalizedResult ?? string.Empty);
                result.AppendLine(this.GetDisplayValue(x) + " " + concentrationUnits);
                result.Append(this.GetDisplayValue(y) ?? string.Empty);
            }

            // A series of neither kind returns an empty string, which blanks the label.
            return result.ToString();
        }

        #endregion
    }
}
