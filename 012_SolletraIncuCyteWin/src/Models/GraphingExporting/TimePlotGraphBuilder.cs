/*
 * Builds a time-plot chart from a GraphViewModel. After WithChartControl and WithViewModel, Build
 * creates the series from the view model's time-plot tables and adds them to the chart. It then
 * colours and marks those series, attaches error bars to each one, and sets up the primary axes.
 * Each stage passes the view model's settings to a dedicated builder. The list of series made in
 * the first stage is shared by the later stages through _seriesList.
 */
using System;
using System.Linq;
using DevExpress.XtraCharts;
using System.Collections.Generic;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    public class TimePlotGraphBuilder : GraphBuilderBase
    {
        #region Fields

        private ChartControl _chart;
        private GraphViewModel _viewModel;
        /// <summary>
        /// Stored by AppendMetric alongside _appendMetricName.
        /// </summary>
        private List<GraphTable> _appendMetricData;
        private string _appendMetricName;
        /// <summary>
        /// Set by BuildSeriesList. The colour and error-bar stages iterate over it, so it must be
        /// built first.
        /// </summary>
        private List<Series> _seriesList;

        #endregion

        #region Constructors

        public TimePlotGraphBuilder () : base ()
        {
            _chart = null;
            _viewModel = null;
        }

        #endregion

        #region Public Methods

        public TimePlotGraphBuilder WithChartControl (ChartControl chart)
        {
            if (chart == null) {
                throw new ArgumentNullException ("chart");
            }

            _chart = chart;
            return this;
        }

        public TimePlotGraphBuilder WithViewModel (GraphViewModel viewModel)
        {
            if (viewModel == null) {
                throw new ArgumentNullException ("viewModel");
            }

            _viewModel = viewModel;
            return this;
        }

        /// <summary>
        /// Both a non-null table list and a non-empty name are required, and a null or empty name
        /// throws ArgumentNullException.
        /// </summary>
        public TimePlotGraphBuilder AppendMetric (List<GraphTable> metricData, string metricName)
        {
            if (metricData == null) {
                throw new ArgumentNullException ("metricData");
            }

            if (string.IsNullOrEmpty (metricName)) {
                throw new ArgumentNullException ("metricName");
            }

            _appendMetricData = metricData;
            _appendMetricName = metricName;
            return this;
        }

        /// <summary>
        /// The order matters: series must exist, and be on the chart, before they can be styled,
        /// given error bars, or shown on the diagram's axes.
        /// </summary>
        public TimePlotGraphBuilder Build ()
        {
            if (_chart == null) {
                throw WasNotCalledException ("WithChartControl");
            }
            if (_viewModel == null) {
                throw WasNotCalledException ("WithViewModel");
            }

            BuildSeriesList ();
            BuildSeriesColorsAndMarkers ();
            BuildErrorBars ();
            BuildPrimaryAxes ();

            return this;
        }

        #endregion

        #region Private Methods

        private void BuildSeriesList ()
        {
            // The series are generated from the plot's graph ID and tables. The rate-of-change
            // flag and the X display units are passed through.
            _seriesList = new TimePlotSeriesListBuilder ().CreateSeriesList ()
                                                          .UsingDataFrom (_viewModel.TimePlot.GraphID, _viewModel.TimePlot.GraphTables)
                                                          .UsingRateOfChange (_viewModel.IsRateOfChangeGraph)
                                                          .SetScaleUnits (_viewModel.XDisplayUnits)
                                                          .Build ()
                                                          .GraphSeriesList;
            _chart.Series.AddRange (_seriesList.ToArray ());
        }

        private void BuildSeriesColorsAndMarkers ()
        {
            var graphTables = _viewModel.TimePlot.GraphTables;
            // The replicate palette is looked up for the same graph tables that produced the
            // series.
            var paletteReplicatePairs = _viewModel.SupportData.RetrieveReplicatePalette (graphTables);

            // Two palettes are passed, first the replicate palette and then GraphView's default
            // one. How they combine is decided by the customization builder. Wells are grouped by
            // the vessel's GroupBy setting.
            new TimePlotSeriesListCustomizationBuilder ().WithSeriesList (_seriesList)
                                                         .GroupWellsBy (_viewModel.SupportData.Vessel.GroupBy)
                                                         .UsingPalette (paletteReplicatePairs)
                                                         .UsingPalette (GraphView.DefaultPalette)
                                                         .Build ();
        }

        private void BuildErrorBars ()
        {
            // One error-bar builder holds the shared settings and is reused for every series.
            // Series colour is used for the bars only when the view model is not single-scan.
            var errorBarBuilder = new TimePlotErrorBarBuilder ()
                                  .ShowErrorValue (_viewModel.ErrorValue, _viewModel.ErrorType)
                                  .UsingSeriesColor (!_viewModel.IsSingleScan)
                                  .UsingDirection (_viewModel.ErrorDirection);


            foreach (Series series in _seriesList) {
                errorBarBuilder.WithSeries (series).Build ();
            }
        }

        private void BuildPrimaryAxes ()
        {
            // The primary axes are taken from the chart's diagram viewed as an XYDiagram.
            XYDiagram diagram = _chart.Diagram as XYDiagram;

            // The hours scale is chosen only when the X display units are Hours. The X title uses
            // the metric's text.
            new TimePlotPrimaryAxesBuilder ().WithAxes (diagram.AxisX, diagram.AxisY)
                                             .ShowMetricName (_viewModel.TimePlot.Metric.Text)
                                             .ShowHoursScale (_viewModel.XDisplayUnits == XScaleUnits.Hours)
                                             .Build ();
        }

        #endregion
    }
}
