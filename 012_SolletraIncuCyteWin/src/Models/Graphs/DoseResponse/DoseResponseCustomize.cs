/*
 * Opens a modal customization dialog for a dose-response chart and applies the edited layout back
 * to the chart when the user accepts. The chart's layout, legend titles and DataTable sources are
 * captured first and handed to the dialog's view model through its initialization callback. After
 * OK they are reused to rebuild the chart. Helper classes then write the chart's colors, error
 * bars, notation and marker settings back to the data sources, and the well-mean and zoom menu
 * states are resynced.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Win.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    public class DoseResponseCustomize : DoseResponseGraphBase
    {
        public void CustomizeGraph(
            ChartControl chart,
            DoseResponseGraphViewModel viewModel,
            IncuCyteUserPreferences userPrefs,
            DoseResponseMenu menu)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            // Only series whose DataSource is a DataTable contribute, in chart order; these tables
            // are reattached by index after the dialog closes.
            var dataTables = chart.Series
                .OfType<Series>()
                .Select(f => f.DataSource)
                .OfType<DataTable>()
                .ToArray();

            // Holds one entry per series, each being the chart legend's title text, so a chart
            // with three series gives three copies of that text.
            var legendTitles = chart.Series
                .OfType<Series>()
                .Select(f => chart.Legend.Title.Text)
                .ToList();

            var customizationData = new GraphCustomizationData
            {
                ChartLayout = chart.SerializeChartLayout(),
                LegendTitles = legendTitles,
                SeriesData = dataTables
            };

            // Set inside the dialog's initialization callback and read only on the OK path.
            GraphCustomizationViewModel customizationViewModel = null;

            var dialogResult = ServiceContainer.Default.GetRequiredService<Solletra.Mvvm.Services.IWindowingService>()
                .ShowDialog(
                    viewModel.ViewService.GetView(),
                    "GraphingExporting.GraphCustomization",
                    "Graph Customization",
                    viewModel,
                    (object)null,
                    (GraphCustomizationViewModel vm) =>
                    {
                        customizationViewModel = vm;
                        vm.Initialize(userPrefs, customizationData);
                    });

            // On any result other than OK the chart is left as it was.
            if (dialogResult == MessageResult.OK)
            {
                var customizationChartLayout = customizationViewModel.CustomizationData.ChartLayout;
                chart.DeserializeChartLayout(customizationChartLayout, legendTitles);

                // Reattaches tables by position, so the series order after deserializing must
                // match the order captured above.
                for (int i = 0; i < dataTables.Length; i++)
                {
                    chart.Series[i].DataSource = dataTables[i];
                }

                new DoseResponseSeries().SaveColorToDataSource(chart);
                new DoseResponseErrorBars().Refresh(chart, menu);
                new DoseResponseAxisScientificNotation().SaveToDataSource(chart, viewModel.DataSourceList);
                new DoseResponseSeriesSynchronizeColors().SaveToDataSource(chart, viewModel.DataSourceList);
                new DoseResponseSeriesMarker().SaveToDataSource(chart, viewModel.DataSourceList);
                // All on an empty list is true, so a chart with no well-mean series leaves the
                // menu item checked.
                menu.WellMean.Checked = new DoseResponseGraph().GetWellMeanSeries(chart).All(f => f.Visible);

                chart.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
                chart.SelectionMode = ElementSelectionMode.None;

                chart.SetChartRanges(customizationViewModel.CustomizationData.Ranges);
                menu.SetZoomEnabledStates(chart);
            }
        }
    }
}
