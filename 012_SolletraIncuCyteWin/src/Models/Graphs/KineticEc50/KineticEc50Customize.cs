/*
 * Opens the graph customization dialog for a kinetic EC50 chart and applies the result if the user
 * presses OK. Before the dialog opens, it captures the serialized layout, the legend titles and
 * each series' DataTable. After OK, it deserializes the edited layout and rebinds each series to
 * its original table. It then writes colors, markers, legend items, the scientific-notation flag
 * and ambiguous-point visibility back from the chart, and restores crosshair, selection mode,
 * ranges and zoom menu states. On cancel the chart keeps its state, apart from the auto-range
 * reset.
 */
namespace Solletra.IncuCyte.Win.Models.Graphs.KineticEc50
{
    using DevExpress.Mvvm;
    using DevExpress.XtraCharts;
    using Solletra.IncuCyte.Client.Models.GraphingExporting;
    using Solletra.IncuCyte.Win.GraphingExporting;
    using Solletra.IncuCyte.Win.Models.Graphs.DoseResponse;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Mvvm = Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;

    public class KineticEc50Customize : KineticEc50GraphBase
    {
        public void CustomizeGraph(ChartControl chart, Mvvm.DoseResponseGraphViewModel viewModel, IncuCyteUserPreferences userPrefs, DoseResponseMenu menu)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            DataTable[] trackDataSourceList = chart.Series.OfType<Series>().Select(f => f.DataSource).OfType<DataTable>().ToArray();
            // One entry per series, each holding the same chart legend title text.
            List<string> legendTitleList = chart.Series.OfType<Series>().Select(f => chart.Legend.Title.Text).ToList();
            // Axis ranges are reset to auto only when the chart is not zoomed, so a zoomed view
            // keeps its range in the layout handed to the dialog.
            if (!chart.IsZoomedIn())
            {
                XYDiagram diagram = chart.Diagram as XYDiagram;
                diagram.AxisX.VisualRange.Auto = true;
                diagram.AxisY.VisualRange.Auto = true;
            }

            GraphCustomizationData customizationData = new GraphCustomizationData()
            {
                ChartLayout = chart.SerializeChartLayout(),
                LegendTitles = legendTitleList,
                SeriesData = trackDataSourceList
            };

            Mvvm.GraphCustomizationViewModel customizationViewModel = null;
            var result = ServiceContainer.Default.GetRequiredService<Solletra.Mvvm.Services.IWindowingService>().
                ShowDialog<Mvvm.GraphCustomizationViewModel>(
                viewModel.ViewService.GetView(),
                "GraphingExporting.GraphCustomization",
                "Graph Customization",
                viewModel,
                null,
                (vm) =>
                {
                    customizationViewModel = vm;
                    vm.Initialize(userPrefs, customizationData);
                });

            if (result == MessageResult.OK)
            {
                byte[] chartLayout = customizationViewModel.CustomizationData.ChartLayout;
                chart.DeserializeChartLayout(chartLayout, legendTitleList);

                // Rebinding by index relies on the restored layout listing at least as many series
                // as were captured, in the same order.
                for (int i = 0; i < trackDataSourceList.Length; i++)
                {
                    chart.Series[i].DataSource = trackDataSourceList[i];
                }

                // After the layout is replaced, appearance edits made in the dialog are copied
                // back into the data sources and the legend.
                new KineticEc50Series().SaveColorToDataSource(chart);
                new KineticEc50Series().SaveMarkerToDataSource(chart);
                new KineticEc50Legend().RefreshAmbiguousItem(chart);
                new KineticEc50Legend().RefreshNonConvergentItem(chart);
                new KineticEc50AxisScientificNotation().SaveToDataSource(chart, viewModel.KineticEcDataSourceList);

                // The menu's checked state decides whether ambiguous points show, whatever the
                // restored layout carried.
                if (menu.AmbiguousPoints.Checked)
                {
                    new KineticEc50Graph().ShowAmbiguousDataPoints(chart);
                }
                else
                {
                    new KineticEc50Graph().HideAmbiguousDataPoints(chart);
                }

                chart.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
                chart.SelectionMode = ElementSelectionMode.None;
                chart.SetChartRanges(customizationViewModel.CustomizationData.Ranges);
                menu.SetZoomEnabledStates(chart);
            }
        }
    }
}
