/*
 * Lets the user double-click a point of a well-mean series to open the vessel view for that well.
 * Initialize turns on runtime hit testing and subscribes two chart events. Hot-tracking records
 * the series and point under the pointer in HoveredSeries and HoveredPoint, and the double-click
 * handler reads that state, so it acts only on what the last hot-track event saw. Values for the
 * vessel view come from properties stored on the series plus the Swell column of the point's row.
 * Exceptions in either handler are traced and logged instead of being thrown to the chart.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Log;

namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    public class DoseResponseDeepView : DoseResponseGraphBase
    {
        /// <summary>
        /// Last series under the pointer; cleared to null once the pointer moves off every series.
        /// </summary>
        private Series HoveredSeries { get; set; }

        private SeriesPoint HoveredPoint { get; set; }

        private DoseResponseGraphViewModel ViewModel { get; set; }

        /// <summary>
        /// Must run before a double-click can do anything, since ViewModel stays null until then.
        /// </summary>
        public void Initialize(ChartControl chart,
            DoseResponseGraphViewModel viewModel)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (viewModel == null)
            {
                throw new ArgumentNullException();
            }

            ViewModel = viewModel;

            // Without runtime hit testing the chart supplies no hit info, so the hover state would
            // never be set.
            EnableHitTesting(chart);
            RegisterEvents(chart);
        }

        private void EnableHitTesting(
            ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            chart.RuntimeHitTesting = true;
        }

        private void RegisterEvents(
            ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            chart.ObjectHotTracked += Chart_HandleObjectHotTracked;
            chart.MouseDoubleClick += Chart_HandleMouseDoubleClick;
        }

        private void Chart_HandleObjectHotTracked(object sender, HotTrackEventArgs e)
        {
            try
            {
                // Hovering the legend returns early and keeps the previous hover state, so a
                // double-click there still targets the last plotted point hovered.
                if (e.HitInfo.InLegend)
                {
                    return;
                }

                if (e.HitInfo.InSeries && e.HitInfo.Series is Series)
                {
                    var newHoveredSeries = e.HitInfo.Series as Series;
                    if (HoveredSeries != newHoveredSeries)
                    {
                        HoveredSeries = newHoveredSeries;
                    }
                }
                else if (HoveredSeries != null)
                {
                    HoveredSeries = null;
                }

                if (e.HitInfo.InSeriesPoint &&
                    e.HitInfo.SeriesPoint != null)
                {
                    if (HoveredPoint != e.HitInfo.SeriesPoint)
                    {
                        HoveredPoint = e.HitInfo.SeriesPoint;
                    }
                }
                else if (HoveredPoint != null)
                {
                    HoveredPoint = null;
                }
            }
            catch (Exception exc)
            {
                SnTrace.WriteLine(exc);
                GUILogger.Instance.WriteLog(exc);
            }
        }

        private void Chart_HandleMouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (HoveredSeries == null)
                {
                    return;
                }

                if (HoveredPoint == null)
                {
                    return;
                }

                // Only well-mean series open the vessel view; double-clicks on other series do
                // nothing.
                if (!IsWellMeanSeries(HoveredSeries))
                {
                    return;
                }

                var wellMeanSeries = HoveredSeries;
                // If the point's Tag is not a DataRowView, the as-cast yields null and reading Row
                // throws, which the catch below logs.
                var row = (HoveredPoint.Tag as System.Data.DataRowView).Row;

                var sessionType = GetSeriesSessionType(wellMeanSeries);
                var sessionDescriptor = GetSeriesSessionDescriptor(wellMeanSeries);
                var vesselID = GetSeriesVesselID(wellMeanSeries);
                var analysisID = GetSeriesAnalysisID(wellMeanSeries);
                var analysisType = GetSeriesAnalysisType(wellMeanSeries);
                // Swell comes from the point's own row, while the other values belong to the whole
                // series.
                var swell = (Swell)row["Swell"];
                var scanTime = GetSeriesScanTime(wellMeanSeries);

                ViewModel.ShowVesselView(
                    sessionType, sessionDescriptor, vesselID, analysisID, analysisType, swell, scanTime);
            }
            catch (Exception exc)
            {
                SnTrace.WriteLine(exc);
                GUILogger.Instance.WriteLog(exc);
            }
        }
    }
}
