/*
 * Lets the user double-click a point on the kinetic EC50 chart to open a dose-response graph for
 * the scan behind it. Initialize stores the view model, turns on runtime hit testing and
 * subscribes two handlers. The hot-track handler keeps HoveredPoint set to the point under the
 * cursor. The double-click handler uses that point's bound row to find the matching
 * DoseResponseDataSource and open a new window for it. Both handlers log exceptions and swallow
 * them.
 */
namespace Solletra.IncuCyte.Win.Models.Graphs.KineticEc50
{
    using DevExpress.XtraCharts;
    using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
    using Solletra.IncuCyte.Client.Models.GraphingExporting;
    using Solletra.IncuCyte.Win.Models.GraphingExporting;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public class KineticEc50ConcentrationResponse : KineticEc50GraphBase
    {
        /// <summary>
        /// The point under the cursor as last seen by hot tracking, or null; it is the only state
        /// shared between the two handlers.
        /// </summary>
        private SeriesPoint HoveredPoint { get; set; }

        private DoseResponseGraphViewModel ViewModel { get; set; }

        public void Initialize(ChartControl chart, DoseResponseGraphViewModel viewModel)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (viewModel == null)
            {
                throw new ArgumentNullException();
            }

            this.ViewModel = viewModel;
            // Hit testing has to be on for hot-track events to carry hit information about series
            // points.
            this.EnableHitTesting(chart);
            this.RegisterEvents(chart);
        }

        private void EnableHitTesting(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            chart.RuntimeHitTesting = true;
        }

        private void RegisterEvents(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            chart.ObjectHotTracked += this.Chart_HandleObjectHotTracked;
            chart.MouseDoubleClick += this.Chart_HandleMouseDoubleClick;
        }

        private void Chart_HandleObjectHotTracked(object sender, HotTrackEventArgs e)
        {
            try
            {
                // Hovering over the legend leaves HoveredPoint as it was, so a double-click there
                // still opens the point hovered before.
                if (e.HitInfo.InLegend)
                {
                    return;
                }

                if (e.HitInfo.InSeriesPoint && e.HitInfo.SeriesPoint != null)
                {
                    if (this.HoveredPoint != e.HitInfo.SeriesPoint)
                    {
                        this.HoveredPoint = e.HitInfo.SeriesPoint;
                    }
                }
                else
                {
                    // Moving off any point clears the hovered point, so a double-click on empty
                    // plot area does nothing.
                    if (this.HoveredPoint != null)
                    {
                        this.HoveredPoint = null;
                    }
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
            }
        }

        private void Chart_HandleMouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.HoveredPoint == null)
                {
                    return;
                }

                // The point's Tag must be a DataRowView from the series table; its ScanTime and
                // EC50 columns identify the concentration data.
                DataRow dataRow = (this.HoveredPoint.Tag as DataRowView).Row;
                DateTime scanTime = dataRow.Field<DateTime>("ScanTime");
                double ec50 = dataRow.Field<double>("EC50");
                // Matches on scan time and exact EC50 equality across the concentration data of
                // every kinetic data source. If nothing matches, First throws, and that exception
                // is logged below.
                DoseResponseDataSource dataSource = this.ViewModel.KineticEcDataSourceList.SelectMany(f => f.ConcentrationData).Where(p => p.ScanTime == scanTime && p.Ec50Value == ec50).First();

                // The new window gets only the matched data source, plus this view model's
                // preferences, user, vessel and metric, before its Initialize runs.
                this.ViewModel.WindowingService.Show<DoseResponseGraphViewModel>(null, "GraphingExporting.DoseResponseGraph", string.Empty, null, null, (vm) =>
                {
                    vm.DataSourceList = new List<DoseResponseDataSource>() { dataSource };
                    vm.UserPreferences = this.ViewModel.UserPreferences;
                    vm.User = this.ViewModel.User;
                    vm.Vessel = this.ViewModel.Vessel;
                    vm.Metric = this.ViewModel.Metric;
                    vm.Initialize();
                });
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
            }
        }
    }
}
