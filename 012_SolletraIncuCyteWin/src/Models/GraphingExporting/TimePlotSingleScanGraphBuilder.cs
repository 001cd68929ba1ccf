/*
 * Fills a DevExpress chart with a single bar series for a single-scan time plot, taking its inputs
 * from a graph view model. Build runs fixed steps in order: data source, bar series added to the
 * chart, palette, error bars, then axes. Each step reads the fields set by the earlier ones.
 */
using System.Collections.Generic;
using System.Drawing;

using DevExpress.XtraCharts;

using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting {
	public class TimePlotSingleScanGraphBuilder : GraphBuilderBase {

		#region variables
		private ChartControl _chart;
		private GraphViewModel _viewModel;
		private TimePlotDataSourceBuilder _dataSourceBuilder;
		private Series _series;
		#endregion variables

		#region constructor
		public TimePlotSingleScanGraphBuilder() {
			_chart = null;
			_viewModel = null;
		}
		#endregion constructor

		#region builder pattern
		public TimePlotSingleScanGraphBuilder WithChartControl(ChartControl chart) {
			if (chart == null) {
				throw new System.ArgumentNullException("chart");
			}
			_chart = chart;
			return this;
		}

		public TimePlotSingleScanGraphBuilder WithViewModel(GraphViewModel viewModel) {
			if (viewModel == null) {
				throw new System.ArgumentNullException("viewModel");
			}
			_viewModel = viewModel;
			return this;
		}

		public TimePlotSingleScanGraphBuilder Build() {
			if (_chart == null) {
				throw WasNotCalledException("WithChartControl");
			}
			if (_viewModel == null) {
				throw WasNotCalledException("WithViewModel");
			}

			BuildDataSource();
			BuildSeries();
			BuildSeriesColorsAndMarkers();
			BuildErrorBars();
			BuildPrimaryAxes();
			return this;
		}
		#endregion builder pattern

		#region build steps
		private void BuildDataSource() {
			// The data table is named after the graph tables' title and tied to the plot's graph
			// ID; BuildSeries reads from this builder, so this step must come first.
			_dataSourceBuilder = new TimePlotDataSourceBuilder().CreateDataTableNamed(_viewModel.TimePlot.GraphTables.Title).UsingGraphID(_viewModel.TimePlot.GraphID).UsingDataFrom(_viewModel.TimePlot.GraphTables);
		}
		private void BuildSeries() {
			_series = new TimePlotBarSeriesBuilder().CreateSeriesNamed(_viewModel.TimePlot.GraphTables.Title).SelectDataFrom(_dataSourceBuilder).Build().GraphSeries;
			_chart.Series.Add(_series);
		}
		private void BuildSeriesColorsAndMarkers() {
			GraphTableCollection graphTables = _viewModel.TimePlot.GraphTables;
			// Replicate colors come from the view model's support data; the customization builder
			// also receives GraphView's default palette.
			Dictionary<string, Color> replicatePalette = _viewModel.SupportData.RetrieveReplicatePalette(graphTables);

			TimePlotSingleScanCustomizationBuilder builder = new TimePlotSingleScanCustomizationBuilder().
				WithSeries(_series).
				CreatePalette().
				GroupWellsBy(_viewModel.SupportData.Vessel.GroupBy).
				UsingColorsFrom(replicatePalette).
				UsingColorsFrom(GraphView.DefaultPalette).
				Build();

			// The same palette is registered and selected for both series and indicators, so
			// indicators such as the error bars share the series colors.
			_chart.PaletteRepository.Add(builder.PaletteName, builder.Palette);
			_chart.PaletteName = builder.PaletteName;

			_chart.IndicatorsPaletteRepository.Add(builder.PaletteName, builder.Palette);
			_chart.IndicatorsPaletteName = builder.PaletteName;
		}
		private void BuildErrorBars() {
			// Error bars take their value, type and direction from the view model; series color is
			// used only when the view model is not in single-scan mode.
			new TimePlotErrorBarBuilder().WithSeries(_series).ShowErrorValue(_viewModel.ErrorValue, _viewModel.ErrorType).UsingSeriesColor(!_viewModel.IsSingleScan).UsingDirection(_viewModel.ErrorDirection).Build();
		}
		private void BuildPrimaryAxes() {
			// The chart's diagram must be an XYDiagram; the Y axis title comes from the metric
			// text.
			XYDiagram diagram = _chart.Diagram as XYDiagram;
			new TimePlotSingleScanPrimaryAxisBuilder().WithAxes(diagram.AxisX, diagram.AxisY).ShowMetricName(_viewModel.TimePlot.Metric.Text).Build();
		}
		#endregion build steps
	}
}
