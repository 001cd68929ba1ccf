using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using DevExpress.XtraCharts;

using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    /// <summary>
    /// Build time plot graphs on top of one another
    /// </summary>
    public class TimePlotGraphOnGraphBuilder : GraphBuilderBase
    {
        #region Fields

        /// <summary>
        /// Chart Control of the current time plot
        /// </summary>
        private ChartControl _chart;

        /// <summary>
        /// View model of the current time plot
        /// </summary>
        private GraphViewModel _viewModel;

        /// <summary>
        /// Time Plot to be added to the current chart
        /// </summary>
        private TimePlotGraphData _secondaryGraph;

        /// <summary>
        /// Illustrates the log file as keys and color to be assigned as values for replicate palette
        /// Should match the corresponding log file name from each table 
        /// The size of this dictionary will indicate the count of different colors to be used
        /// </summary>
        private Dictionary<string, Color> _replicatePalette;

        /// <summary>
        /// List of colors used in the primary time plot
        /// </summary>
        private List<Color> _primaryPalette;

        /// <summary>
        /// List of marker kind to be assigned to the primary time plot
        /// </summary>
        private List<MarkerKind> _customMarkerKind;

        /// <summary>
        /// List of marker kind to be assigned to the secondary time plot
        /// </summary>
        private List<MarkerKind> _customSecondaryMarkerKind;

        /// <summary>
        /// List of marker size to be assigned to the primary time plot
        /// </summary>
        private List<int> _customMarkerSize;

        /// <summary>
        /// List of marker size to be assigned to the secondary time plot
        /// </summary>
        private List<int> _customSecondaryMarkerSize;

        /// <summary>
        /// List of colors used in the secondary time plot
        /// </summary>
        private List<Color> _secondaryPalette;

        /// <summary>
        /// Y Axis Title used in the secondary plot
        /// </summary>
        private string _secondaryYAxisTitle;

        /// <summary>
        /// List of marker kind from the primary time plot
        /// </summary>
        private List<MarkerKind> _primaryMarkerKindList;

        /// <summary>
        /// List of marker size from the primary time plot
        /// </summary>
        private List<int> _primaryMarkerSizeList;

        /// <summary>
        /// List of series from the secondary time plot
        /// </summary>
        private List<Series> _secondarySeriesList;

        /// <summary>
        /// New created secondary axis to be displayed on the right axis of the chart
        /// </summary>
        private SecondaryAxisY _secondaryAxisY;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="TimePlotGraphOnGraphBuilder"/> class.
        /// </summary>
        public TimePlotGraphOnGraphBuilder()
        {
        }
        #endregion

        #region Functions

        /// <summary>
        /// Sets up the chart control to be used to build the graph.
        /// </summary>
        /// <param name="chart">The chart control.</param>
        public TimePlotGraphOnGraphBuilder WithChartControl(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException(nameof(chart));
            }

            _chart = chart;

            return this;
        }

        /// <summary>
        /// Sets up the view model to be used to build the graph.
        /// </summary>
        /// <param name="viewModel">The view model object.</param>
        public TimePlotGraphOnGraphBuilder WithViewModel(GraphViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }

            _viewModel = viewModel;

            return this;
        }

        /// <summary>
        /// Sets up the graph to be displayed on top of the chart.
        /// </summary>
        /// <param name="secondaryGraph">The graph object.</param>
        public TimePlotGraphOnGraphBuilder WithSecondaryGraph(TimePlotGraphData secondaryGraph)
        {
            if (secondaryGraph == null)
            {
                throw new ArgumentNullException(nameof(secondaryGraph));
            }

            _secondaryGraph = secondaryGraph;

            return this;
        }

        /// <summary>
        /// Sets up the secondary graph replicate palette.
        /// </summary>
        /// <param name="replicatePalette">The replicate palette dictionary.</param>
        public TimePlotGraphOnGraphBuilder WithSecondaryReplicatePalette(Dictionary<string, Color> replicatePalette)
        {
            if (replicatePalette == null)
            {
                throw new ArgumentNullException(nameof(replicatePalette));
            }

            _replicatePalette = replicatePalette;

            return this;
        }

        /// <summary>
        /// Sets up the primary graph custom palette.
        /// </summary>
        /// <param name="primaryPalette">The palette list.</param>
        public TimePlotGraphOnGraphBuilder WithPrimaryCustomPalette(List<Color> primaryPalette)
        {
            if (primaryPalette == null)
            {
                throw new ArgumentNullException(nameof(primaryPalette));
            }

            _primaryPalette = primaryPalette;

            return this;
        }

        /// <summary>
        /// Sets up the primary graph custom marker kind.
        /// </summary>
        /// <param name="customMarkerKind">The marker kind list.</param>
        public TimePlotGraphOnGraphBuilder WithCustomMarkerKind(List<MarkerKind> customMarkerKind)
        {
            if (customMarkerKind == null)
            {
                throw new ArgumentNullException(nameof(customMarkerKind));
            }

            _customMarkerKind = customMarkerKind;

            return this;
        }

        /// <summary>
        /// Sets up the secondary graph custom marker kind.
        /// </summary>
        /// <param name="customMarkerKind">The marker kind list.</param>
        public TimePlotGraphOnGraphBuilder WithCustomSecondaryMarkerKind(List<MarkerKind> customMarkerKind)
        {
            if (customMarkerKind == null)
            {
                throw new ArgumentNullException(nameof(customMarkerKind));
            }

            _customSecondaryMarkerKind = customMarkerKind;

            return this;
        }

        /// <summary>
        /// Sets up the primary graph custom marker size.
        /// </summary>
        /// <param name="customMarkerSize">The marker size list.</param>
        public TimePlotGraphOnGraphBuilder WithCustomMarkerSize(List<int> customMarkerSize)
        {
            if (customMarkerSize == null)
            {
                throw new ArgumentNullException(nameof(customMarkerSize));
            }

            _customMarkerSize = customMarkerSize;

            return this;
        }

        /// <summary>
        /// Sets up the secondary graph custom marker size.
        /// </summary>
        /// <param name="customMarkerSize">The marker size list.</param>
        public TimePlotGraphOnGraphBuilder WithCustomSecondaryMarkerSize(List<int> customMarkerSize)
        {
            if (customMarkerSize == null)
            {
                throw new ArgumentNullException(nameof(customMarkerSize));
            }

            _customSecondaryMarkerSize = customMarkerSize;

            return this;
        }

        /// <summary>
        /// Sets up the secondary graph custom palette.
        /// </summary>
        /// <param name="secondaryPalette">The palette list.</param>
        public TimePlotGraphOnGraphBuilder WithSecondaryCustomPalette(List<Color> secondaryPalette)
        {
            if (secondaryPalette == null)
            {
                throw new ArgumentNullException(nameof(secondaryPalette));
            }

            _secondaryPalette = secondaryPalette;

            return this;
        }

        /// <summary>
        /// Sets up the secondary graph custom Y axis title.
        /// </summary>
        /// <param name="secondaryYAxisTitle">The Y axis title.</param>
        public TimePlotGraphOnGraphBuilder WithSecondaryYAxisTitle(string secondaryYAxisTitle)
        {
            if (secondaryYAxisTitle == null)
            {
                throw new ArgumentNullException(nameof(secondaryYAxisTitle));
            }

            _secondaryYAxisTitle = secondaryYAxisTitle;

            return this;
        }

        /// <summary>
        /// Builds the new graph with all information given.
        /// </summary>
        public TimePlotGraphOnGraphBuilder Build()
        {
            if (_chart == null)
            {
                throw WasNotCalledException(nameof(WithChartControl));
            }

            if (_viewModel == null)
            {
                throw WasNotCalledException(nameof(WithViewModel));
            }

            if (_secondaryGraph == null)
            {
                throw WasNotCalledException(nameof(WithSecondaryGraph));
            }

            // Checked before the secondary graph is added to CombinedGraphs, so the comparison
            // sees only graphs already on the chart and a matching metric text reuses their axis
            // and legend.
            bool isDuplicate = _viewModel.CombinedGraphs.Any(g => g.Metric.Text == _secondaryGraph.Metric.Text);

            // Generate data
            BuildPrimaryMarkerOptions();
            // Must run after BuildPrimaryMarkerOptions, which reads only the series already on the
            // chart; adding the secondary series first would mix them into the primary marker
            // lists.
            BuildSecondarySeriesList();
            // Runs after the secondary series are added, so the customization sees primary and
            // secondary series together in chart order.
            BuildSeriesColorsAndMarkers();
            // Marker lists are indexed by chart series position, primary entries first and
            // secondary entries after, so their combined length must be at least the series count
            // or the indexer throws.
            BuildSeriesMarkers();
            BuildErrorBars();
            BuildPrimaryLegend();
            // A metric text not yet shown gets its own right-hand axis and legend; a repeated one
            // shares the axis and legend of the earlier graph with the same metric.
            if (!isDuplicate)
            {
                BuildSecondaryAxes();
                // Depends on BuildSecondaryAxes having set _secondaryAxisY, whose title becomes
                // the legend title.
                BuildSecondaryLegend();
            }
            else
            {
                AssignDuplicateSeries();
            }


            // Registered only after every build step succeeds, so an exception above leaves
            // CombinedGraphs and Vessels unchanged.
            _viewModel.IsGraphOnGraph = true;
            _viewModel.CombinedGraphs.Add(_secondaryGraph);
            _viewModel.SupportData.Vessels.Add(_secondaryGraph.SupportData.Vessel);

            return this;
        }

        /// <summary>
        /// Building the primary marker options
        /// </summary>
        private void BuildPrimaryMarkerOptions()
        {
            // Only series whose view is a LineSeriesView contribute, so these lists can be shorter
            // than the chart's series collection.
            var primaryMarkerKindList = _chart.Series
                .OfType<Series>()
                .Select(series => series.View)
                .OfType<LineSeriesView>()
                .ToList();

            _primaryMarkerKindList = primaryMarkerKindList.Select(view => view.LineMarkerOptions.Kind).ToList();
            _primaryMarkerSizeList = primaryMarkerKindList.Select(view => view.LineMarkerOptions.Size).ToList();
        }

        /// <summary>
        /// Sets series list from the graph as secondary series list.
        /// </summary>
        private void BuildSecondarySeriesList()
        {
            _secondarySeriesList = new TimePlotSeriesListBuilder()
                .CreateSeriesList()
                .UsingDataFrom(_secondaryGraph.GraphID, _secondaryGraph.GraphTables)
                .UsingRateOfChange(_secondaryGraph.IsRateOfChange)
                .SetScaleUnits(_viewModel.XDisplayUnits)
                .Build()
                .GraphSeriesList;

            // Appended after the primary series, which keeps the primary-then-secondary order the
            // palette and marker steps index by.
            _chart.Series.AddRange(_secondarySeriesList.ToArray());
        }

        /// <summary>
        /// Sets series colors and markers after combine the secondary series list with primary series list.
        /// </summary>
        private void BuildSeriesColorsAndMarkers()
        {
            var allSeries = _chart.Series.OfType<Series>().ToList();

            // Set colors
            var totalPalette = new List<Color>(_primaryPalette);
            // Primary colours come first so colour positions line up with series positions in the
            // chart.
            totalPalette.AddRange(_secondaryPalette);

            var graphTables = _viewModel.TimePlot.GraphTables;
            var replicatePalette = _viewModel.SupportData.RetrieveReplicatePalette(graphTables);
            // A non-empty replicate palette given to the builder wins; a null or empty one falls
            // back to the palette stored for the primary tables.
            var appliedReplicatePalette = (_replicatePalette?.Count ?? 0) > 0
                ? _replicatePalette
                : replicatePalette;

            new TimePlotSeriesListCustomizationBuilder()
                .WithSeriesList(allSeries)
                .GroupWellsBy(_secondaryGraph.SupportData.Vessel.GroupBy)
                .UsingPalette(appliedReplicatePalette)
                .UsingPalette(GraphView.DefaultPalette)
                .UsingPalette(totalPalette)
                .Build();

            // Replaces the primary palette with the colours now on every series, primary and
            // secondary, so a later overlay starts from the merged colours.
            UpdatePrimaryPalette(allSeries);
        }

        /// <summary>
        /// Sets series markers after combine the secondary series list with primary series list.
        /// </summary>
        private void BuildSeriesMarkers()
        {
            var totalSeriesList = _chart.Series.OfType<Series>().ToList();

            var totalMarkerKindList = _primaryMarkerKindList.ToList();
            totalMarkerKindList.AddRange(_customSecondaryMarkerKind);
            var totalMarkerSizeList = _primaryMarkerSizeList.ToList();
            totalMarkerSizeList.AddRange(_customSecondaryMarkerSize);

            foreach (var series in totalSeriesList)
            {
                // IndexOf gives the position in chart order; with the same Series object in the
                // list twice both would get the first position.
                var index = totalSeriesList.IndexOf(series);
                // A series whose view is not a LineSeriesView makes this null and the next line
                // throws.
                var lineSeriesView = (series.View as LineSeriesView);

                lineSeriesView.LineMarkerOptions.Kind = totalMarkerKindList[index];
                lineSeriesView.LineMarkerOptions.Size = totalMarkerSizeList[index];
            }
        }

        /// <summary>
        /// Sets error bars for secondary series list.
        /// </summary>
        private void BuildErrorBars()
        {
            var errorBarBuilder = new TimePlotErrorBarBuilder()
                .ShowErrorValue(_viewModel.ErrorValue, _viewModel.ErrorType)
                .UsingSeriesColor(!_viewModel.IsSingleScan)
                .UsingDirection(_viewModel.ErrorDirection);

            // Error bars are applied only to the new series; the primary series keep whatever they
            // already had.
            foreach (var series in _secondarySeriesList)
            {
                errorBarBuilder.WithSeries(series).Build();
            }
        }

        /// <summary>
        /// Build the secondary axes for secondary chart.
        /// </summary>
        private void BuildSecondaryAxes()
        {
            var diagram = _chart.Diagram as XYDiagram;

            _secondaryAxisY = new SecondaryAxisYBuilder()
                .WithDiagram(diagram)
                .CreateAxisNamed(_secondaryYAxisTitle)
                .ApplyToSeries(_secondarySeriesList)
                .Build()
                .AxisY;
        }

        /// <summary>
        /// Sets the primary legend display on the right of the chart.
        /// </summary>
        private void BuildPrimaryLegend()
        {
            var legendPrimary = _chart.Legend;
            var diagram = _chart.Diagram as XYDiagram;
            // Create the legend
            if (diagram != null && legendPrimary != null)
            {
                legendPrimary.Title.Font = new Font("Arial", 10f, FontStyle.Bold);
                // The primary legend title copies the primary Y axis title, so each legend is
                // labelled by the axis its series are plotted on.
                legendPrimary.Title.Tag = (diagram.AxisY.Title.Tag as string);
                legendPrimary.Title.Text = diagram.AxisY.Title.Text;
                legendPrimary.Title.TextColor = Color.Black;
                legendPrimary.Title.Visible = true;
            }
        }

        /// <summary>
        /// Builds the secondary legend for the secondary chart and adds it to the chart.
        /// </summary>
        private void BuildSecondaryLegend()
        {
            var legendSecondary = new Legend();
            //Set legend setting same as primary legend.
            legendSecondary.UseCheckBoxes = _chart.Legend.UseCheckBoxes;
            legendSecondary.BackColor = _chart.Legend.BackColor;
            legendSecondary.Font = _chart.Legend.Font;
            legendSecondary.TextColor = _chart.Legend.TextColor;
            legendSecondary.Title.Font = new Font("Arial", 10f, FontStyle.Bold);
            // Reads _secondaryAxisY, so this must run after BuildSecondaryAxes.
            legendSecondary.Title.Tag = (_secondaryAxisY.Title.Tag as string);
            legendSecondary.Title.Text = _secondaryAxisY.Title.Text;
            legendSecondary.Title.TextColor = Color.Black;
            legendSecondary.Title.Visible = true;
            legendSecondary.Visibility = DevExpress.Utils.DefaultBoolean.True;
            _chart.Legends.Add(legendSecondary);
            foreach (var series in _secondarySeriesList)
            {
                series.Legend = legendSecondary;
            }
        }

        /// <summary>
        /// Adds primary series colors to primary palette list.
        /// </summary>
        /// <param name="allSeries">The list of series to get color description.</param>
        private void UpdatePrimaryPalette(List<Series> allSeries)
        {
            _primaryPalette.Clear();
            foreach (var series in allSeries)
            {
                _primaryPalette.Add(series.View.Color);
            }
        }

        /// <summary>
        /// Assign duplicate secondary series list to duplicate items in primary metrics using chart.
        /// </summary>
        private void AssignDuplicateSeries()
        {
            // Keeps the first graph per metric text in order of addition, which matches the order
            // in which secondary axes and legends were created.
            var combineList = _viewModel.CombinedGraphs
                .GroupBy(g => g.Metric.Text)
                .Select(x => x.First()).ToList();
            var matchingData = combineList
                .First(g => g.Metric.Text == _secondaryGraph.Metric.Text);
            // Position 0 is the primary graph, matching the primary Y axis and primary legend at
            // index 0 of the lists below.
            var duplicateIndex = combineList.IndexOf(matchingData);
            var yAxesList = (_chart.Diagram as XYDiagram).GetAllAxesY();
            var legendList = new List<Legend>(_chart.Legends);
            //Need to add Legend for primary one seperately because _chart has no property for Secondary.
            legendList.Insert(0, _chart.Legend);

            foreach (var lineview in _secondarySeriesList.Select(f => f.View).OfType<LineSeriesView>().ToList())
            {
                // Assumes GetAllAxesY lists the primary axis first and then the secondary axes in
                // creation order.
                lineview.AxisY = yAxesList[duplicateIndex] as AxisYBase;
            }
            foreach (var series in _secondarySeriesList)
            {
                series.Legend = legendList[duplicateIndex];
            }
        }
        #endregion
    }
}
