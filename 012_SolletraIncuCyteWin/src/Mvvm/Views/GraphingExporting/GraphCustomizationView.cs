/*
 * Runs a graph customization window: a preview chart, a tree of its customizable elements and a
 * frame of option pages. The view model reaches it through IGraphCustomizationService.
 * LoadChartLayoutAndData restores the chart from GraphCustomizationData, attaches series data,
 * reapplies error bars, ranges and palette, then builds the tree and one option page per
 * ElementOptionsBase node tag. A node's Tag holds either the options object itself or a chart
 * object (series, title, constant line) whose parent node holds the options. Hover, clicks in the
 * tree and clicks in the chart all end in the shared selectedNode/highlightedNode state.
 * GetCustomizationChanges serializes the edited chart back, and closing asks for confirmation
 * while any options report IsDirty.
 */
using DevExpress.Utils.MVVM;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Charts.Native;
using DevExpress.LookAndFeel;
using DevExpress.Mvvm;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using Solletra.Mvvm.Services;
using Solletra.Win;
using Solletra.IncuCyte.Win.Models.GraphingExporting;
using Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization;
using Solletra.IncuCyte.Win.GraphingExporting;
using Solletra.IncuCyte.Win.Models.Graphs.KineticEc50;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
	[ViewType("GraphingExporting.GraphCustomization")]
	public partial class GraphCustomizationView : GraphCustomizationViewBase, IGraphCustomizationService, IWindowView 
	{
		/// <summary>
		/// Filled by CellTraceGraphHelper.CreateCellTraceSeries for the cell-trace branch of
		/// LoadChartLayoutAndData, and emptied again by ClearSeriesData whenever the form is
		/// allowed to close.
		/// </summary>
		private readonly List<Series> _series;
		private readonly List<SeriesPoint> _points;
		/// <summary>
		/// selectedNode is the element whose options page is shown; only UpdateSelectedNode changes
		/// it. highlightedNode follows the focused row under the mouse and is the node the add and
		/// remove buttons act on.
		/// </summary>
		private TreeListNode selectedNode;
		private TreeListNode highlightedNode;
		/// <summary>
		/// Built only for XY diagrams: primary Y first, then each secondary Y axis, but not the X
		/// axis. CreateAxesLegendBinding pairs it by index with _legendElementOptionsList.
		/// </summary>
		private List<AxisElementOptions> _axisElementOptionsList;
		private List<LegendElementOptions> _legendElementOptionsList;
		private List<AxisLegendBinding> _axisLegendBindings;
		/// <summary>
		/// The last axis and legend options shown, so the next one of the same kind can take over
		/// their accordion state.
		/// </summary>
		private AxisElementOptions _prevAxisElementOptions;
		private LegendElementOptions _prevLegendElementOptions;

		public ChartControl Chart => _chartControl;

		/// <summary>
		/// Its Supports* flags decide which parts of the element tree, palette options and error
		/// bars get built.
		/// </summary>
		public GraphViewModelBase ParentGraph => ViewModel.ParentGraph;

		/// <summary>
		/// Starts as the default palette name, is replaced by a non-empty PaletteName on load, and
		/// is sent back in GetCustomizationChanges.
		/// </summary>
		public string CurrentPalette { get; set; } = GraphView.DefaultPalette.Name;

		/// <summary>
		/// Styles and event handlers are set up first. The view is then registered in the MVVM
		/// context, which is how the view model reaches the IGraphCustomizationService members
		/// below.
		/// </summary>
		public GraphCustomizationView()
		{
			_series = new List<Series>();
			_points = new List<SeriesPoint>();

			InitializeStyles();
			InitializeEventing();

			ViewModel = _mvvmContext.GetViewModel<GraphCustomizationViewModel>();
			_mvvmContext.RegisterService(this);

			var viewModelContext = _mvvmContext.OfType<GraphCustomizationViewModel>();
			InitializeBindings(viewModelContext);
			BindCommands(viewModelContext);
		}

		/// <summary>
		/// All three button editors share one click handler that selects the focused row. Add and
		/// remove also get ButtonPressed handlers. The chart's hot-track and select events map
		/// clicks in the preview back to tree nodes.
		/// </summary>
		private void InitializeEventing()
		{
			Load += OnControlLoaded;

			_elementTreeList.CustomNodeCellEdit += OnElementTreeCustomNodeCellEdit;
			_elementTreeList.CustomDrawNodeCell += OnElementTreeCustomDrawNodeCell;
			_elementTreeList.BeforeCollapse += OnElementTreeBeforeCollapse;
			_elementTreeList.FocusedNodeChanged += OnElementTreeFocusedNodeChanged;
			_elementTreeList.MouseMove += OnElementTreeMouseMove;
			_elementTreeList.MouseLeave += OnElementTreeMouseLeave;
			_elementTreeList.SelectionChanged += OnElementTreeSelectionChanged;
			_elementTreeList.SizeChanged += OnElementTreeSizeChanged;

			_defaultButtonEdit.Click += OnElementTreeButtonEditClick;
			_addButtonEdit.Click += OnElementTreeButtonEditClick;
			_removeButtonEdit.Click += OnElementTreeButtonEditClick;
			_addButtonEdit.ButtonPressed += OnElementTreeAddButtonPressed;
			_removeButtonEdit.ButtonPressed += OnElementTreeRemoveButtonPressed;

			_chartControl.ObjectHotTracked += OnChartObjectHotTracked;
			_chartControl.ObjectSelected += OnChartObjectSelected;
		}

		private void InitializeStyles()
		{
			_layoutControl.ApplyStandardLookAndFeel();
			_rootLayoutControlGroup.AppearanceItemCaption.FontSizeDelta = 2;

			// Adds the tree's only column. Each node is appended with a one-item value array,
			// which fills it. OnElementTreeSizeChanged keeps its width matched to the tree.
			_elementTreeList.Columns.Add().VisibleIndex = 0;

			_elementTreeList.Appearance.Row.Assign(SolletraWinConstants.TreeList.Node.Appearance);
			_elementTreeList.Appearance.FocusedRow.Assign(SolletraWinConstants.TreeList.SelectedNode.Appearance);
			_elementTreeList.Appearance.HideSelectionRow.Assign(SolletraWinConstants.TreeList.SelectedNode.Appearance);
			_elementTreeList.Appearance.SelectedRow.Assign(SolletraWinConstants.TreeList.SelectedNode.Appearance);

			_elementTreeList.OptionsView.AutoWidth = false;
			// Turns on the expand buttons that the designer switched off.
			_elementTreeList.OptionsView.ShowButtons = true;

			_defaultButtonEdit.Appearance.Assign(SolletraWinConstants.TreeList.SelectedNode.Appearance);
			_addButtonEdit.Appearance.Assign(SolletraWinConstants.TreeList.SelectedNode.Appearance);
			_removeButtonEdit.Appearance.Assign(SolletraWinConstants.TreeList.SelectedNode.Appearance);

			_addButtonEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			_removeButtonEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;

			_okSimpleButton.ApplyStandardLookAndFeel(_okLayoutControlItem, true);
		}
		
		private void InitializeBindings(MVVMContextFluentAPI<GraphCustomizationViewModel> fluentApi)
		{
		}

		private void BindCommands(MVVMContextFluentAPI<GraphCustomizationViewModel> fluentApi)
		{
			// The OK button runs the view model's Save command.
			fluentApi.BindCommand(_okSimpleButton, vm => vm.Save());
		}

		/// <summary>
		/// Opens the wait form, which OnFormClosing closes once ViewModel.Result is set. For a
		/// non-cell-trace graph, one legend title is collected per chart series in series order,
		/// and a series without its own legend contributes the chart's default legend title.
		/// Cell-trace graphs send an empty list.
		/// </summary>
		GraphCustomizationData IGraphCustomizationService.GetCustomizationChanges()
		{
			ShowWaitDisplay("Preparing changes...");

			var isCellTraceData = (ParentGraph as CellTraceGraphViewModel)?.IsSummaryTrace;
			// isCellTraceData is null for any other graph. The minimal-series serializer runs only
			// when the parent is a CellTraceGraphViewModel whose IsSummaryTrace is false. Every
			// other case, including non-cell-trace graphs, uses the full SerializeChartLayout.
			var serializedLayout = isCellTraceData.HasValue && !isCellTraceData.Value ? _chartControl.SerializeChartLayoutMinimalSeriesData() : _chartControl.SerializeChartLayout();
			var legendList = new List<string>();
			if (!isCellTraceData.HasValue)
			{
				foreach (var series in _chartControl.Series)
				{
					var legend = (series as Series).Legend;
					if (legend == null)
					{
						legendList.Add(_chartControl.Legend.Title.Text);
					}
					else
					{
						legendList.Add(legend.Title.Text);
					}
				}
			}
			return new GraphCustomizationData(serializedLayout, legendList, null, CurrentPalette, _chartControl.GetChartRanges());
		}

		/// <summary>
		/// True when at least one series is visible, and false for a chart with no series.
		/// </summary>
		bool IGraphCustomizationService.IsAnyGraphVisible()
		{
			return _chartControl.Series.Any(s => s.Visible);
		}

		/// <summary>
		/// The layout is deserialized first, because every later step (series data, error bars,
		/// ranges, palette) works on the series and diagram it creates. BeginInit/EndInit bracket
		/// all chart changes. The element tree is built only after EndInit, from the finished
		/// chart.
		/// </summary>
		void IGraphCustomizationService.LoadChartLayoutAndData(GraphCustomizationData customizationData)
		{
			if (_chartControl == null)
			{
				return;
			}

			_chartControl.BeginInit();
			_chartControl.DeserializeChartLayout(customizationData.ChartLayout, customizationData.LegendTitles);

			var isCellTrace = ParentGraph is CellTraceGraphViewModel;
			// True only when the parent is a CellTraceGraphViewModel with IsSummaryTrace false. A
			// parent of another type yields null, which ?? turns into false.
			var isSummary = !(ParentGraph as CellTraceGraphViewModel)?.IsSummaryTrace ?? false;
			var isDoseResponse = (ParentGraph as DoseResponseGraphViewModel)?.IsDoseResponse() ?? false;
			var isKineticEc50 = (ParentGraph as DoseResponseGraphViewModel)?.IsKineticEc50() ?? false;
			if (isCellTrace && isSummary)
			{
				// Builds fresh series from the cell traces into _points and _series, and then
				// replaces the chart's existing series with them.
				CellTraceGraphHelper.CreateCellTraceSeries(customizationData.CellTraces, _points, _series);
				_chartControl.AddRangeAndRemoveExistingItems(_series.ToArray());
			}
			else if (customizationData.SeriesData != null)
			{
				// SeriesData is matched to chart series by position. The deserialized layout must
				// therefore contain at least as many series as there are data entries, or
				// Series[index] fails.
				for (int index = 0; index < customizationData.SeriesData.Length; index++)
				{
					_chartControl.Series[index].DataSource = customizationData.SeriesData[index];
				}
			}

			if (ParentGraph.SupportsErrorBars)
			{
				ApplyErrorBarsSettings();
			}

			if (isDoseResponse)
			{
				ApplyDoseResponseErrorBarsSettings();
			}

			if (isKineticEc50)
			{
				// For kinetic EC50 graphs, sets up ambiguous-point drawing on the chart and then
				// shows or hides those points according to what the chart's current state reports.
				new KineticEc50DrawAmbiguousPoints().Initialize(_chartControl);

				var kineticEc50Graph = new KineticEc50Graph();
				if (kineticEc50Graph.IsShowAmbiguousPoints(_chartControl))
				{
					kineticEc50Graph.ShowAmbiguousDataPoints(_chartControl);
				}
				else
				{
					kineticEc50Graph.HideAmbiguousDataPoints(_chartControl);
				}
			}

			// A null Ranges keeps whatever ranges the deserialized layout already holds.
			if (customizationData.Ranges != null)
			{
				_chartControl.SetChartRanges(customizationData.Ranges);
			}

			// With the crosshair off and single-element, point-level selection, a click in the
			// preview picks one object. OnChartObjectSelected then maps it to a tree node.
			_chartControl.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
			_chartControl.SelectionMode = ElementSelectionMode.Single;
			_chartControl.SeriesSelectionMode = SeriesSelectionMode.Point;

			if (!string.IsNullOrEmpty(customizationData.PaletteName))
			{
				CurrentPalette = customizationData.PaletteName;
				// The palette name is applied to the chart only when palette customization is on
				// and custom palettes are off. In every other case the name is only recorded for
				// saving.
				if (ParentGraph.SupportsPaletteCustomization && !ParentGraph.SupportsCustomPalettes)
				{
					_chartControl.PaletteName = CurrentPalette;
				}
			}

			_chartControl.EndInit();
			InitializeChartElements(customizationData);
		}

		/// <summary>
		/// One builder is reused for every series. Each series gets the parent graph's error value,
		/// type and direction. The series color is used unless the graph is a single scan.
		/// </summary>
		private void ApplyErrorBarsSettings()
		{
			var errorBarBuilder = new TimePlotErrorBarBuilder();
			foreach (Series series in _chartControl.Series)
			{
				errorBarBuilder.WithSeries(series)
					.ShowErrorValue(ParentGraph.ErrorValue, ParentGraph.ErrorType)
					.UsingSeriesColor(!ParentGraph.IsSingleScan)
					.UsingDirection(ParentGraph.ErrorDirection)
					.Build();
			}
		}

		/// <summary>
		/// Rebuilds each series' indicators as new DataSourceBasedErrorBars, copying color,
		/// direction and the positive and negative data members. The casts require every series
		/// view to be a PointSeriesView and every indicator to be a DataSourceBasedErrorBars.
		/// </summary>
		private void ApplyDoseResponseErrorBarsSettings()
		{
			foreach (var s in _chartControl.Series)
			{
				var seriesView = (s as Series).View as PointSeriesView;
				// The indicators are copied out before Clear, so the loop below still has the
				// originals to read from.
				var indicators = seriesView.Indicators.ToList();

				seriesView.Indicators.Clear();
				foreach (var indicator in indicators)
				{
					var eb = (DataSourceBasedErrorBars)indicator;
					var newEb = new DataSourceBasedErrorBars();
					seriesView.Indicators.Add(newEb);
					newEb.Color = indicator.Color;
					newEb.Direction = eb.Direction;
					newEb.NegativeErrorDataMember = eb.NegativeErrorDataMember;
					newEb.PositiveErrorDataMember = eb.PositiveErrorDataMember;
				}
			}
		}

		/// <summary>
		/// Top-level nodes are appended in this order: Graph, Series, Constant Line, Axes, Legend,
		/// Titles. Axes and Legend must exist before CreateAxesLegendBinding, which needs both
		/// options lists. For a graph-on-graph tree this needs an XY diagram and legend
		/// customization, otherwise those lists are null. The unbound-load bracket defers tree
		/// updates until the end.
		/// </summary>
		private void InitializeChartElements(GraphCustomizationData customizationData)
		{
			_elementTreeList.BeginUnboundLoad();
			_elementTreeList.Nodes.Clear();

			var chartElementNode = CreateChartElement();

			if (ParentGraph.SupportsSeriesCustomization)
			{
				CreateSeriesElements(customizationData);
			}

			var isDoseResponse = (ParentGraph as DoseResponseGraphViewModel)?.IsDoseResponse() ?? false;
			if (isDoseResponse)
			{
				CreateConstantLineElements();
			}

			CreateAxesElements();

			if (ParentGraph.SupportsLegendCustomization)
			{
				CreateLegendElement();
			}

			if (ParentGraph.SupportsSeriesGroupings)
			{
				CreateAxesLegendBinding();
			}

			CreateTitleElements();
			_elementTreeList.ExpandAll();

			// Every node whose Tag is an options object gets its own page. Nodes tagged with a
			// series, title or constant line get none and are shown through their parent's page.
			_elementTreeList.NodesIterator.DoOperation(node =>
			{
				if (node.Tag is ElementOptionsBase elementOptions)
				{
					_optionsNavigationFrame.AddPage(elementOptions);
				}
			});

			// The Graph node starts selected and focused, and its page is shown. selectedNode
			// itself stays null until UpdateSelectedNode first runs.
			chartElementNode.Selected = true;
			_elementTreeList.SetFocusedNode(chartElementNode);
			UpdateSelectedElement(chartElementNode);

			_elementTreeList.EndUnboundLoad();
		}

		/// <summary>
		/// The mapping is: no palette customization gives None; defined palettes only give
		/// DefinedOnly; custom palettes give ColorPerPoint when per-point coloring is supported and
		/// AllColors otherwise.
		/// </summary>
		private PaletteOptions GetPaletteOptions()
		{
			var paletteOption = PaletteOptions.None;
			if (ParentGraph.SupportsPaletteCustomization)
			{
				if (ParentGraph.SupportsCustomPalettes)
				{
					if (ParentGraph.SupportsSeriesColorPerPoint)
					{
						paletteOption = PaletteOptions.ColorPerPoint;
					}
					else
					{
						paletteOption = PaletteOptions.AllColors;
					}
				}
				else
				{
					paletteOption = PaletteOptions.DefinedOnly;
				}
			}

			return paletteOption;
		}

        /// <summary>
        /// Both variants append a "Graph" node tagged with ChartElementOptions. Graph-on-graph
        /// charts always get PaletteOptions.None, because palettes are handled per metric node
        /// there.
        /// </summary>
        private TreeListNode CreateChartElement()
		{
			return ParentGraph.SupportsSeriesGroupings ? CreateGraphOnGraphChartElement() : CreateSingleGraphChartElement();
		}

		private TreeListNode CreateSingleGraphChartElement()
		{
			var paletteOptions = GetPaletteOptions();

			var chartElementNode = _elementTreeList.AppendNode(new[] { "Graph" }, null);
			chartElementNode.Tag = new ChartElementOptions(this, chartElementNode, paletteOptions);

			return chartElementNode;
		}

		private TreeListNode CreateGraphOnGraphChartElement()
		{
			const PaletteOptions paletteOptions = PaletteOptions.None;

			var chartElementNode = _elementTreeList.AppendNode(new[] { "Graph" }, null);
			chartElementNode.Tag = new ChartElementOptions(this, chartElementNode, paletteOptions);

			return chartElementNode;
		}

		/// <summary>
		/// Dose-response is checked before kinetic EC50, and both before series groupings. A graph
		/// matching several conditions therefore takes the first branch only.
		/// </summary>
		private void CreateSeriesElements(GraphCustomizationData customizationData)
		{
			var isDoseResponse = (ParentGraph as DoseResponseGraphViewModel)?.IsDoseResponse() ?? false;
			var isKineticEc50 = (ParentGraph as DoseResponseGraphViewModel)?.IsKineticEc50() ?? false;

			if (isDoseResponse)
			{
				CreateDoseResponseSeriesElements();
			}
			else if (isKineticEc50)
			{
				CreateKineticEc50GraphSeriesElements();
			}
			else if (ParentGraph.SupportsSeriesGroupings)
			{
				CreateGraphOnGraphSeriesElements(customizationData);
			}
			else
			{
				CreateSingleGraphSeriesElements();
			}
		}

		/// <summary>
		/// The "Series" node carries the shared SeriesElementOptions. Each chart series becomes a
		/// child tagged with the Series object itself, so GetElementOptions finds the options on
		/// the parent.
		/// </summary>
		private void CreateKineticEc50GraphSeriesElements()
		{
			var seriesParentNode = _elementTreeList.AppendNode(new[] { "Series" }, null, new SeriesElementOptions(this, SeriesElementChartTypeEnum.KineticEc50));
			seriesParentNode.HasChildren = true;

			for (var i = 0; i < _chartControl.Series.Count; i++)
			{
				var series = _chartControl.Series[i];
				var seriesNode = _elementTreeList.AppendNode(new[] { series.Name }, seriesParentNode);
				seriesNode.Tag = series;
			}
		}

		/// <summary>
		/// Series are grouped by the DataSourceID in their DataTable's extended properties. Each
		/// group gets one numbered child under each of the three parent nodes. With two data
		/// sources, every parent gets children "1. …" and "2. …", in first-seen order.
		/// </summary>
		private void CreateDoseResponseSeriesElements()
		{
			var concentrationSeriesNode = _elementTreeList.AppendNode(new object[] { "Concentration Mean Series" }, null, new SeriesElementOptions(this, SeriesElementChartTypeEnum.DoseResponseConcentrationSeries));
			var wellSeriesNode = _elementTreeList.AppendNode(new object[] { "Well Mean Series" }, null, new SeriesElementOptions(this, SeriesElementChartTypeEnum.DoseResponseWellSeries));
			var fitCurveSeriesNode = _elementTreeList.AppendNode(new object[] { "Fit Curve Series" }, null, new SeriesElementOptions(this, SeriesElementChartTypeEnum.DoseResponseFitCurveSeries));
			var distinctDataSourceIds = _chartControl.Series.OfType<Series>().Select(series => GetSeriesDataSourceID(series)).Distinct().ToList();
			for (int i = 0; i < distinctDataSourceIds.Count; i++)
			{
				var dataSourceId = distinctDataSourceIds[i];
				CreateDoseResponseConcentrationMeanSeriesElements(concentrationSeriesNode, i + 1, dataSourceId);
				CreateDoseResponseWellMeanSeriesElements(wellSeriesNode, i + 1, dataSourceId);
				CreateDoseResponseFitCurveSeriesElements(fitCurveSeriesNode, i + 1, dataSourceId);
			}
		}

		private void CreateDoseResponseConcentrationMeanSeriesElements(TreeListNode parentNode, int index, Guid dataSourceID)
		{
			// Single throws unless exactly one series of this data source has the
			// concentration-mean table type. The same holds for the well-mean and fit-curve
			// lookups below.
			var series = _chartControl.Series.OfType<Series>().Where(p => GetSeriesDataSourceID(p) == dataSourceID && IsConcentrationMeanSeries(p)).Single();
			var concentrationSeriesNode = _elementTreeList.AppendNode(new object[] { $"{index}. {series.Name}" }, parentNode);
			concentrationSeriesNode.Tag = series;
		}

		private void CreateDoseResponseWellMeanSeriesElements(TreeListNode parentNode, int index, Guid dataSourceID)
		{
			var series = _chartControl.Series.OfType<Series>().Where(p => GetSeriesDataSourceID(p) == dataSourceID && IsWellMeanSeries(p)).Single();
			var wellSeriesNode = _elementTreeList.AppendNode(new object[] { $"{index}. {series.Name}" }, parentNode);
			wellSeriesNode.Tag = series;
		}

		private void CreateDoseResponseFitCurveSeriesElements(TreeListNode parentNode, int index, Guid dataSourceID)
		{
			var series = _chartControl.Series.OfType<Series>().Where(p => GetSeriesDataSourceID(p) == dataSourceID && IsFitCurve(p)).Single();
			var fitCurveSeriesNode = _elementTreeList.AppendNode(new object[] { $"{index}. {series.Name}" }, parentNode);
			fitCurveSeriesNode.Tag = series;
		}

		private Guid GetSeriesDataSourceID(Series series)
		{
			return GetSeriesPropertyValue<Guid>(series, "DataSourceID");
		}

		/// <summary>
		/// Reads a value stored in the series' DataTable.ExtendedProperties. It throws
		/// ArgumentNullException when the series or its data source is null. The data source must
		/// be a DataTable, and the property must hold a T.
		/// </summary>
		private T GetSeriesPropertyValue<T>(Series series, string propertyName)
		{
			if (series?.DataSource == null)
			{
				throw new ArgumentNullException(nameof(series));
			}

			var dt = series.DataSource as DataTable;
			return (T)dt.ExtendedProperties[propertyName];
		}

		private bool IsConcentrationMeanSeries(Series series)
		{
			return IsSeriesType(series, DoseResponseDataSource.TableType.ConcentrationMean);
		}

		private bool IsWellMeanSeries(Series series)
		{
			return IsSeriesType(series, DoseResponseDataSource.TableType.WellMean);
		}

		private bool IsFitCurve(Series series)
		{
			return IsSeriesType(series, DoseResponseDataSource.TableType.FitCurve);
		}

		/// <summary>
		/// Compares the DataTable's "TableType" extended property with the requested dose-response
		/// table type. The null rules are the same as in GetSeriesPropertyValue.
		/// </summary>
		private bool IsSeriesType(Series series, DoseResponseDataSource.TableType seriesType)
		{
			if (series?.DataSource == null)
			{
				throw new ArgumentNullException(nameof(series));
			}

			var dataTable = series.DataSource as DataTable;
			return (DoseResponseDataSource.TableType)dataTable.ExtendedProperties["TableType"] == seriesType;
		}

		/// <summary>
		/// One "Series" node, using the chart type from GetChartType, with one child per chart
		/// series, each tagged with the series itself.
		/// </summary>
		private void CreateSingleGraphSeriesElements()
		{
			var chartType = GetChartType();

			var seriesParentNode = _elementTreeList.AppendNode(new[] { "Series" }, null, new SeriesElementOptions(this, chartType));
			seriesParentNode.HasChildren = true;

			for (var i = 0; i < _chartControl.Series.Count; i++)
			{
				var series = _chartControl.Series[i];
				var seriesNode = _elementTreeList.AppendNode(new[] { series.Name }, seriesParentNode);
				seriesNode.Tag = series;
			}
		}

		/// <summary>
		/// Requires an XY diagram. Each X-axis constant line becomes a child numbered from 1, with
		/// its value to three decimals. A line at 0.12345 first in the list shows "1. EC50 :
		/// 0.123".
		/// </summary>
		private void CreateConstantLineElements()
		{
			var constantLineParentNode = _elementTreeList.AppendNode(new[] { "Constant Line" }, null, new ConstantLineElementOptions(this));
			var diagram = _chartControl.Diagram as XYDiagram;
			foreach (ConstantLine constantLine in diagram.AxisX.ConstantLines)
			{
				var constantLineNode = _elementTreeList.AppendNode(new[] { $"{diagram.AxisX.ConstantLines.IndexOf(constantLine) + 1}. EC50 : { constantLine.AxisValue:F3}" }, constantLineParentNode);
				constantLineNode.Tag = constantLine;
			}
		}

		/// <summary>
		/// True when any row of the series' DataTable has this GraphID. A series whose data source
		/// is not a DataTable yields false.
		/// </summary>
		private bool SeriesContainsGraphID(Series series, Guid graphID)
		{
			var contains = false;
			var dt = series.DataSource as DataTable;
			if (dt != null)
			{
				contains = dt.AsEnumerable().Select(f => f.Field<Guid>("GraphID")).Where(p => p == graphID).Any();
			}

			return contains;
		}

		/// <summary>
		/// The "Series" parent has no Tag, so it cannot be selected. GraphIDs are collected from
		/// every row of every series table. Each ID gets a metric node with its own
		/// MetricElementOptions, and its series get their own SeriesElementOptions. A series whose
		/// rows carry several GraphIDs appears under each matching metric.
		/// </summary>
		private void CreateGraphOnGraphSeriesElements(GraphCustomizationData customizationData)
		{
			var seriesParentNode = _elementTreeList.AppendNode(new[] { "Series" }, null);
			seriesParentNode.HasChildren = true;

			var series = _chartControl.Series.AsEnumerable<ISeries>().OfType<Series>().ToList();
			var graphIds = series.Select(f => f.DataSource).OfType<DataTable>().SelectMany(f => f.AsEnumerable()).Select(row => row.Field<Guid>("GraphID")).ToList().Distinct().ToList();
			foreach (var graphID in graphIds)
			{
				var timePlotGraphData = customizationData.TimePlotList.Where(p => p.GraphID == graphID).FirstOrDefault();
				// Every GraphID found in the data must have a TimePlotList entry with a Metric.
				// Otherwise building the tree stops with InvalidOperationException.
				if (timePlotGraphData?.Metric == null)
				{
					throw new InvalidOperationException();
				}

				var graphSeries = series.Where(s => SeriesContainsGraphID(s, graphID)).ToList();
				var builder = new TimePlotSeriesListCustomizationBuilder().WithSeriesList(graphSeries);

				var metricNode = _elementTreeList.AppendNode(new[] { timePlotGraphData.Metric.Text }, seriesParentNode);
				metricNode.Tag = new MetricElementOptions(this, metricNode, timePlotGraphData, builder, GetPaletteOptions());

				foreach (var singleSeries in graphSeries)
				{
					var seriesNode = _elementTreeList.AppendNode(new[] { singleSeries.Name }, metricNode);
					seriesNode.Tag = new SeriesElementOptions(this, GetChartType(), timePlotGraphData, singleSeries, seriesNode);
				}
			}
		}

		/// <summary>
		/// Line views win over bar views, which win over swift-plot views, so a chart mixing line
		/// and bar series counts as LineChart. OfType also matches derived view types. A chart with
		/// no series, or with none of these views, throws UnexpectedCaseException.
		/// </summary>
		private SeriesElementChartTypeEnum GetChartType()
		{
			var isLineGraph = _chartControl.Series.Select(f => f.SeriesView).OfType<LineSeriesView>().Any();
			var isBarGraph = _chartControl.Series.Select(f => f.SeriesView).OfType<BarSeriesView>().Any();
			var isSwiftPlotGraph = _chartControl.Series.Select(f => f.SeriesView).OfType<SwiftPlotSeriesView>().Any();

			var chartType = SeriesElementChartTypeEnum.None;
			if (isLineGraph)
			{
				chartType = SeriesElementChartTypeEnum.LineChart;
			}
			else if (isBarGraph)
			{
				chartType = SeriesElementChartTypeEnum.BarChart;
			}
			else if (isSwiftPlotGraph)
			{
				chartType = SeriesElementChartTypeEnum.SwiftPlotChart;
			}
			else
			{
				throw new UnexpectedCaseException();
			}

			return chartType;
		}

		/// <summary>
		/// Any other diagram type gets no Axes node and leaves ViewModel.ObjectsToValidate unset.
		/// </summary>
		private void CreateAxesElements()
		{
			if (_chartControl.Diagram is XYDiagram)
			{
				CreateAxesElements(_chartControl.Diagram as XYDiagram);
			}
			else if (_chartControl.Diagram is SwiftPlotDiagram)
			{
				CreateAxesElements(_chartControl.Diagram as SwiftPlotDiagram);
			}
		}

		/// <summary>
		/// modifiableAxesList names the axes whose range may be changed. Primary axes enter by
		/// Name, secondary Y axes by Title.Text. Every axis options object, X included, goes to
		/// ObjectsToValidate. Only the Y axes enter _axisElementOptionsList, so index 0 is the
		/// primary Y, matching the primary legend at index 0.
		/// </summary>
		private void CreateAxesElements(XYDiagram xyDiagram)
		{
			_axisElementOptionsList = new List<AxisElementOptions>();

			var modifiableAxesList = new List<string>();
			var axisValidStateObjects = new List<IValidState>();
			if (ParentGraph.SupportsArgumentRangeModifications)
			{
				modifiableAxesList.Add(xyDiagram.AxisX.Name);
			}

			if (ParentGraph.SupportsValueRangeModifications)
			{
				modifiableAxesList.Add(xyDiagram.AxisY.Name);
			}

			var axisParentNode = _elementTreeList.AppendNode(new[] { "Axes" }, null);

			var axisXNode = _elementTreeList.AppendNode(new[] { $"{xyDiagram.AxisX.Title.Text}" }, axisParentNode);
			var xAxis = new AxisElementOptions(this, xyDiagram.AxisX, axisXNode, modifiableAxesList);
			axisXNode.Tag = xAxis;
			axisValidStateObjects.Add(xAxis);

			var axisYNode = _elementTreeList.AppendNode(new[] { $"{xyDiagram.AxisY.Title.Text}" }, axisParentNode);
			var yAxis = new AxisElementOptions(this, xyDiagram.AxisY, axisYNode, modifiableAxesList);
			axisYNode.Tag = yAxis;
			axisValidStateObjects.Add(yAxis);
			_axisElementOptionsList.Add(yAxis);

			foreach (SecondaryAxisY axisY in xyDiagram.SecondaryAxesY)
			{
				if (ParentGraph.SupportsValueRangeModifications)
				{
					modifiableAxesList.Add(axisY.Title.Text);
				}

				var secondaryAxisNode = _elementTreeList.AppendNode(new[] { $"{axisY.Title.Text}" }, axisParentNode);
				var secondaryY = new AxisElementOptions(this, axisY, secondaryAxisNode, modifiableAxesList);
				secondaryAxisNode.Tag = secondaryY;
				axisValidStateObjects.Add(secondaryY);
				_axisElementOptionsList.Add(secondaryY);
			}

			ViewModel.ObjectsToValidate = axisValidStateObjects;
		}

		/// <summary>
		/// Swift-plot diagrams have no secondary axes. The Y axis range is always modifiable and
		/// the X axis only with argument-range support. _axisElementOptionsList is not set here.
		/// </summary>
		private void CreateAxesElements(SwiftPlotDiagram diagram)
		{
			var modifiableAxesList = new List<string>();
			var axisValidStateObjects = new List<IValidState>();

			modifiableAxesList.Add(diagram.AxisY.Name);
			if (ParentGraph.SupportsArgumentRangeModifications)
			{
				modifiableAxesList.Add(diagram.AxisX.Name);
			}

			var axisParentNode = _elementTreeList.AppendNode(new[] { "Axes" }, null);

			var axisXNode = _elementTreeList.AppendNode(new[] { $"{diagram.AxisX.Title.Text}" }, axisParentNode);
			var xAxis = new AxisElementOptions(this, diagram.AxisX, axisXNode, modifiableAxesList);
			axisXNode.Tag = xAxis;
			axisValidStateObjects.Add(xAxis);

			var axisYNode = _elementTreeList.AppendNode(new[] { $"{diagram.AxisY.Title.Text}" }, axisParentNode);
			var yAxis = new AxisElementOptions(this, diagram.AxisY, axisYNode, modifiableAxesList);
			axisYNode.Tag = yAxis;
			axisValidStateObjects.Add(yAxis);

			ViewModel.ObjectsToValidate = axisValidStateObjects;
		}

		private void CreateLegendElement()
		{
			if (ParentGraph.SupportsSeriesGroupings)
			{
				CreateGraphOnGraphLegendElement();
			}
			else
			{
				CreateSingleGraphLegendElement();
			}
		}

		/// <summary>
		/// Index 0 is the primary legend, followed by one legend per secondary Y axis. A legend is
		/// matched to its axis by equal Title.Tag strings, so every secondary axis needs such a
		/// legend. The node shows the legend's title when it differs from the axis title.
		/// </summary>
		private void CreateGraphOnGraphLegendElement()
		{
			_legendElementOptionsList = new List<LegendElementOptions>();

			var legendParentNode = _elementTreeList.AppendNode(new[] { "Legend" }, null);

			var legendNode = _elementTreeList.AppendNode(new[] { $"{_chartControl.Legend.Title.Text}" }, legendParentNode);
			var primaryLegend = new LegendElementOptions(this, _chartControl.Legend, legendNode);
			legendNode.Tag = primaryLegend;
			_legendElementOptionsList.Add(primaryLegend);

			foreach (SecondaryAxisY axisY in (_chartControl.Diagram as XYDiagram).SecondaryAxesY)
			{
				var correspondingLegend = _chartControl.Legends.Where(p => p.Title.Tag as string == axisY.Title.Tag as string).FirstOrDefault();
				var secondaryLegendTitle = axisY.Title.Text;
				if (correspondingLegend.Title.Text != axisY.Title.Text)
				{
					secondaryLegendTitle = correspondingLegend.Title.Text;
				}
				var secondaryLegendNode = _elementTreeList.AppendNode(new[] { $"{secondaryLegendTitle}" }, legendParentNode);
				var secondaryLegend = new LegendElementOptions(this, correspondingLegend, secondaryLegendNode);
				secondaryLegendNode.Tag = secondaryLegend;
				_legendElementOptionsList.Add(secondaryLegend);
			}
		}

		/// <summary>
		/// The options sit on the "Legend" node itself, which has no children.
		/// </summary>
		private void CreateSingleGraphLegendElement()
		{
			var legendParentNode = _elementTreeList.AppendNode(new[] { "Legend" }, null);
			legendParentNode.Tag = new LegendElementOptions(this, _chartControl.Legend, legendParentNode);
		}

		/// <summary>
		/// Three Y axes (primary plus two secondary) and three legends give three bindings: axis[i]
		/// is bound to legend[i].
		/// </summary>
		private void CreateAxesLegendBinding()
		{
			_axisLegendBindings = new List<AxisLegendBinding>();

			// this insurance, pretty much we assume the list has equal number of items, else we break.
			if (_axisElementOptionsList.Count != _legendElementOptionsList.Count)
			{
				throw new InvalidOperationException("Expected axis and legend element options list to have equal item counts.");
			}

			for (int index = 0; index < _axisElementOptionsList.Count; index++)
			{
				var pair = new AxisLegendBinding(_axisElementOptionsList[index], _legendElementOptionsList[index]);
				_axisLegendBindings.Add(pair);
			}
		}

		/// <summary>
		/// The "Titles" node holds the shared TitleElementOptions, and each chart title is a child
		/// tagged with the title object.
		/// </summary>
		private void CreateTitleElements()
		{
			var titleParentNode = _elementTreeList.AppendNode(new[] { "Titles" }, null, new TitleElementOptions(this));
			titleParentNode.HasChildren = true;

			for (var i = 0; i < _chartControl.Titles.Count; i++)
			{
				var title = _chartControl.Titles[i];
				var titleNode = _elementTreeList.AppendNode(new[] { title.Text }, titleParentNode);
				titleNode.Tag = title;
			}
		}

		/// <summary>
		/// Returns the node's own options, or else its parent's. A series child therefore resolves
		/// to the SeriesElementOptions of its "Series" node. Null and untagged nodes, and nodes
		/// where neither Tag is options, give null.
		/// </summary>
		private ElementOptionsBase GetElementOptions(TreeListNode node)
		{
			if (node == null || node.Tag == null)
			{
				return null;
			}

			var elementOptions = node.Tag as ElementOptionsBase ??
				node.ParentNode?.Tag as ElementOptionsBase;
			return elementOptions;
		}

		/// <summary>
		/// The hosting form exists only after load, so the closing handler and the working-area
		/// sizing are attached here rather than in the constructor.
		/// </summary>
		private void OnControlLoaded(object sender, EventArgs e)
		{
			var form = FindForm();
			if (form != null)
			{
				form.FormClosing += OnFormClosing;
				form.IcSizeToWorkingArea();
			}
		}

		/// <summary>
		/// Once the view model has a result, closing just clears cell-trace data and the wait form.
		/// Otherwise any node whose options report IsDirty triggers a confirmation. Declining
		/// cancels the close and keeps all data; accepting, or no dirty node, clears it.
		/// </summary>
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (ViewModel.Result != MessageResult.None)
			{
				CellTraceGraphHelper.ClearSeriesData(_points, _series);
				HideWaitDisplay();
				return;
			}

			var dirtyNode = _elementTreeList.FindNode(node =>
			{
				if (!(node.Tag is ElementOptionsBase element))
				{
					return false;
				}

				return element.IsDirty;
			});

			if (dirtyNode != null)
			{
				var confirm = ServiceContainer.Default.GetRequiredService<IGraphExportMessageService>(ServiceSearchMode.PreferLocal).ConfirmLoseChartCustomizations(this);
				if (!confirm)
				{
					e.Cancel = true;
					return;
				}
			}

			CellTraceGraphHelper.ClearSeriesData(_points, _series);
		}

		/// <summary>
		/// Text color comes from IsElementVisible. A null result keeps the default appearance.
		/// Otherwise visible elements use the normal or selected-row color, and hidden ones use an
		/// inactive color matched to a light or dark row background.
		/// </summary>
		private void OnElementTreeCustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			if (e.Node == null)
			{
				return;
			}

			var elementOptions = GetElementOptions(e.Node);
			if (elementOptions == null)
			{
				return;
			}

			var visibility = elementOptions.IsElementVisible(e.Node.Tag);
			if (visibility.HasValue)
			{
				if (visibility.Value)
				{
					e.Appearance.ForeColor = e.Node.Focused || e.Node.Selected ?
						SolletraWinConstants.TreeList.SelectedNode.ForeColor : SolletraWinConstants.TreeList.Node.ForeColor;
				}
				else
				{
					e.Appearance.ForeColor = e.Node.Focused || e.Node.Selected ?
						SolletraWinConstants.InactiveTextColorDarkBackground : SolletraWinConstants.InactiveTextColor;
				}
			}
		}

		/// <summary>
		/// The add button is offered only on a collection node, whose Tag is the shared options
		/// object, when CanAdd holds. The remove button is offered only on that collection's child
		/// nodes, when CanRemove holds. Both require IsSharedOrUnselectable.
		/// </summary>
		private void OnElementTreeCustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
		{
			if (e.Node == null)
			{
				return;
			}

			var isAddable = false;
			var isFocused = e.Node.Focused || e.Node.Selected;
			var isRemovable = false;
			var elementOptions = GetElementOptions(e.Node);
			if (elementOptions != null)
			{
				isAddable = elementOptions.IsSharedOrUnselectable && elementOptions.CanAdd && e.Node.Tag == elementOptions;
				isRemovable = elementOptions.IsSharedOrUnselectable && elementOptions.CanRemove && !(e.Node.Tag == elementOptions);
			}

			e.RepositoryItem = GetNodeButton(isAddable, isFocused, isRemovable);
		}

		/// <summary>
		/// A row that is neither focused nor selected always gets the plain editor. Add takes
		/// priority over remove.
		/// </summary>
		private RepositoryItem GetNodeButton(bool isModifiableCollection, bool isHighlighted, bool isRemovable)
		{
			if (!isHighlighted)
			{
				return _defaultButtonEdit;
			}
			else if (isModifiableCollection)
			{
				return _addButtonEdit;
			}
			else if (isRemovable)
			{
				return _removeButtonEdit;
			}

			return _defaultButtonEdit;
		}

		/// <summary>
		/// Only graph-on-graph trees can collapse. Every other tree stays fully expanded after
		/// ExpandAll.
		/// </summary>
		private void OnElementTreeBeforeCollapse(object sender, BeforeCollapseEventArgs e)
		{
			e.CanCollapse = ParentGraph.SupportsSeriesGroupings;
		}

		private void OnElementTreeFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			UpdateHighlightedNode(e.Node);
		}

		/// <summary>
		/// The highlighted row is shown by marking it Selected. The previous highlight is unmarked
		/// unless it is the selected node, so the chosen element keeps its look. The designer's
		/// MultiSelect setting lets both rows be marked at once.
		/// </summary>
		private void UpdateHighlightedNode(TreeListNode nodeToHighlight)
		{
			if (highlightedNode == nodeToHighlight)
			{
				return;
			}

			_elementTreeList.BeginUpdate();
			if (highlightedNode != null && highlightedNode != selectedNode)
			{
				highlightedNode.Selected = false;
			}
			if (nodeToHighlight != null)
			{
				nodeToHighlight.Selected = true;
			}

			highlightedNode = nodeToHighlight;
			_elementTreeList.EndUpdate();
		}

		/// <summary>
		/// The chart object to select is the options' Element when the node holds the options, and
		/// otherwise the node's own Tag. A node tagged with a chart object must have an options
		/// parent, or elementOptions is null here. After the chart selection, the options get the
		/// element, their page is shown and the accordion state is carried over.
		/// </summary>
		private void UpdateSelectedElement(TreeListNode node)
		{
			if (node == null || node.Tag == null)
			{
				_chartControl.ClearSelection();
				return;
			}

			var elementOptions = GetElementOptions(node);
			var element = node.Tag is ElementOptionsBase ? elementOptions.Element : node.Tag;
			if (elementOptions.Element == null)
			{
				_chartControl.ClearSelection();
			}

			_chartControl.SetObjectSelection(element);
			_chartControl.Invalidate();

			elementOptions.SetChartElement(element, node);
			UpdateSelectedElementOptions(elementOptions);
			UpdateElementOptionsAccordionState(elementOptions);
		}

		/// <summary>
		/// Axis and legend pages keep separate accordion histories. Other options types carry
		/// nothing over.
		/// </summary>
		private void UpdateElementOptionsAccordionState(ElementOptionsBase elementOptions)
		{
			if (elementOptions is AxisElementOptions axisElementOptions)
			{
				UpdateAxisElementOptionsAccordionState(axisElementOptions);
			}

			if (elementOptions is LegendElementOptions legendElementOptions)
			{
				UpdateLegendElementOptionsAccordionState(legendElementOptions);
			}
		}

		/// <summary>
		/// If the user expands sections on the X axis page and then selects the Y axis, the Y axis
		/// page opens with the same sections expanded.
		/// </summary>
		private void UpdateAxisElementOptionsAccordionState(AxisElementOptions elementOptions)
		{
			if (_prevAxisElementOptions != null)
			{
				var accordionState = _prevAxisElementOptions.GetAccordionState();
				elementOptions.SetAccordionState(accordionState);
			}
			_prevAxisElementOptions = elementOptions;
		}

		private void UpdateLegendElementOptionsAccordionState(LegendElementOptions elementOptions)
		{
			if (_prevLegendElementOptions != null)
			{
				var accordionState = _prevLegendElementOptions.GetAccordionState();
				elementOptions.SetAccordionState(accordionState);
			}
			_prevLegendElementOptions = elementOptions;
		}

		/// <summary>
		/// Each options object is a control placed on a page, so the page containing it is found by
		/// Controls.Contains. The panel caption becomes "&lt;ElementDescription&gt; Options".
		/// </summary>
		private void UpdateSelectedElementOptions(ElementOptionsBase elementOptions)
		{
			var selectedPage = _optionsNavigationFrame.Pages.FindFirst(page => page.Controls.Contains(elementOptions)) as NavigationPage;
			_optionsNavigationFrame.SelectedPage = selectedPage;
			_optionsLayoutControlItem.Text = $"{elementOptions.ElementDescription} Options";
		}

		/// <summary>
		/// The clicked row is the focused one, since hovering focuses rows. Chart and options
		/// update only when the selection actually changed.
		/// </summary>
		private void OnElementTreeButtonEditClick(object sender, EventArgs e)
		{
			if (UpdateSelectedNode(_elementTreeList.FocusedNode))
			{
				UpdateSelectedElement(_elementTreeList.FocusedNode);
			}
		}

		/// <summary>
		/// Returns false for an unselectable node or the current selection. nodeToSelect must not
		/// be null, because CanSelectNode reads its Tag first. MakeNodeVisible scrolls the new
		/// selection into view.
		/// </summary>
		private bool UpdateSelectedNode(TreeListNode nodeToSelect)
		{
			if (!CanSelectNode(nodeToSelect) || selectedNode == nodeToSelect)
			{
				return false;
			}

			_elementTreeList.BeginUpdate();
			if (selectedNode != null)
			{
				selectedNode.Selected = false;
			}
			if (nodeToSelect != null)
			{
				nodeToSelect.Selected = true;
				_elementTreeList.MakeNodeVisible(nodeToSelect);
			}
			selectedNode = nodeToSelect;
			_elementTreeList.EndUpdate();

			return true;
		}

		/// <summary>
		/// Hot-tracking is cancelled for chart objects that no tree node represents, so only
		/// customizable elements react to the pointer.
		/// </summary>
		private void OnChartObjectHotTracked(object sender, HotTrackEventArgs e)
		{
			e.Cancel = FindNodeForElement(e.Object) == null;
		}

		/// <summary>
		/// Clicking a represented chart object selects its node and hands the clicked object to its
		/// options. Unlike UpdateSelectedElement, this path does not carry accordion state between
		/// pages.
		/// </summary>
		private void OnChartObjectSelected(object sender, HotTrackEventArgs e)
		{
			var node = FindNodeForElement(e.Object);
			if (node == null)
			{
				e.Cancel = true;
				return;
			}

			UpdateSelectedNode(node);
			var elementOptions = GetElementOptions(node);
			elementOptions.SetChartElement(e.Object, node);
			UpdateSelectedElementOptions(elementOptions);
		}

		/// <summary>
		/// Returns the first node that either owns the element through non-shared options or is
		/// tagged with that exact object, compared by reference. It returns null when none matches.
		/// </summary>
		private TreeListNode FindNodeForElement(object element)
		{
			return _elementTreeList.FindNode(node =>
			{
				if (node.Tag is ElementOptionsBase elementOptions)
				{
					return !elementOptions.IsSharedOrUnselectable && elementOptions.Element == element;
				}

				return node.Tag == element;
			});
		}

		/// <summary>
		/// Hovering gives the tree input focus and focuses the row under the pointer. Through
		/// FocusedNodeChanged that row becomes highlighted.
		/// </summary>
		private void OnElementTreeMouseMove(object sender, MouseEventArgs e)
		{
			if (!_elementTreeList.Focused)
			{
				_elementTreeList.Focus();
			}

			var node = _elementTreeList.CalcHitInfo(e.Location).Node;
			if (node != null)
			{
				_elementTreeList.FocusedNode = node;
			}
		}

		/// <summary>
		/// Clearing focus makes UpdateHighlightedNode unmark the highlight, unless that row is the
		/// selected one.
		/// </summary>
		private void OnElementTreeMouseLeave(object sender, EventArgs e)
		{
			_elementTreeList.FocusedNode = null;
		}

		private void OnElementTreeSelectionChanged(object sender, EventArgs e)
		{
			if (_elementTreeList.Selection.Count > 2)
			{
				// reduce nodes selection back to selected and highlighted nodes
				_elementTreeList.Selection.Set(new TreeListNode[] { selectedNode, highlightedNode });
			}
		}

		/// <summary>
		/// Keeps the single column as wide as the tree minus a vertical scroll bar. At the designer
		/// width of 229 and a 17-pixel scroll bar, the column is 212 wide.
		/// </summary>
		private void OnElementTreeSizeChanged(object sender, EventArgs e)
		{
			var column = _elementTreeList.Columns.FirstOrDefault();
			if (column != null)
			{
				column.Width = _elementTreeList.Width - SystemInformation.VerticalScrollBarWidth;
			}
		}

		/// <summary>
		/// The add button appears only on a collection node, so the highlighted node's Tag is its
		/// options. CreateElement appends the new child, which is then selected and shown.
		/// </summary>
		private void OnElementTreeAddButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			var newNode = (highlightedNode.Tag as ElementOptionsBase).CreateElement(highlightedNode);
			UpdateSelectedNode(newNode);
			UpdateSelectedElement(newNode);
		}

		/// <summary>
		/// The remove button appears only on child nodes, so the options live on the parent. The
		/// next sibling takes the selection, then the previous one, then the first selectable node
		/// in the tree. Only after the selection has moved is the element removed through its
		/// options and the node deleted.
		/// </summary>
		private void OnElementTreeRemoveButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			var elementOptions = highlightedNode.ParentNode.Tag as ElementOptionsBase;
			var nodeToRemove = highlightedNode;
			var elementToRemove = highlightedNode.Tag;

			var nodeToSelect = highlightedNode.NextNode ?? highlightedNode.PrevNode;
			if (nodeToSelect == null)
			{
				_elementTreeList.NodesIterator.DoOperation(node =>
				{
					if (CanSelectNode(node) && nodeToSelect == null)
					{
						nodeToSelect = node;
					}
				});
			}

			UpdateSelectedNode(nodeToSelect);
			UpdateSelectedElement(nodeToSelect);
			elementOptions.RemoveElement(elementToRemove);
			nodeToRemove.ParentNode.Nodes.Remove(nodeToRemove);
		}

		/// <summary>
		/// Untagged nodes (such as "Axes" or the graph-on-graph "Series") cannot be selected. Nodes
		/// tagged with chart objects always can. Options nodes can unless they are shared or
		/// unselectable.
		/// </summary>
		private bool CanSelectNode(TreeListNode node)
		{
			if (node.Tag == null)
			{
				return false;
			}

			var elementOptions = node.Tag as ElementOptionsBase;
			if (elementOptions == null)
			{
				return true;
			}

			return !elementOptions.IsSharedOrUnselectable;
		}

		/// <summary>
		/// Shows the splash manager's wait form with a caption. HideWaitDisplay closes it again.
		/// </summary>
		private void ShowWaitDisplay(string description = "Loading...")
		{
			_splashScreenManager.ShowWaitForm();
			_splashScreenManager.SetWaitFormDescription(description);
		}

		private void HideWaitDisplay()
		{
			_splashScreenManager.CloseWaitForm();
		}

		#region Implementation of IWindowView
		/// <summary>
		/// Pixels
		/// </summary>
		System.Drawing.Size IWindowView.MinimumViewSize => new System.Drawing.Size(width: 1200, height: 600);

		/// <summary>
		/// The window can be resized and maximized but not minimized, and it does not appear in the
		/// taskbar.
		/// </summary>
		bool IWindowView.AllowResizing => true;

		bool IWindowView.AllowMinimize => false;

		bool IWindowView.AllowMaximize => true;

		bool IWindowView.ShowInTaskbar => false;
		#endregion
	}
}
