/*
 * Hooks the chart's custom point drawing so that ambiguous fit results show as hollow cross
 * markers. For each point drawn, the series' draw-custom flag is checked first. Only when that
 * flag is set is the point's bound row read, and its marker changes only if its FitModelResultType
 * is Ambiguous. Errors are logged and the point keeps its default drawing.
 */
namespace Solletra.IncuCyte.Win.Models.Graphs.KineticEc50
{
    using DevExpress.LookAndFeel;
    using DevExpress.XtraCharts;
    using Solletra.IncuCyte.Client.Models.GraphingExporting;
    using Solletra.IncuCyte.Win.GraphingExporting;
    using System;
    using System.Data;

    public class KineticEc50DrawAmbiguousPoints : KineticEc50GraphBase
    {
        public void Initialize(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            // Each call adds another handler, so calling this twice on one chart runs the drawing
            // logic twice.
            chart.CustomDrawSeriesPoint += this.Chart_CustomDrawSeriesPoint;
        }

        private void Chart_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            try
            {
                bool drawCustom = new KineticEc50Series().RetrieveDrawCustomAmbiguousPoints(e.Series);
                if (!drawCustom)
                {
                    return;
                }

                // The Tag is cast to DataRowView and the column unboxed to the enum. Any other tag
                // type throws and is caught below.
                DataRowView viewRow = (DataRowView)e.SeriesPoint.Tag;
                DoseResponseDataSource.FitModelResultType fitModelResultType = (DoseResponseDataSource.FitModelResultType)viewRow.Row["FitModelResultType"];
                if (fitModelResultType == DoseResponseDataSource.FitModelResultType.Ambiguous)
                {
                    // Only this point's draw options change; the series view and the other points
                    // are untouched.
                    PointDrawOptions drawOptions = (PointDrawOptions)e.SeriesDrawOptions;
                    drawOptions.Marker.FillStyle.FillMode = FillMode.Empty;
                    drawOptions.Marker.Kind = MarkerKind.Cross;
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
            }
        }
    }
}
