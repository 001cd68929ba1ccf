/*
 * Customizes the crosshair of a kinetic EC50 chart. Initialize turns the crosshair on, styles its
 * lines and hooks a draw handler. On each draw, the handler rewrites the header of the first
 * element group with the point's time since the series' first scan. It also rewrites the first
 * label with the EC50 value, its units and the fit status. Both text builders read the point's
 * data row through its Tag and throw if the Tag is not a DataRowView.
 */
using System;
using System.Linq;
using System.Text;

using DevExpress.XtraCharts;

using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Win.Models.Graphs.DoseResponse;
using System.Data;

namespace Solletra.IncuCyte.Win.Models.Graphs.KineticEc50
{
    public class KineticEc50Tooltip : KineticEc50GraphBase
    {
        public void Initialize(ChartControl chart)
        {
            if (chart == null)
                throw new ArgumentNullException();

            chart.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;

            chart.CrosshairOptions.ArgumentLineColor = Solletra.Win.SolletraWinConstants.BackColorLight;
            // Asks for one label per series, although the handler below rewrites only the first
            // element of the first group.
            chart.CrosshairOptions.CrosshairLabelMode = CrosshairLabelMode.ShowForEachSeries;
            chart.CrosshairOptions.HighlightPoints = false;
            chart.CrosshairOptions.ShowValueLine = true;
            chart.CrosshairOptions.ValueLineColor = Solletra.Win.SolletraWinConstants.BackColorLight;

            chart.CustomDrawCrosshair += Chart_CustomDrawCrosshair;
        }


        // e.CrosshairElementGroups is empty by default unless CrosshairEnabled is set to true
        private void Chart_CustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {
            try
            {
                var crosshairElementGroup = e.CrosshairElementGroups.FirstOrDefault();
                var crosshairElement = crosshairElementGroup?.CrosshairElements.FirstOrDefault();

                // Returns early, leaving the default crosshair text, when there is no group,
                // element, series or point.
                if (crosshairElementGroup == null
                    || crosshairElement == null
                    || crosshairElement.Series == null
                    || crosshairElement.SeriesPoint == null)
                    return;

                crosshairElementGroup.HeaderElement.Text = GetCrosshairHeaderText(crosshairElement?.Series, crosshairElement?.SeriesPoint);
                crosshairElement.LabelElement.Text = GetCrosshairElementText(crosshairElement?.Series, crosshairElement?.SeriesPoint);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a bad row loses only its custom text
                // rather than breaking chart painting.
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
            }
        }

        public string GetCrosshairHeaderText(Series series, SeriesPoint point)
        {
            if (series == null)
                throw new ArgumentNullException();
            if (point == null)
                throw new ArgumentNullException();
            if (!(point.Tag is DataRowView))
                throw new InvalidOperationException();

            var rowView = point.Tag as DataRowView;
            var dataRow = rowView.Row;
            var scanTime = dataRow.Field<DateTime>("ScanTime");
            // Relative time is measured from the series' own first scan. A scan 26 hours after it
            // shows that span, followed by the scan's date and time in the current culture's
            // general short format.
            var firstScanTime = GetSeriesFirstScanTime(series);
            var relativeTime = scanTime - firstScanTime;
            return string.Format("{0} ({1:g})", relativeTime.FormatRelativeTime(false, false, true), scanTime);
        }

        public string GetCrosshairElementText(Series series, SeriesPoint point)
        {
            if (series == null)
                throw new ArgumentNullException();
            if (point == null)
                throw new ArgumentNullException();
            if (!(point.Tag is DataRowView))
                throw new InvalidOperationException();

            var lblTextHtml = new StringBuilder();

            var units = GetSeriesConcentrationUnits(series);
            var rowView = point.Tag as DataRowView;
            var dataRow = rowView.Row;
            var EC50 = dataRow.Field<double>("EC50");
            // The result type column holds the enum value itself; Field<T> throws if the column
            // holds another type.
            var FitModelResultType = dataRow.Field<DoseResponseDataSource.FitModelResultType>("FitModelResultType");

            // Result types not listed here fall through to default and produce an empty label.
            switch (FitModelResultType)
            {
                case DoseResponseDataSource.FitModelResultType.Success:
                    lblTextHtml.Append(GetDisplayValue(EC50) + " " + units);
                    break;

                case DoseResponseDataSource.FitModelResultType.Ambiguous:
                    // AppendLine puts the status on a second line: first the EC50 and its units,
                    // then "Ambiguous".
                    lblTextHtml.AppendLine(GetDisplayValue(EC50) + " " + units);
                    lblTextHtml.Append("Ambiguous");
                    break;

                case DoseResponseDataSource.FitModelResultType.Nonconvergent:
                    lblTextHtml.AppendLine(GetDisplayValue(EC50) + " " + units);
                    lblTextHtml.Append("Non-convergent");
                    break;

                default:
                    break;
            }

            return lblTextHtml.ToString();
        }
    }
}
