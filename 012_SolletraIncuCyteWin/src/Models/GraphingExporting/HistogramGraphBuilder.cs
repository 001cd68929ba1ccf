/*
 * Adds one histogram series to a chart and sets it up from the view model's Histogram data and
 * HistogramValue. The chart and view model must be supplied before Build. Build creates the
 * series, colours it and sets its markers, then configures the X and Y axes. The order is needed
 * because the colouring step works on the series the first step created.
 */
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    public class HistogramGraphBuilder : GraphBuilderBase
    {
        private ChartControl _chart;
        private GraphViewModel _viewModel;
        /// <summary>
        /// Set by BuildSeriesList and read by BuildSeriesColorsAndMarkers, so the series step must
        /// run first.
        /// </summary>
        private Series _series;

        public HistogramGraphBuilder() : base()
        {
            _chart = null;
            _viewModel = null;
        }

        public HistogramGraphBuilder WithChartControl(ChartControl chart)
        {
            if (chart == null)
            {
                throw new System.ArgumentNullException(nameof(chart));
            }

            _chart = chart;
            return this;
        }

        public HistogramGraphBuilder WithViewModel(GraphViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new System.ArgumentNullException(nameof(viewModel));
            }

            _viewModel = viewModel;
            return this;
        }

        public HistogramGraphBuilder Build()
        {
            if (_chart == null)
            {
                throw WasNotCalledException("WithChartControl");
            }

            if (_viewModel == null)
            {
                throw WasNotCalledException("WithViewModel");
            }

            // Each Build call adds another series to the chart rather than replacing the earlier
            // one.
            BuildSeriesList();
            BuildSeriesColorsAndMarkers();
            BuildPrimaryAxes();
            return this;
        }

        private void BuildSeriesList()
        {
            _series = new HistogramSeriesBuilder().CreateSeries()
                .UsingDataFrom(_viewModel.Histogram.Data)
                .SelectValue(_viewModel.HistogramValue)
                .Build()
                .GraphSeries;
            _chart.Series.Add(_series);
        }

        private void BuildSeriesColorsAndMarkers()
        {
            // Colours come from GraphView.DefaultPalette, not from any palette passed in.
            new HistogramSeriesCustomizationBuilder().WithSeries(_series)
                .UsingDataFrom(_viewModel.Histogram.Data)
                .UsingPalette(GraphView.DefaultPalette)
                .Build();
        }

        private void BuildPrimaryAxes()
        {
            // The chart must use an XYDiagram; otherwise the cast gives null and reading AxisX
            // throws NullReferenceException.
            var diagram = _chart.Diagram as XYDiagram;
            new HistogramPrimaryAxesBuilder().WithAxes(diagram.AxisX, diagram.AxisY)
                .UsingDataFrom(_viewModel.Histogram.Data)
                .ShowMetricName(_viewModel.Histogram.Metric.Text)
                .ShowMetricUnits(_viewModel.Histogram.Metric.Units)
                .ShowValueType(_viewModel.HistogramValue)
                .Build();
        }
    }
}
