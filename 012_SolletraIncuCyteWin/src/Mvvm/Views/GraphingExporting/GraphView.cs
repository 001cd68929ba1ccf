/*
 * Hosts a chart that shows either a time plot (single-scan or multi-scan) or a histogram for a
 * GraphViewModel, and keeps a menu bar in step with that view model. The constructor first tags
 * menu items with enum values, then wires chart and menu events, obtains the view model and
 * registers this view as its graph service. It creates the drag-drop helper before the bindings
 * whose triggers push values into it. The view model drives the chart through the
 * IGraphViewService members: InitializeChart sets titles and crosshair options,
 * InitializeChartData builds the series, and the customization members save or restore the layout,
 * ranges, palette name and per-series DataTables. Menu clicks write view model properties, and
 * triggers on those properties re-check the menu groups and reapply error bars, axis units, log
 * scaling or print mode to the chart. Hover state recorded by the hot-track handler is read back
 * by the custom-draw handlers to highlight a series or point.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.Services;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.Services.Common;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Win.GraphingExporting;
using Solletra.IncuCyte.Win.Models.GraphingExporting;
using Solletra.IncuCyte.Win.Mvvm.Services.GraphingSave;
using Solletra.Log;
using Solletra.Mvvm.Services;
using Solletra.Win;
using Solletra.Win.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Point = System.Drawing.Point;


namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
	[ViewType("GraphingExporting.Graph")]
	public class GraphView : GraphViewBase, IGraphViewService, IWindowView
	{
		public const string CustomPaletteName = "Custom";
		
		/// <summary>
		/// Palette name that InitializeTimePlot stores on the vessel when the vessel groups by
		/// replicates.
		/// </summary>
		public const string ReplicatePaletteName = "Plate Map Replicates";

		/// <summary>
		/// Palette whose name InitializeTimePlot records when the vessel does not group by
		/// replicates.
		/// </summary>
		public static readonly Palette DefaultPalette = Palettes.Mixed;

		#region consts, fields readonly, fields
		/// <summary>
		/// Palette name last applied or restored. GetGraphCustomizationData returns it,
		/// CustomizeChart seeds its snapshot with it, and it is replaced whenever a customization
		/// is applied.
		/// </summary>
		private string _currentPalette;

		/// <summary>
		/// Line colors read back from the built time-plot series. They are passed to the drag-drop
		/// builder and to each graph-on-graph build, and the list is empty for single scans and
		/// histograms.
		/// </summary>
		private List<Color> _customPalette;

		/// <summary>
		/// Marker kinds read from the line series views; refreshed after each multi-scan build and
		/// after customization.
		/// </summary>
		private List<MarkerKind> _customMarkerKind;

		/// <summary>
		/// Marker sizes read from the line series views, with the same lifecycle as the marker
		/// kinds.
		/// </summary>
		private List<int> _customMarkerSize;

		/// <summary>
		/// Created in InitializeDragAndDrop. It must exist before InitializeBindings registers the
		/// DragDropValue trigger, because that trigger calls into it.
		/// </summary>
		private GraphDragDrop _dragDropBuilder;

		/// <summary>
		/// Null until print mode is first entered, and RevertToScreenMode does nothing while it is
		/// null.
		/// </summary>
		private ScreenModeSettings _screenModeSettings;

		/// <summary>
		/// Indices of chart series the user has unchecked in the legend; an index is removed again
		/// when its series is rechecked.
		/// </summary>
		private List<int> unCheckedSeriesIndexes = new List<int>();

		#endregion //consts

		#region //select series line

		/// <summary>
		/// While true, the legend-check handler ignores check events.
		/// </summary>
		private bool inUpdate;

		/// <summary>
		/// Series whose legend entry is under the mouse; it is drawn with doubled line thickness
		/// and marker size.
		/// </summary>
		SeriesBase currentLegendSeries;

		/// <summary>
		/// Series under the mouse in the plot area (not in the legend); its legend text is
		/// recolored.
		/// </summary>
		SeriesBase currentSeries;

		/// <summary>
		/// Point under the mouse; its marker is drawn 7 larger than the series marker size.
		/// </summary>
		SeriesPoint currentPoint;

		#endregion

		#region constructors and init
		/// <summary>
		/// The order of setup matters. Tags must be set before any trigger casts Tag, and the view
		/// model must exist before InitializeDragAndDrop reads base.ViewModel.
		/// </summary>
		public GraphView()
		{
			this._chart.AllowDrop = true;
			this.InitializeTagsOnGroupMenuItems();
			this.InitializeStyles();
			this.InitializeEventing();
			// Obtained before InitializeDragAndDrop, whose raw-data builder and drop handler use
			// the view model.
			this.ViewModel = this._mvvmContext.GetViewModel<GraphViewModel>();
			// Registers this view as a service so the view model can call the IGraphViewService
			// members; the save service also receives this view.
			this._mvvmContext.RegisterService(this);
			this._mvvmContext.RegisterService(DispatcherService.Create());
			this._mvvmContext.RegisterService(new GraphSaveService(this));
			// Typed fluent API shared by every trigger, binding and command set up below.
			MVVMContextFluentAPI<GraphViewModel> fluentApi = this._mvvmContext.OfType<GraphViewModel>();

			// The drag-drop trigger hands its value to the drag-drop builder as the bindings are made.
			this.InitializeDragAndDrop();
			this.InitializeBindings(fluentApi);
			this.BindCommands(fluentApi);
		}

		/// <summary>
		/// Stores each menu item's enum value in Tag. The triggers in InitializeBindings and the
		/// drag-drop and histogram click handlers cast Tag back, so every item in those groups
		/// needs a tag of the matching enum type.
		/// </summary>
		private void InitializeTagsOnGroupMenuItems()
		{
			this._noErrorBarsBarCheckItem.Tag = ErrorValue.None;
			this._standardDeviationBarCheckItem.Tag = ErrorValue.StandardDeviation;
			this._standardErrorBarCheckItem.Tag = ErrorValue.StandardError;
			this._fullErrorBarsBarCheckItem.Tag = ErrorDirection.Both;
			this._topErrorBarsBarCheckItem.Tag = ErrorDirection.Up;
			this._bottomErrorBarsBarCheckItem.Tag = ErrorDirection.Down;
			this._graphOnGraphBarCheckItem.Tag = DragDropBarValue.GraphOnGraph;
			this._imageToDocumentSubItem.Tag = DragDropBarValue.ImageToDoc;
			this._rawDataToDocumentSubItem.Tag = DragDropBarValue.RawDataToDoc;
			this._countBarCheckItem.Tag = HistogramValue.Count;
			this._percentBarCheckItem.Tag = HistogramValue.Percent;
			this._showDateScaleBarCheckItem.Tag = XScaleUnits.Date;
			this._showDaysScaleBarCheckItem.Tag = XScaleUnits.Days;
			this._showHoursScaleBarCheckItem.Tag = XScaleUnits.Hours;
            this._errorPerImageBarCheckItem.Tag = ErrorCalculationType.PerImage;
            this._errorPerWellBarChecktem.Tag = ErrorCalculationType.PerWell;
        }

        /// <summary>
        /// Builds the drag-drop helper with a raw-data builder tied to the view model, and
        /// subscribes to dropped graph data so each newly dropped time plot is overlaid on this
        /// chart.
        /// </summary>
        private void InitializeDragAndDrop()
		{
			// The raw-data builder is bound to the view model set just before in the constructor.
			GraphViewRawDataBuilder rawDataBuilder = new GraphViewRawDataBuilder().SetViewModel(base.ViewModel);
			this._dragDropBuilder = new GraphDragDrop(this._chart).Initialize();
			this._dragDropBuilder.SetRawDataBuilder(rawDataBuilder);
			// Marker caches are first captured here, before any graph data has been built, and are
			// refreshed by InitializeTimePlotChart and CustomizeChart.
			this._customMarkerKind = this.GetLineSeriesMarkerKinds();
			this._customMarkerSize = this.GetLineSeriesMarkerSize();

			// handle drag/drop
			this._dragDropBuilder.GraphDataDropped += (s, e) =>
			{
				try
				{
					// Computed once before the loop, so graphs dropped together in one batch are
					// not checked against each other.
					IEnumerable<Guid> guidsInCurrentData = GetGraphIdsForAllSeries();
					var additionalGraphGuids = e.GraphsData.Select(n => n.GraphID).ToList();
					// Any overlap with graphs already on the chart asks the user first, and
					// declining cancels the whole drop.
					if ((guidsInCurrentData.Intersect(additionalGraphGuids)).Count() > 0)
					{
						if (!this.ViewModel.GraphExportMessageService.ConfirmCopyDuplicateGraphData(this))
						{
							return;
						}
					}

					// Even after the user confirms, graphs already on the chart are filtered out
					// here, so only new GraphIDs are overlaid. For example, dropping graphs A and
					// B onto a chart that holds A adds only B.
					foreach (var graphData in e.GraphsData.Where(p => (!guidsInCurrentData.Contains(p.GraphID))).ToList())
					{
						// Each overlay combines this view's cached primary palette, marker kinds
						// and sizes with the dropped graph's own replicate palette, custom
						// palette, markers and Y-axis title.
						new TimePlotGraphOnGraphBuilder().WithChartControl(this._chart)
															.WithViewModel(this.ViewModel)
															.WithSecondaryGraph(graphData.TimePlot)
															.WithSecondaryYAxisTitle(graphData.YAxisTitle)
															.WithSecondaryReplicatePalette(graphData.ReplicatePalette)
															.WithPrimaryCustomPalette(this._customPalette)
															.WithCustomMarkerKind(this._customMarkerKind)
															.WithCustomSecondaryMarkerKind(graphData.CustomMarkerKind)
															.WithCustomMarkerSize(this._customMarkerSize)
															.WithCustomSecondaryMarkerSize(graphData.CustomMarkerSize)
															.WithSecondaryCustomPalette(graphData.CustomPalette)
															.Build();
						// The dropped graph is recorded in the drag-drop builder only after it has
						// been drawn.
						this._dragDropBuilder.AddPrevGraphData(graphData);
					}
				}
				catch (Exception ex)
				{
					// A failure is traced, logged and shown to the user instead of leaving the
					// drop event. Graphs overlaid before the failure stay on the chart.
					SnTrace.WriteLine(ex);
					GUILogger.Instance.WriteLog(ex);
					this.ViewModel.GeneralMessageService.ShowError(this, ex, ex.Source, null);
				}
			};
		}

		private void InitializeStyles()
		{
			this._barManager.SetMenuAppearances();
		}

		/// <summary>
		/// Subscribes the chart and menu events; the zoom buttons are wired in InitializeComponent
		/// instead.
		/// </summary>
		private void InitializeEventing()
		{
			// mouse events
			this._chart.MouseDoubleClick += this.OnChartMouseDoubleClick;
			this._chart.MouseClick += OnChartMouseClick;
			// handle legend checkbox interactions
			this._chart.LegendItemChecked += this.OnChartLegendItemChecked;
			// draw event stuff
			this._chart.CustomDrawCrosshair += this.OnChartCustomDrawCrosshair;
			// Both custom-draw handlers read the hover state that OnChartObjectHotTracked records.
			this._chart.CustomDrawSeries += OnChartCustomDrawSeries;
			this._chart.CustomDrawSeriesPoint += OnChartCustomDrawSeriesPoint;
			this._chart.ObjectHotTracked += OnChartObjectHotTracked;
			// Each zoom refreshes the enabled state of the zoom menu items.
			this._chart.Zoom += OnChartZoom;

			// -------------- bar menu items event handling
			// error bars
			this._noErrorBarsBarCheckItem.CheckedChanged += this.OnNoErrorBarCheckItemChanged;
			this._standardErrorBarCheckItem.CheckedChanged += this.OnStandardErrorBarCheckItemChanged;
			this._standardDeviationBarCheckItem.CheckedChanged += this.OnStandardDeviationBarCheckItemChanged;

			this._showDateScaleBarCheckItem.CheckedChanged += this._showDateScaleBarCheckItem_CheckedChanged;
			this._showDaysScaleBarCheckItem.CheckedChanged += this._showDaysScaleBarCheckItem_CheckedChanged;
			this._showHoursScaleBarCheckItem.CheckedChanged += this._showHoursScaleBarCheckItem_CheckedChanged;

            this._errorPerImageBarCheckItem.CheckedChanged += this._errorPerImageBarCheckItem_CheckedChanged;
            this._errorPerWellBarChecktem.CheckedChanged += this._errorPerWellBarChecktem_CheckedChanged;


            this._fullErrorBarsBarCheckItem.CheckedChanged += this.OnFullErrorBarsCheckItemChanged;
			this._topErrorBarsBarCheckItem.CheckedChanged += this.OnTopErrorBarsCheckItemChanged;
			this._bottomErrorBarsBarCheckItem.CheckedChanged += this.OnBottomErrorBarsCheckItemChanged;

			//setup up drag drop stuff
			this._graphOnGraphBarCheckItem.CheckedChanged += this.OnDragDropBarValueChanged;
			this._imageToDocumentSubItem.CheckedChanged += this.OnDragDropBarValueChanged;
			this._rawDataToDocumentSubItem.CheckedChanged += this.OnDragDropBarValueChanged;

			//y axis display options
			this._countBarCheckItem.CheckedChanged += this.OnYAxisValueChanged;
			this._percentBarCheckItem.CheckedChanged += this.OnYAxisValueChanged;

			//export
			this._fileSaveAsImageBarButtonItem.ItemClick += this.OnSaveAsImageClick;
			this._saveAsImageBarButtonItem.ItemClick += this.OnSaveAsImageClick;
		}

	

		/// <summary>
		/// Connects view model properties to the menu. Each SetTrigger callback checks the item
		/// whose Tag equals the new value and unchecks the rest of its group, and each SetBinding
		/// keeps a caption, enabled state or visibility in step with a view model property.
		/// </summary>
		private void InitializeBindings(MVVMContextFluentAPI<GraphViewModel> fluentApi)
		{
			// x-axes display units (hours/days/date/time)
			fluentApi.SetTrigger(vm => vm.XDisplayUnits, (XScaleUnits model) =>
			{
				foreach (BarCheckItem item in new[] { this._showHoursScaleBarCheckItem, this._showDaysScaleBarCheckItem, this._showDateScaleBarCheckItem })
				{
					// The cast relies on the Tag set in InitializeTagsOnGroupMenuItems.
					item.Checked = (XScaleUnits)item.Tag == model;
				}
			});

            // error per image or per well
            fluentApi.SetTrigger(vm => vm.ErrorType, (ErrorCalculationType model) =>
            {
                foreach (BarCheckItem item in new[] { this._errorPerImageBarCheckItem, this._errorPerWellBarChecktem })
                {
                    item.Checked = (ErrorCalculationType)item.Tag == model;
                }
            });

            // error bar direction
            fluentApi.SetTrigger(vm => vm.ErrorDirection, (ErrorDirection model) =>
			{
				foreach (BarCheckItem item in new[] { this._fullErrorBarsBarCheckItem, this._topErrorBarsBarCheckItem, this._bottomErrorBarsBarCheckItem })
				{
					item.Checked = (ErrorDirection)item.Tag == model;
				}
			});

			fluentApi.SetTrigger(vm => vm.ErrorValue, (ErrorValue value) =>
			{
				foreach (BarCheckItem item in new[] { this._noErrorBarsBarCheckItem, this._standardDeviationBarCheckItem, this._standardErrorBarCheckItem })
				{
					item.Checked = (ErrorValue)item.Tag == value;
				}
			});

			fluentApi.SetTrigger(vm => vm.DragDropValue, (DragDropBarValue value) =>
			{
				foreach (BarCheckItem item in new[] { this._graphOnGraphBarCheckItem, this._imageToDocumentSubItem, this._rawDataToDocumentSubItem })
				{
					item.Checked = (DragDropBarValue)item.Tag == value;
				}
				// Passes the new mode to the drag-drop builder; the graph type is always set to
				// TimePlot.
				this._dragDropBuilder.SetDragDropValue(value).SetDragDropGraphType(DragDropGraphType.TimePlot);
			});

			fluentApi.SetTrigger(vm => vm.HistogramValue, (HistogramValue value) =>
			{
				foreach (BarCheckItem item in new[] { this._countBarCheckItem, this._percentBarCheckItem })
				{
					item.Checked = (HistogramValue)item.Tag == value;
				}
			});
			fluentApi.SetTrigger(vm => vm.IsPrintMode, (bool mode) =>
			{
				// Entering print mode saves the screen settings that RevertToScreenMode later
				// restores.
				if (mode)
				{
					this.ChangeToPrintMode();
				}
				else
				{
					this.RevertToScreenMode();
				}
			});
			fluentApi.SetTrigger(vm => vm.IsGraphOnGraph, (bool isGraphOnGraph) =>
			{
				// solletra-3021: rate of change and export doesn' need to change the graph. as a result when it's in graph on graph mode, do not support these features.
				this._exportBarSubItem.Enabled = !isGraphOnGraph;
				this._estimateRateOfChangeBarButtonItem.Enabled = !isGraphOnGraph;
			});
			// Applies the setting to every Y axis, secondary axes included.
			fluentApi.SetTrigger(vm => vm.UseLogarithmicYAxis, (useLogYAxis) => this.ProcessLogYAxisSettingChange(useLogYAxis));
			// Later title changes update the host form's caption; OnLoad sets the first one.
			fluentApi.SetTrigger(vm => vm.GraphTitle, this.OnGraphTitleChanged);

			fluentApi.SetBinding(this._printModeCheckItem, c => c.Checked, vm => vm.IsPrintMode);
			fluentApi.SetBinding(this._logarithmicYAxisBarCheckItem, c => c.Checked, vm => vm.UseLogarithmicYAxis);
			fluentApi.SetBinding(this._errorBarsBarSubItem, c => c.Enabled, vm => vm.ErrorEnabled);
			fluentApi.SetBinding(this._fullErrorBarsBarCheckItem, c => c.Enabled, vm => vm.ErrorDirectionEnabled);
			fluentApi.SetBinding(this._topErrorBarsBarCheckItem, c => c.Enabled, vm => vm.ErrorDirectionEnabled);
			fluentApi.SetBinding(this._bottomErrorBarsBarCheckItem, c => c.Enabled, vm => vm.ErrorDirectionEnabled);
			fluentApi.SetBinding(this._exportBarButtonItem, c => c.Caption, vm => vm.ExportGroupedDataCaption);
			fluentApi.SetBinding(this._exportRawDataBarButtonItem, c => c.Caption, vm => vm.ExportUngroupedDataCaption);
			fluentApi.SetBinding(this._standardErrorBarCheckItem, c => c.Enabled, vm => vm.SupportsErrorBars);
			fluentApi.SetBinding(this._standardDeviationBarCheckItem, c => c.Enabled, vm => vm.SupportsErrorBars);
			// Visibility bindings convert booleans to bar item visibility. Error bars, the log Y
			// axis, empty points and rate of change show only for time plots, and the Y-axis
			// display submenu only for histograms.
			fluentApi.SetBinding(this._errorBarsBarSubItem, c => c.Visibility, vm => vm.IsTimePlot, BarItemVisibilityConvertor.FromBoolean);
			fluentApi.SetBinding(this._logarithmicYAxisBarCheckItem, c => c.Visibility, vm => vm.IsTimePlot, BarItemVisibilityConvertor.FromBoolean);
			fluentApi.SetBinding(this._xAxisDisplayBarSubItem, c => c.Visibility, vm => vm.TimeUnitSelectionEnabled, BarItemVisibilityConvertor.FromBoolean);
			fluentApi.SetBinding(this._showEmptyPointsBarCheckItem, c => c.Visibility, vm => vm.IsTimePlot, BarItemVisibilityConvertor.FromBoolean);
			fluentApi.SetBinding(this._graphOnGraphBarCheckItem, c => c.Visibility, vm => vm.CanCombineGraphs, BarItemVisibilityConvertor.FromBoolean);
			fluentApi.SetBinding(this._estimateRateOfChangeBarButtonItem, c => c.Visibility, vm => vm.IsTimePlot, BarItemVisibilityConvertor.FromBoolean);
			fluentApi.SetBinding(this._exportRawDataBarButtonItem, c => c.Visibility, vm => vm.IsExportRawDataVisible, BarItemVisibilityConvertor.FromBoolean);
			fluentApi.SetBinding(this._yAxisDisplayBarSubItem, c => c.Visibility, vm => vm.IsHistogram, BarItemVisibilityConvertor.FromBoolean);

			// Registered after the menu-check trigger for the same property.
			// OnTimeScaleUnitsChanged rescales the axis only when the units differ from
			// PreviousXDisplayUnits.
			fluentApi.SetTrigger(vm => vm.XDisplayUnits, OnTimeScaleUnitsChanged);
            // Reapplies error bars whenever ErrorType changes, including when the per-image or
            // per-well item is clicked.
            fluentApi.SetTrigger(vm => vm.ErrorType, OnErrorCalculationChanged);

		}

        /// <summary>
        /// Maps menu buttons to view model commands; the work itself runs in the view model.
        /// </summary>
        private void BindCommands(MVVMContextFluentAPI<GraphViewModel> fluentApi)
		{
			fluentApi.BindCommand(this._openGraphBarButtonItem, vm => vm.LoadGraph());
			fluentApi.BindCommand(this._saveGraphBarButtonItem, vm => vm.SaveGraph());
			fluentApi.BindCommand(this._saveAsBarButtonItem, vm => vm.SaveGraphAs());
			fluentApi.BindCommand(this._printBarButtonItem, vm => vm.PrintGraph());
			fluentApi.BindCommand(this._closeGraphBarButtonItem, vm => vm.Close());
			fluentApi.BindCommand(this._customizeChartBarButtonItem, vm => vm.LaunchChartCustomization());
			fluentApi.BindCommand(this._estimateRateOfChangeBarButtonItem, vm => vm.OpenRateOfChangeGraph());
			fluentApi.BindCommand(this._exportBarButtonItem, vm => vm.ExportData());
			fluentApi.BindCommand(this._exportRawDataBarButtonItem, vm => vm.ExportRawData());
		}
		#endregion //init

		#region //overrides - display

		/// <summary>
		/// On activation the menu is resynced from the chart. The error-calculation submenu is
		/// shown only when wells have several images, and it is enabled only when an error value is
		/// selected.
		/// </summary>
		protected override void OnActivateView()
        {
            this.HandleBarMenuItems();

            this._errorCalculationTypeBarSubItem.Visibility = this.ViewModel.MultipleImagesPerWell ? BarItemVisibility.Always : BarItemVisibility.Never;
            this._errorCalculationTypeBarSubItem.Enabled = this.ViewModel.ErrorValue != ErrorValue.None;
            // The caption follows the view model's area name; for example, "Well" gives "Per
            // Well".
            this._errorPerWellBarChecktem.Caption = $"Per {this.ViewModel.ImagableAreaName}";
        }

		// activated from the Recent Graphs menu or just after statistics and graph data has been generated
		// SIDE EFFECT:  view model updated with current values from our viewmodel
		private void HandleBarMenuItems()
		{
			this.HandleErrorBarsMenuItemEnabledState();
			this.DetermineXDisplayUnits();
			this.HandleLogYMenuItemEnabledState();
            this.HandleZoomMenuItemsEnabledState();
        }

        // handle pictureBoxes visibility and selections based on current data
        private void HandleErrorBarsMenuItemEnabledState()
		{
            // we take the first errorbar in the series.  since we apply the same errorbar setting to all the series, this will be fine
            DataSourceBasedErrorBars errorBar = (this._chart.Series[0].View as DevExpress.XtraCharts.XYDiagram2DSeriesViewBase).Indicators.OfType<DataSourceBasedErrorBars>().FirstOrDefault();
            if (errorBar is null)
            {
                // its possible the errorbar doesn' exist, if so, return
                return;
            }

            // The negative error data member names the statistic. Either standard-deviation member
            // (per image or per well) selects StandardDeviation, and any other member selects
            // StandardError. ErrorValue.None is never set here, because the method has already
            // returned when no error bar exists.
            string usedErrorBarDataMember = errorBar.NegativeErrorDataMember;
            if (usedErrorBarDataMember == "StandardDeviationPerImage" || usedErrorBarDataMember == "StandardDeviationPerWell")
            {
                this.ViewModel.ErrorValue = ErrorValue.StandardDeviation;
            }
            else
            {
                this.ViewModel.ErrorValue = ErrorValue.StandardError;
            }

            // Plus maps to Up, Minus to Down, and anything else to Both.
            if (errorBar.Direction == ErrorBarDirection.Plus)
			{
				this.ViewModel.ErrorDirection = ErrorDirection.Up;
			}
			else if (errorBar.Direction == ErrorBarDirection.Minus)
			{
				this.ViewModel.ErrorDirection = ErrorDirection.Down;
			}
			else
			{
				this.ViewModel.ErrorDirection = ErrorDirection.Both;
			}
		}

		/// <summary>
		/// Infers the current X units from the first series' argument column: Scan means Date,
		/// DaysElapsed means Days, and anything else means Hours. It is skipped when TimePlot is
		/// null.
		/// </summary>
		private void DetermineXDisplayUnits()
		{
			if (this.ViewModel.TimePlot == null)
			{
				return;
			}

			XScaleUnits xDisplayUnit;
			string argMember = this._chart.Series[0].ArgumentDataMember;
			if (argMember == "Scan")
			{
				xDisplayUnit = XScaleUnits.Date;
			}
			else if (argMember == "DaysElapsed")
			{
				xDisplayUnit = XScaleUnits.Days;
			}
			else
			{
				xDisplayUnit = XScaleUnits.Hours;
			}

			// PreviousXDisplayUnits is set before the view model, so the XDisplayUnits trigger
			// sees no change and does not rescale a chart that already uses these units.
			this.PreviousXDisplayUnits = xDisplayUnit;
			this.ViewModel.XDisplayUnits = xDisplayUnit;
		}

		private void HandleLogYMenuItemEnabledState()
		{
			// Copies the primary Y axis log flag into the view model; through its trigger, every Y
			// axis then takes the same value.
			this.ViewModel.UseLogarithmicYAxis = (this._chart.Diagram as XYDiagram).AxisY.Logarithmic;
		}

		/// <summary>
		/// Zoom out and reset are enabled only while the chart is zoomed in, and zoom in only while
		/// further zoom is possible.
		/// </summary>
		private void HandleZoomMenuItemsEnabledState()
		{
			this._zoomOutBarButtonItem.Enabled = this._chart.IsZoomedIn();
            this._zoomResetBarButtonItem.Enabled = this._chart.IsZoomedIn();
            this._zoomInBarButtonItem.Enabled = !this._chart.IsAtMaxZoomIn();
        }

        #endregion //overrides

        #region //eventing

        private void OnChartZoom(object sender, ChartZoomEventArgs e)
        {
            this.HandleZoomMenuItemsEnabledState();
        }

        /// <summary>
        /// Updates the host form's caption, and does nothing while the view is not on a form.
        /// </summary>
        private void OnGraphTitleChanged(string graphTitle)
		{
			Form form = this.FindForm();
			if (form != null)
			{
				form.Text = graphTitle;
			}
		}

		/// <summary>
		/// Renders the chart to PNG in memory and hands a copy of the image to the view model's
		/// SaveImage.
		/// </summary>
		private void OnSaveAsImageClick(object sender, ItemClickEventArgs e)
		{
			// A null chart is reported through the graph-export message service instead of being
			// rendered.
			if (this._chart == null)
			{
				this.ViewModel.GraphExportMessageService.GraphGatheringDataError(this);
				return;
			}
			Image image;
			using (MemoryStream memory = new MemoryStream())
			{
				this._chart.ExportToImage(memory, ImageFormat.Png);
				memory.Position = 0;
				using (Image streamImage = Image.FromStream(memory))
				{
					// Copying into a new Bitmap detaches the image from the stream. An image
					// loaded by Image.FromStream needs its stream to stay open, and both the
					// stream and that image are disposed here.
					image = new Bitmap(streamImage);
				}
			}

			if (image == null)
			{
				this.ViewModel.GraphExportMessageService.GraphGatheringDataError(this);
				return;
			}
			this.ViewModel.SaveImage(image);
		}
		#endregion eventing

		#region //IGraphViewService implementation

		/// <summary>
		/// Sets a solid white background and adds titles for the graph type. Time plots use the
		/// graph tables' title and subtitle, histograms use the graph title with item count and
		/// covered area, and any other type throws UnexpectedCaseException. It then enables runtime
		/// hit testing, used by the CalcHitInfo calls in the handlers below, and sets a shared
		/// crosshair label with value lines.
		/// </summary>
		void IGraphViewService.InitializeChart()
		{
			this._chart.BackColor = Color.White;
			this._chart.FillStyle.FillMode = FillMode.Solid;
			if (this.ViewModel.IsTimePlot)
			{
				TimePlotGraphTitlesBuilder titleBuilder = new TimePlotGraphTitlesBuilder()
															.UsingMainTitle(this.ViewModel.TimePlot.GraphTables.Title)
															.UsingSubTitle(this.ViewModel.TimePlot.GraphTables.SubTitle)
															.Build();
				this._chart.Titles.Add(titleBuilder.MainTitle);
				if (titleBuilder.HasSubTitle)
				{
					this._chart.Titles.Add(titleBuilder.SubTitle);
				}
			}
			else if (this.ViewModel.IsHistogram)
			{
				HistogramGraphTitlesBuilder titleBuilder = new HistogramGraphTitlesBuilder()
																.UsingMainTitle(this.ViewModel.Histogram.GraphTitle)
																.UsingItemCount(this.ViewModel.Histogram.Data.ItemCount)
																.UsingAreaMmSq(this.ViewModel.Histogram.Spec.CoveredAreaMmSq)
																.Build();
				this._chart.Titles.Add(titleBuilder.MainTitle);
				if (titleBuilder.HasSubTitle)
				{
					this._chart.Titles.Add(titleBuilder.SubTitle);
				}
			}
			else
			{
				throw new UnexpectedCaseException("Unable to create chart for unknown graph type");
			}

			// RuntimeHitTesting - start
			this._chart.RuntimeHitTesting = true;//solletra-3022

			//solletra-3024
			this._chart.CrosshairOptions.CrosshairLabelMode = CrosshairLabelMode.ShowCommonForAllSeries;
			this._chart.CrosshairOptions.ShowValueLine = true;
			this._chart.CrosshairOptions.HighlightPoints = false;
			this._chart.CrosshairOptions.ArgumentLineColor = SolletraWinConstants.BackColorLight;
			this._chart.CrosshairOptions.ValueLineColor = SolletraWinConstants.BackColorLight;
		}

		/// <summary>
		/// Collects the distinct GraphID values of every series whose data source is a DataTable;
		/// other series are skipped. Each table needs a Guid column named GraphID.
		/// </summary>
		private IEnumerable<Guid> GetGraphIdsForAllSeries()
		{
			List<Guid> allGraphIds = new List<Guid>();
			for (int i = 0; i < this._chart.Series.Count; i++)
			{
				DataTable dt = this._chart.Series[i].DataSource as DataTable;
				if (dt is null)
				{
					continue;
				}

				// Union keeps the list free of duplicates across series, so two series from the
				// same graph contribute one ID.
				allGraphIds = dt.AsEnumerable().Select(f => f.Field<Guid>("GraphID")).Distinct().Union(allGraphIds).ToList();
			}
			return allGraphIds;
		}
		/// <summary>
		/// Clears and rebuilds every series for the current graph type, then styles the diagram
		/// with the chart's current back color and fill mode. The diagram therefore takes the white
		/// solid fill only if InitializeChart has already run.
		/// </summary>
		void IGraphViewService.InitializeChartData()
		{
			this._chart.Series.Clear();
			if (this.ViewModel.IsTimePlot)
			{
				this.InitializeTimePlot();
			}
			else if (this.ViewModel.IsHistogram)
			{
				this.InitializeHistogramChart();
			}
			new DiagramBuilder<XYDiagram>().WithDiagram(this._chart.Diagram as XYDiagram)
											.UsingColor(this._chart.BackColor)
											.UsingFillMode(this._chart.FillStyle.FillMode)
											.Build();
		}
		/// <summary>
		/// Records the vessel's palette name before building: the replicate palette when grouping
		/// by replicates, otherwise the default. It then chooses the single-scan or multi-scan
		/// builder.
		/// </summary>
		private void InitializeTimePlot()
		{
			RegionGroup groupBy = this.ViewModel.SupportData.Vessel.GroupBy;
			this.ViewModel.SupportData.Vessel.PaletteName = groupBy == RegionGroup.Replicates ? ReplicatePaletteName : DefaultPalette.Name;
			this._currentPalette = this.ViewModel.SupportData.Vessel.PaletteName;
			if (this.ViewModel.IsSingleScan)
			{
				// 2.  nothing really special needed for single scan, other than reseting the current color palette (which was done above)
				this.InitializeSingleScanTimePlotChart();
			}
			else
			{
				// 1.  set up common time plot items (titles, etc
				this.InitializeTimePlotChart();
			}
		}
		/// <summary>
		/// Single-scan plots hide the legend and disable dropping onto the chart.
		/// </summary>
		private void InitializeSingleScanTimePlotChart()
		{
			new TimePlotSingleScanGraphBuilder().WithChartControl(this._chart)
												.WithViewModel(this.ViewModel)
												.Build();

			this._chart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this._dragDropBuilder.SetAllowDrop(false);
		}
		/// <summary>
		/// Builds the multi-scan plot and styles the legend. It then captures the colors, markers
		/// and sizes of the built line series and hands them, with the time plot, user,
		/// preferences, replicate palette and Y-axis title, to the drag-drop builder.
		/// </summary>
		private void InitializeTimePlotChart()
		{
			// new successful graphing single and graph on graph
			new TimePlotGraphBuilder().WithChartControl(this._chart)
										.WithViewModel(this.ViewModel)
										.Build();

			this._chart.Legend.UseCheckBoxes = false;
			this._chart.Legend.BackColor = Color.White;
			this._chart.Legend.Font = new Font("Arial", 8);
			this._chart.Legend.TextColor = Color.Black;
			this._chart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;

			//添加颜色，marker和size_table
			this._customPalette = this.GetLineSeriesColors();
			this._customMarkerKind = this.GetLineSeriesMarkerKinds();
			this._customMarkerSize = this.GetLineSeriesMarkerSize();

			GraphTableCollection collection = this.ViewModel.TimePlot.GraphTables;
			Dictionary<string, Color> replicatePalette = this.ViewModel.SupportData.RetrieveReplicatePalette(collection);

			var yAxis = (this._chart.Diagram as XYDiagram).AxisY;
			this._dragDropBuilder
				.SetAllowDrop(true)
				.SetTimePlotData(this.ViewModel.TimePlot)
				.SetUser(this.ViewModel.TimePlot.SupportData.User)
				.SetUserPrefs(this.ViewModel.TimePlot.SupportData.Preferences)
				.SetReplicatePalette(replicatePalette)
				.SetCustomPalette(this._customPalette)
				.SetCustomMarkerKind(this._customMarkerKind)
				.SetCustomMarkerSize(this._customMarkerSize)
				.SetYAxisTitle(yAxis.Title.Text.ToString());

			// graph on graph here
			if (this.ViewModel.IsGraphOnGraph && this.ViewModel.CombinedGraphs.Count > 1)
			{
				// Secondary graphs are overlaid only in graph-on-graph mode with more than one
				// combined graph.
				this.InitializeTimePlotChartGraphOnGraphs();
			}
		}
		/// <summary>
		/// Overlays every combined graph after the first, which InitializeTimePlotChart already
		/// drew as the primary. Secondary Y axes are cleared first, so axes from an earlier build
		/// are not kept.
		/// </summary>
		private void InitializeTimePlotChartGraphOnGraphs()
		{
			// add the other graph data to construct a graph on graph.
			XYDiagram diagram = this._chart.Diagram as XYDiagram;
			diagram.SecondaryAxesY.Clear();
			for (int i = 1; i < this.ViewModel.CombinedGraphs.Count; ++i)
			{
				TimePlotGraphData secondaryTimePlot = this.ViewModel.CombinedGraphs[i];

				new TimePlotGraphOnGraphBuilder().WithChartControl(this._chart)
													.WithViewModel(this.ViewModel)
													.WithSecondaryGraph(secondaryTimePlot)
													.Build();
			}
		}

		/// <summary>
		/// Histograms hide the legend and disallow drops.
		/// </summary>
		private void InitializeHistogramChart()
		{
			new HistogramGraphBuilder().WithChartControl(this._chart)
										.WithViewModel(this.ViewModel)
										.Build();
			this._chart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
			this._dragDropBuilder.SetAllowDrop(false);
		}




		#region //timeplot methods

		/// <summary>
		/// What the series color will be for a timeplot series
		/// </summary>
		/// <param name="seriesName"></param>
		/// <param name="seriesIndex"></param>
		/// <param name="viewModel"></param>
		/// <param name="palette">only used when the graph doesn' support replicates</param>
		public static Color GetColorForTimePlotSeries(string seriesName, int seriesIndex, GraphViewModelBase viewModel, Palette palette, bool useReplicates)
		{
			Color color;
			if (useReplicates)
			{
				// we don't care about specific wells or images here.   we are the targets of GraphViewModelBase.GetGraphTableCollection
				// that has flattened the wells/images down to replicates identified by series name
				color = viewModel.SupportData.RetrieveReplicateColor(viewModel.SupportsReplicates, seriesName);
			}
			else
			{
				// Wraps the index into the palette by repeated subtraction; for example, index 10
				// with an 8-color palette uses color 2.
				while (seriesIndex >= palette.Count)
				{
					seriesIndex -= palette.Count; // cycle back through the same colors as needed
				}
				color = palette[seriesIndex].Color;
			}
			return color;
		}

		/// <summary>
		/// Pairs the series color with one of the six MarkerStyles. Without replicates, the marker
		/// advances each time the palette wraps, so with 8 colors indices 0 to 7 get Circle and 8
		/// to 15 get Square. With replicates, the marker index is the number of series already on
		/// the chart that share the color.
		/// </summary>
		public static Tuple<Color, MarkerKind> GetColorAndMarkerForTimePlotSeries(string seriesName, int seriesIndex, ChartControl chart, GraphViewModelBase viewModel, Palette palette, bool useReplicates)
		{
			Color color = GetColorForTimePlotSeries(seriesName, seriesIndex, viewModel, palette, useReplicates);

			// we can have a maximum of 6 unique marker pictures.  and it has to be public property at that.  
			MarkerKind[] markers = MarkerStyles.ToArray();
			MarkerKind mk;
			if (useReplicates)
			{
				// we actually only use the color as the key, since we don't have a cced on the viewmodel
				int idx = chart.Series.Cast<Series>().Count(s => s.View.Color == color); // idx should always be > 1 because we just add in new consecutive order
				// For example, when two series already use this color the index is 2, giving
				// Triangle. The modulo keeps the index inside the six markers once more than six
				// series share a color.
				mk = markers[idx % markers.Length];
			}
			else
			{
				// For example, seriesIndex 10 with 8 colors gives 10 / 8 = 1 and 1 % 6 = 1, so
				// Square.
				mk = markers[seriesIndex / palette.Count % markers.Length];
			}
			return Tuple.Create(color, mk);
		}
		/// <summary>
		/// A new GUID name is generated on each call, so every call adds another palette to both
		/// repositories instead of replacing an earlier one.
		/// </summary>
		public static void CreateSingleScanPalette(DataTable timePlotTable, ChartControl chart, GraphViewModelBase viewModel, Palette palette, bool useReplicates)
		{
			// cycle through the data table and specify the palette color for this row.
			// single scans has one non-changing palette with one entry for each data point/row.
			string paletteName = Guid.NewGuid().ToString();
			Palette singleScanPalette = new Palette(paletteName);
			for (int i = 0; i < timePlotTable.Rows.Count; i++)
			{
				// The row index serves as the series index, so without replicates the colors cycle
				// through the palette row by row. Each row needs a string SeriesName column.
				Color color = GetColorForTimePlotSeries(timePlotTable.Rows[i].Field<string>("SeriesName"),
														i,
														viewModel,
														palette,
														useReplicates);
				singleScanPalette.Add(color);
			}

			chart.PaletteRepository.Add(paletteName, singleScanPalette);
			chart.IndicatorsPaletteRepository.Add(paletteName, singleScanPalette);

			// Selecting the palette by name on the chart and on its indicators makes points and
			// indicators draw from the same colors.
			chart.PaletteName = paletteName;
			chart.IndicatorsPaletteName = paletteName;
		}

		#endregion timeplot section

		/// <summary>
		/// Snapshots the chart for saving: the serialized layout, axis ranges, current palette
		/// name, the DataTables behind the series, and one legend title per series. A series
		/// without its own legend gets the chart legend's title.
		/// </summary>
		GraphCustomizationData IGraphViewService.GetGraphCustomizationData()
		{
			byte[] chartLayout = this._chart.SerializeChartLayout();
			GraphRanges ranges = this._chart.GetChartRanges();
			string paletteName = this._currentPalette;
			// Only series backed by a DataTable contribute data, in series order.
			DataTable[] seriesData = this._chart.Series.Cast<Series>().Where(p => p.DataSource is DataTable).Select(f => f.DataSource as DataTable).ToArray();
			List<string> titles = new List<string>();
			foreach (var item in this._chart.Series)
			{
				Legend legend = (item as Series).Legend;
				if (legend == null)
				{
					titles.Add(this._chart.Legend.Title.Text);
					continue;
				}
				titles.Add(legend.Title.Text);
			}
			return new GraphCustomizationData(chartLayout, titles, seriesData, paletteName, ranges);
		}

		/// <summary>
		/// Restores a saved snapshot: the layout with its legend titles, the ranges and the palette
		/// name. It then reattaches each saved table to the series at the same position and tags
		/// that series' view with the position. A null snapshot leaves the chart unchanged.
		/// </summary>
		void IGraphViewService.SetGraphCustomizations(GraphCustomizationData graphCustomizations)
		{
			try
			{
				if (graphCustomizations != null)
				{
					this._chart.DeserializeChartLayout(graphCustomizations.ChartLayout, graphCustomizations.LegendTitles);
					this._chart.SetChartRanges(graphCustomizations.Ranges);

					this._currentPalette = graphCustomizations.PaletteName;

					for (int i = 0; i < graphCustomizations.SeriesData.Length; i++)
					{
						this._chart.Series[i].DataSource = graphCustomizations.SeriesData[i];
						// View.Tag holds the series index that OnChartMouseDoubleClick passes to
						// OpenVessel.
						this._chart.Series[i].View.Tag = i;
					}
				}
			}
			catch (Exception ex)
			{
				// Failures are traced and logged but not rethrown or shown, so any steps completed
				// before the failure stay applied.
				SnTrace.WriteLine("Exception when trying to set devexpress chart layout customizations.");
				SnTrace.WriteLine(ex);
				GUILogger.Instance.WriteLog(ex);
			}
		}

		/// <summary>
		/// Opens the customization dialog on a snapshot of the current chart. Only when the user
		/// confirms with OK does it apply the returned layout and rebuild what the reload disturbs;
		/// cancelling changes nothing.
		/// </summary>
		void IGraphViewService.CustomizeChart()
		{
			if (this._chart == null)
			{
				return;
			}

			DataTable[] origData;
			// The original layout, legend titles and per-series tables are captured so the tables
			// can be put back after the dialog's layout is loaded; ranges are passed as null.
			byte[] origParams = this._chart.SerializeChartLayout();

			List<string> origDsLegendTitles = new List<string>();
			foreach (var item in this._chart.Series)
			{
				Legend legend = (item as Series).Legend;
				if (legend == null)
				{
					origDsLegendTitles.Add(this._chart.Legend.Title.Text);
				}
				else
				{
					origDsLegendTitles.Add(legend.Title.Text);
				}
			}
			origData = new DataTable[this._chart.Series.Count];
			for (int i = 0; i < origData.Length; i++)
			{
				origData[i] = this._chart.Series[i].DataSource as DataTable;
			}
			GraphCustomizationData customizationData = new GraphCustomizationData(origParams, origDsLegendTitles, origData, this._currentPalette, null);

			// The combined graphs travel with the snapshot into the dialog.
			customizationData.TimePlotList = this.ViewModel.CombinedGraphs;

			// let's get customizationData
			GraphCustomizationViewModel customizeViewModel = null;
			// The dialog creates its own view model. This callback captures it and initializes it
			// with the user preferences and the snapshot, so its CustomizationData can be read
			// after the dialog closes.
			Action<GraphCustomizationViewModel> initializeCustomizationViewModel = vm =>
			{
				customizeViewModel = vm;
				vm.Initialize(this.ViewModel.SupportData.Preferences, customizationData);
			};
			if (ServiceContainer.Default.GetRequiredService<IWindowingService>()
								.ShowDialog<GraphCustomizationViewModel>(this, "GraphingExporting.GraphCustomization", "Graph Customization", this.ViewModel, null, initializeCustomizationViewModel) == MessageResult.OK
					&& customizeViewModel != null)
			{
				GraphCustomizationData newSettings = customizeViewModel.CustomizationData;
				// After the new layout is loaded, the tables captured before the dialog are
				// reattached by position.
				this._chart.DeserializeChartLayout(newSettings.ChartLayout, newSettings.LegendTitles);
				for (int i = 0; i < origData.Length; i++)
				{
					Series series = this._chart.Series[i];
					DataTable dt = origData[i];
					series.DataSource = dt;
					// For multi-scan time plots, the view Tag becomes the index of the graph table
					// whose name matches the series table; the double-click handler uses it as the
					// series index. FindIndex gives -1 when no name matches.
					if (this.ViewModel.IsTimePlot && !this.ViewModel.IsSingleScan)
					{
						(series.View as LineSeriesView).Tag = this.ViewModel.TimePlot.GraphTables.FindIndex(g => g.TableName.Equals(dt.TableName));
					}
				}
				// Error bars are rebuilt from the view model settings on top of the loaded layout.
				this.ApplyErrorBarsSettings();

				// reset the crosshair and slection back to defaults which have been disturbed by importing
				this._chart.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
				this._chart.SelectionMode = ElementSelectionMode.None;
				this._currentPalette = newSettings.PaletteName;
				// The palette and marker caches are refreshed from the new series views and pushed
				// to the drag-drop builder together with the current Y-axis title.
				this._customPalette = this.GetLineSeriesColors();
				this._customMarkerKind = this.GetLineSeriesMarkerKinds();
				this._customMarkerSize = this.GetLineSeriesMarkerSize();
				var yAxis = (this._chart.Diagram as XYDiagram).AxisY;
				this._dragDropBuilder.SetCustomPalette(this._customPalette)
										.SetCustomMarkerKind(this._customMarkerKind)
										.SetCustomMarkerSize(this._customMarkerSize)
										.SetYAxisTitle(yAxis.Title.Text.ToString());

				// Ranges are applied after the data is reattached, and then the zoom items are
				// refreshed for the new ranges.
				this._chart.SetChartRanges(newSettings.Ranges);
				this.HandleZoomMenuItemsEnabledState();
            }
		}

		#endregion

		#region //InitializeChart helpers

		/// <summary>
		/// Saves the appearance, palette, per-axis interlacing and gridlines, and the legend
		/// layout. It then switches to the Light appearance, the black-and-white palette, plain
		/// axes and a top-left, left-to-right legend.
		/// </summary>
		private void ChangeToPrintMode()
		{
			// Backup all settings so we can restore them when standard mode is invoked
			Legend legend = this._chart.Legend;
			this._screenModeSettings = new ScreenModeSettings()
			{
				AppearanceName = this._chart.AppearanceName,
				PaletteName = this._chart.PaletteName,
				LegendCheckBoxes = legend.UseCheckBoxes,
				LegendDirection = legend.Direction,
				LegendAlignmentHorizontal = legend.AlignmentHorizontal,
				LegendAlignmentVertical = legend.AlignmentVertical,
				LegendMaxHorizontalPercentage = legend.MaxHorizontalPercentage
			};

			// Set defaults for print/export
			this._chart.AppearanceName = "Light";
			this._chart.PaletteName = Palettes.BlackAndWhite.Name;

			// Appearance and palette are saved and changed before this check, so they still switch
			// when the diagram is not an XYDiagram.
			XYDiagram diagram = this._chart.Diagram as XYDiagram;
			if (diagram == null)
			{
				return;
			}

			foreach (Axis2D axis in diagram.GetAllAxesX())
			{
				// The tuple stores Interlaced first and GridLines.Visible second, keyed by the
				// axis object.
				this._screenModeSettings.XAxisSettings.Add(axis, new Tuple<bool, bool>(axis.Interlaced, axis.GridLines.Visible));
				axis.Interlaced = false;
				axis.GridLines.Visible = false;
			}
			foreach (Axis2D axis in diagram.GetAllAxesY())
			{
				this._screenModeSettings.YAxisSettings.Add(axis, new Tuple<bool, bool>(axis.Interlaced, axis.GridLines.Visible));
				axis.Interlaced = false;
				axis.GridLines.Visible = false;
			}
			// Set Legend to default to top left and with max 50%
			legend.UseCheckBoxes = false;
			legend.AlignmentVertical = LegendAlignmentVertical.Top;
			legend.AlignmentHorizontal = LegendAlignmentHorizontal.Left;
			legend.MaxHorizontalPercentage = 50;
			legend.Direction = LegendDirection.LeftToRight;
		}

		private void RevertToScreenMode()
		{
			// The screen settings are kept when print mode begins; before that there is nothing to revert.
			if (this._screenModeSettings == null)
			{
				return;
			}
			// Appearance and palette are restored even when the diagram check below returns early.
			this._chart.AppearanceName = this._screenModeSettings.AppearanceName;
			this._chart.PaletteName = this._screenModeSettings.PaletteName;
			XYDiagram diagram = this._chart.Diagram as XYDiagram;
			if (diagram == null)
			{
				return;
			}
			// Each axis is looked up in the dictionaries filled by ChangeToPrintMode, so the axes
			// present now must be the ones recorded then.
			foreach (Axis2D axis in diagram.GetAllAxesX())
			{
				axis.Interlaced = this._screenModeSettings.XAxisSettings[axis].Item1;
				axis.GridLines.Visible = this._screenModeSettings.XAxisSettings[axis].Item2;
			}
			foreach (Axis2D axis in diagram.GetAllAxesY())
			{
				axis.Interlaced = this._screenModeSettings.YAxisSettings[axis].Item1;
				axis.GridLines.Visible = this._screenModeSettings.YAxisSettings[axis].Item2;
			}
			Legend legend = this._chart.Legend;
			legend.UseCheckBoxes = this._screenModeSettings.LegendCheckBoxes;
			legend.AlignmentVertical = this._screenModeSettings.LegendAlignmentVertical;
			legend.AlignmentHorizontal = this._screenModeSettings.LegendAlignmentHorizontal;
			legend.Direction = this._screenModeSettings.LegendDirection;
			legend.MaxHorizontalPercentage = this._screenModeSettings.LegendMaxHorizontalPercentage;
		}

        /// <summary>
        /// Prints the chart through GraphPrintTool using the host form's icon, so the view must be
        /// on a form.
        /// </summary>
        public void PrintGraph()
        {
            GraphPrintTool graphPrintTool = new GraphPrintTool(this, FindForm().Icon, _chart);
            graphPrintTool.Print();
        }

        #endregion

        #region //eventing
        /// <summary>
        /// Keeps unCheckedSeriesIndexes in step with the legend check boxes. Events are ignored
        /// while inUpdate is set or when the checked element is not a Series.
        /// </summary>
        private void OnChartLegendItemChecked(object sender, LegendItemCheckedEventArgs e)
		{
			if (this.inUpdate)
			{
				return;
			}

			if ((e.CheckedElement as Series) is null)
			{
				return;
			}

			if (e.NewCheckState)
			{
				// Removing an index that is not in the list does nothing.
				this.unCheckedSeriesIndexes.Remove(this._chart.Series.IndexOf(e.CheckedElement as Series));
			}
			else
			{
				this.unCheckedSeriesIndexes.Add(this._chart.Series.IndexOf(e.CheckedElement as Series));
			}
		}
		/// <summary>
		/// True only for a multi-scan time plot whose metric reports AffectedByJobAnalysisFilter as
		/// false. A null plot or metric, a single scan and a histogram all give false.
		/// </summary>
		bool IsVesselMetric => this.ViewModel.IsTimePlot && !this.ViewModel.IsSingleScan ? this.ViewModel?.TimePlot?.Metric?.AffectedByJobAnalysisFilter == false : this.ViewModel.IsHistogram ? false : false;
		/// <summary>
		/// Double-clicking a point of a time plot opens the vessel at that point's scan time. The
		/// series index comes from the row position for single scans and from the series view Tag
		/// otherwise.
		/// </summary>
		private void OnChartMouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (!this.ViewModel.IsTimePlot)
			{
				return;
			}

			var hitInfo = this._chart.CalcHitInfo(e.Location, true);
			if (hitInfo is null)
			{
				return;
			}
			SeriesPoint seriesPoint = null;
			if (hitInfo.InSeries)
			{
				seriesPoint = hitInfo.SeriesPoint;
			}

			if (seriesPoint is null)
			{
				return;
			}

			// Points carry their DataRowView in Tag, and that row supplies the Scan timestamp.
			if (!(seriesPoint.Tag is DataRowView row))
			{
				// no selection, can't do anything, button callback should prevent us from getting here at all
				return;
			}

			int seriesIndex;

			// A series whose source is not a DataTable cannot be matched to a graph table, so
			// nothing opens.
			if (!(((Series)hitInfo.Series).DataSource is DataTable every4thScanGraphTable))
			{
				return;
			}

			//remember single scan is 1 big series with each scan as its own argument, because they are all
			//part of one series, the one series does not have an index or set of indices we can determine
			//we need to get the relationship based on the scan value
			if (this.ViewModel.IsSingleScan)
			{
				seriesIndex = every4thScanGraphTable.Rows.IndexOf(row.Row);
			}
			else
			{
				// The Tag is set by the builders, SetGraphCustomizations or CustomizeChart, and
				// the cast requires it to be an int.
				seriesIndex = (int)hitInfo.Series.View.Tag;
			}
			// Finds the graph table by the name of the series' table.
			GraphTable selectedSeriesGraphTable = this.ViewModel.FindGraphTableByName(every4thScanGraphTable.TableName);
			this.ViewModel.OpenVessel((DateTime)row["Scan"], seriesIndex, selectedSeriesGraphTable);
		}

		/// <summary>
		/// Applies hover highlighting to series, for multi-scan time plots only.
		/// </summary>
		private void OnChartCustomDrawSeries(object sender, CustomDrawSeriesEventArgs e)
		{
			if (!this.ViewModel.IsTimePlot || this.ViewModel.IsSingleScan)
			{
				return;
			}

			if (ReferenceEquals(this.currentSeries, e.Series))
			{
				// Picks a highlight color that differs from the current legend text. Blue has hue
				// 240, so text with hue 200 (difference 40) turns green, while red or black text
				// (hue 0, difference 240) turns blue.
				if (Math.Abs(Color.Blue.GetHue() - e.LegendTextColor.GetHue()) < 60)
				{
					e.LegendTextColor = Color.Green;
				}
				else
				{
					e.LegendTextColor = Color.Blue;
				}
			}

			// Doubles line thickness and marker size for the series whose legend entry is hovered;
			// for example, a line of 2 with markers of 8 draws as 4 and 16.
			if (ReferenceEquals(this.currentLegendSeries, e.Series))
			{

				(e.SeriesDrawOptions as LineDrawOptions).LineStyle.Thickness *= 2;
				(e.SeriesDrawOptions as PointDrawOptions).Marker.Size *= 2;
			}
		}


		/// <summary>
		/// While a point is hovered, the point at that argument in the hovered series gets the
		/// series marker size plus 7 (so 8 becomes 15), and every other point is reset to the
		/// series size. Nothing changes when no point is hovered.
		/// </summary>
		private void OnChartCustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
		{
			if (!this.ViewModel.IsTimePlot || this.ViewModel.IsSingleScan)
			{
				return;
			}

			if (this.currentPoint != null)
			{
				LineSeriesView view = e.Series.View as LineSeriesView;
				SimpleMarker marker = (e.SeriesDrawOptions as PointDrawOptions).Marker;

				if (e.SeriesPoint.Argument == this.currentPoint.Argument
					&& ReferenceEquals(e.Series, this.currentSeries))
				{
					marker.Size = view.LineMarkerOptions.Size + 7;

				}
				else
				{
					marker.Size = view.LineMarkerOptions.Size;
				}
			}
		}

		/// <summary>
		/// Records what the mouse is over for the draw handlers. A legend entry sets
		/// currentLegendSeries, a series in the plot sets currentSeries, and a point sets
		/// currentPoint; each is cleared when the mouse leaves that kind of element.
		/// </summary>
		private void OnChartObjectHotTracked(object sender, HotTrackEventArgs e)
		{
			if (!this.ViewModel.IsTimePlot || this.ViewModel.IsSingleScan)
			{
				return;
			}

			// solletra-3025:  if the series legend is selected, show select the series
			if (e.HitInfo.InLegend && e.HitInfo.InSeries)
			{
				this.currentLegendSeries = e.HitInfo.Series;
			}
			else
			{
				this.currentLegendSeries = null;
			}

			if (!e.HitInfo.InLegend && e.HitInfo.InSeries)
			{
				this.currentSeries = e.HitInfo.Series;

			}
			else
			{
				this.currentSeries = null;
			}

			// Hitting the same point that is already stored leaves it unchanged.
			if (e.HitInfo.SeriesPoint != null && !ReferenceEquals(this.currentPoint, e.HitInfo.SeriesPoint))
			{
				this.currentPoint = e.HitInfo.SeriesPoint;
			}
			else if (e.HitInfo.SeriesPoint == null)
			{
				this.currentPoint = null;
			}
		}

		/// <summary>
		/// Routes crosshair drawing: multi-scan time plots get time headers and formatted values,
		/// and histograms a bin description. Single scans keep the default crosshair.
		/// </summary>
		private void OnChartCustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
		{
			if (this.ViewModel.IsTimePlot && !this.ViewModel.IsSingleScan)
			{
				this.HandleTimePlotCrossHair(e);
			}
			else if (this.ViewModel.IsHistogram)
			{
				this.HandleHistogramCrosshair(e);
			}
		}

		/// <summary>
		/// When the cursor is not exactly on a series point, headers are blanked and labels hidden,
		/// so the crosshair shows only its lines.
		/// </summary>
		private void HandleTimePlotCrossHair(CustomDrawCrosshairEventArgs e)
		{
			if (!this._chart.CalcHitInfo(this._chart.PointToClient(Cursor.Position), true).InSeriesPoint)
			{
				foreach (CrosshairElementGroup elementGroup in e.CrosshairElementGroups)
				{
					elementGroup.HeaderElement.Text = string.Empty;
					foreach (CrosshairElement element in elementGroup.CrosshairElements)
					{ 
						element.LabelElement.Visible = false;
					}
				}
				return;
			}

			foreach (CrosshairElementGroup elementGroup in e.CrosshairElementGroups)
			{
				// The first point's row in the header gives the scan time and GraphID. In
				// graph-on-graph mode the graph is looked up among the combined graphs, falling
				// back to the primary time plot.
				DataRowView row = elementGroup.HeaderElement.SeriesPoints.FirstOrDefault()?.Tag as DataRowView;
				if (row is null)
				{
					elementGroup.HeaderElement.Visible = false;
				}
				else
				{
					DateTime timepoint = (DateTime)row["Scan"];
					Guid graphID = (Guid)row["GraphID"];
					TimePlotGraphData currentGraph = this.ViewModel.IsGraphOnGraph ? this.ViewModel.CombinedGraphs.FirstOrDefault(g => g.GraphID.Equals(graphID)) : this.ViewModel.TimePlot;
					currentGraph = currentGraph ?? this.ViewModel.TimePlot;
					// Elapsed time is measured from that graph's own initial scan, so overlaid
					// graphs with different starts show different offsets for the same timestamp.
					// The timestamp follows in the "g" short date-and-time format.
					TimeSpan spanFromInit = timepoint - currentGraph.GraphTables.InitialScan.ToDateTime();
					elementGroup.HeaderElement.Text = $"{spanFromInit.FormatRelativeTime(false, false, true)} ({timepoint:g})";
				}

				foreach (CrosshairElement element in elementGroup.CrosshairElements)
				{
					// Each raw value's default text in the label is replaced by its display form,
					// using the value narrowed to float.
					foreach (double val in element.SeriesPoint.Values)
					{
						string originalValue = this.ConvertToDisplayValue((float)val);
						string modifiedValue = element.LabelElement.Text.Replace($"{val}", $"{originalValue}");
						element.LabelElement.Text = modifiedValue;
					}
				}
			}
		}

		/// <summary>
		/// If the associated metric is associated with the vessel/well and not affected by the plate/joboverview filter, displays 4 decimal places.
		/// Otherwise, always returns the value of the metric as shown on the graph.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private string ConvertToDisplayValue(float value) => this.IsVesselMetric ? value.ToFormattedString(true, 4) : this.GetDisplayValue(value);

		/// <summary>
		/// Returns to string value of the value (if float.NaN returns null)
		/// If the value is an integer between .001 and 10000, it will display the value.
		/// Otherwise, it will display three significant digits.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		private string GetDisplayValue(float val)
		{
			// float.Equals treats NaN as equal to NaN, so this catches NaN where == would not.
			if (val.Equals(float.NaN))
			{
				return null;
			}
			else if (this.UseTrueValueForDisplay(val))
			{
				// For example, 250 is printed as "250".
				return val.ToString();
			}
			else
			{
				// Non-integers and values outside the range, such as 0.5 or 12000, get four
				// decimals for vessel metrics or three significant digits otherwise.
				return this.IsVesselMetric ? val.ToFormattedString(true, 4) : SnMath.DisplayWithSignificantDigits(val, 3);
			}
		}

		/// <summary>
		/// Returns true if the value is an integer between .001 and 10000
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		private bool UseTrueValueForDisplay(float val)
		{
			// The upper bound is exclusive, and since only integers pass, the effective range is 1
			// to 9999; 0 falls below .001.
			bool outOfRange = val >= 10000 || val < .001;
			bool isInt = val % 1 == 0;
			return !outOfRange && isInt;
		}

		/// <summary>
		/// Uses only the first crosshair group and its first element. The label is rewritten as the
		/// bin count, both bounds and the metric units, for example "42 values between 1 and 2"
		/// followed by the units.
		/// </summary>
		private void HandleHistogramCrosshair(CustomDrawCrosshairEventArgs e)
		{
			CrosshairElementGroup crossHairGroup = e.CrosshairElementGroups.FirstOrDefault();
			if (crossHairGroup is null)
			{
				return;
			}

			CrosshairElement element = crossHairGroup.CrosshairElements.FirstOrDefault();
			if (element is null)
			{
				return;
			}

			DataRowView row = element.SeriesPoint.Tag as DataRowView;
			var binCount = row["BinCount"];
			var lowerBound = row["BinLowerBound"];
			// A null bound is shown as 0; otherwise the cast expects the column to hold a float.
			float binLowBound = lowerBound == null ? 0 : (float)lowerBound;
			var upperBound = row["BinUpperBound"];
			float binTopBound = upperBound == null ? 0 : (float)upperBound;
			string binLow = this.ConvertToDisplayValue(binLowBound);
			string binTop = this.ConvertToDisplayValue(binTopBound);
			element.LabelElement.Text = $"{binCount} values between {binLow} and {binTop} {this.ViewModel.Histogram.Metric.Units}";
		}
		#endregion eventing

		#region //GroupedBar eventing
		/// <summary>
		/// The clicked item's Tag is the drag-drop mode. The DragDropValue trigger then re-checks
		/// the group and updates the drag-drop builder.
		/// </summary>
		private void OnDragDropBarValueChanged(object sender, ItemClickEventArgs e)
		{
			DragDropBarValue ddbv = (DragDropBarValue)e.Item.Tag;
			this.ViewModel.DragDropValue = ddbv;
		}

		/// <summary>
		/// Each error-bar handler writes the view model first, because ApplyErrorBarsSettings reads
		/// its settings from there.
		/// </summary>
		private void OnNoErrorBarCheckItemChanged(object sender, ItemClickEventArgs e)
		{
			this.ViewModel.ErrorValue = ErrorValue.None;
			this.ApplyErrorBarsSettings();
		}


		private void OnStandardErrorBarCheckItemChanged(object sender, ItemClickEventArgs e)
		{
			this.ViewModel.ErrorValue = ErrorValue.StandardError;
			this.ApplyErrorBarsSettings();
		}

		private void OnStandardDeviationBarCheckItemChanged(object sender, ItemClickEventArgs e)
		{
			this.ViewModel.ErrorValue = ErrorValue.StandardDeviation;
			this.ApplyErrorBarsSettings();
		}
		#endregion eventing

		/// <summary>
		/// Setting XDisplayUnits fires the triggers that re-check the menu and rescale the axis.
		/// </summary>
		private void _showHoursScaleBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			this.ViewModel.XDisplayUnits = XScaleUnits.Hours;
		}

		private void _showDaysScaleBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			this.ViewModel.XDisplayUnits = XScaleUnits.Days;
		}

		/// <summary>
		/// Only sets ErrorType; the trigger registered for it calls OnErrorCalculationChanged,
		/// which redraws the error bars.
		/// </summary>
		private void _errorPerWellBarChecktem_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			this.ViewModel.ErrorType = ErrorCalculationType.PerWell;
		}

		private void _errorPerImageBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			this.ViewModel.ErrorType = ErrorCalculationType.PerImage;
		}

		private void _showDateScaleBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			this.ViewModel.XDisplayUnits = XScaleUnits.Date;
		}


		private void OnFullErrorBarsCheckItemChanged(object sender, ItemClickEventArgs e)
		{
			this.ViewModel.ErrorDirection = ErrorDirection.Both;
			this.ApplyErrorBarsSettings();
		}

		private void OnTopErrorBarsCheckItemChanged(object sender, ItemClickEventArgs e)
		{
			this.ViewModel.ErrorDirection = ErrorDirection.Up;
			this.ApplyErrorBarsSettings();
		}

		private void OnBottomErrorBarsCheckItemChanged(object sender, ItemClickEventArgs e)
		{
			this.ViewModel.ErrorDirection = ErrorDirection.Down;
			this.ApplyErrorBarsSettings();
		}

		/// <summary>
		/// Rebuilds error bars on every series from the view model's value, calculation type and
		/// direction, using the series color except for single scans. It then enables the
		/// calculation-type submenu only when an error value is chosen.
		/// </summary>
		private void ApplyErrorBarsSettings()
		{
			TimePlotErrorBarBuilder errorBarBuilder = new TimePlotErrorBarBuilder();
			foreach (Series series in this._chart.Series)
			{
				errorBarBuilder.WithSeries(series)
								  .ShowErrorValue(this.ViewModel.ErrorValue, this.ViewModel.ErrorType)
								  .UsingSeriesColor(!this.ViewModel.IsSingleScan)
								  .UsingDirection(this.ViewModel.ErrorDirection)
								  .Build();
			}

            this._errorCalculationTypeBarSubItem.Enabled = this.ViewModel.ErrorValue != ErrorValue.None;
        }


		// yaxis value custom click handler
		private void OnYAxisValueChanged(object sender, ItemClickEventArgs e)
		{
			// Switches the histogram between counts and percentages. The Tag picks the value
			// column, the Y-axis title follows it, and the axis maximum is reset to 5% above the
			// tallest bin before the data is refreshed.
			this.ViewModel.HistogramValue = (HistogramValue)e.Item.Tag;
			string yAxisColumn = this.ViewModel.HistogramValue == HistogramValue.Count ? "BinCount" : "BinPercent";

			Series series = this._chart.Series[0];
			series.ValueDataMembers.Clear();
			series.ValueDataMembers.AddRange(new string[] { yAxisColumn });

			XYDiagram diagram = this._chart.Diagram as XYDiagram;
			diagram.AxisY.Title.Text = this.ViewModel.HistogramValue == HistogramValue.Count ? "Count" : "Percent (%)";

			//reset the max axis for resizing
			diagram.AxisY.WholeRange.MaxValue = this.GetMaxYValue(series.DataSource as DataTable, yAxisColumn);

			// refresh the data
			this._chart.RefreshData();
		}

		/// <summary>
		/// Scales the largest value by 1.05 for headroom; for example, a tallest bin of 200 gives
		/// 210. BinCount is read as int and any other column as float, and an empty table makes Max
		/// throw.
		/// </summary>
		private double GetMaxYValue(DataTable dataTable, string valueColumn)
		{
			if (valueColumn == "BinCount")
			{
				return 1.05 * dataTable.AsEnumerable().Max(r => r.Field<int>(valueColumn));
			}
			else
			{
				return 1.05 * dataTable.AsEnumerable().Max(r => r.Field<float>(valueColumn));
			}
		}

		/// <summary>
		/// Units the X axis currently shows. The range, title and conversion helpers read it, so it
		/// changes only after they have run.
		/// </summary>
		private XScaleUnits PreviousXDisplayUnits { get; set; }

		/// <summary>
		/// Rescales the X axis to new units. It converts the old visual and whole ranges while
		/// PreviousXDisplayUnits still names the old units, renames the axis title, sets the label
		/// format and switches each series' argument column. Finally it refreshes, restores the
		/// whole range's Auto flag and reapplies the converted ranges.
		/// </summary>
		private void OnTimeScaleUnitsChanged(XScaleUnits newUnits)
		{
			// handles min max values of axes and also data points floats
			if (newUnits == this.PreviousXDisplayUnits)
			{
				return;
			}
			var diagram = this._chart.Diagram as XYDiagram;
			if (diagram == null)
			{
				return;
			}
			GraphRangeMinMax visRange = this.GetRangeNewUnits(diagram.AxisX.VisualRange, newUnits);
			GraphRangeMinMax wholeRange = this.GetRangeNewUnits(diagram.AxisX.WholeRange, newUnits);
			// The whole range is set explicitly only if it was not automatic before the switch.
			bool short_circuitToggledMin = diagram.AxisX.WholeRange.Auto;

			// fix the diagram x-axes title text (hopefully it's Min)
			bool isDate = newUnits != XScaleUnits.Date;
			// isDate is true for Hours or Days, which SetXAxisDisplay treats as plain numeric
			// labels.
			this.UpdateGraphTitleForNewUnits(newUnits);
			this.SetXAxisDisplay(isDate);

			//Set the Series' ArgumentDataMember where the X values are.  (<String> would be if it's time)
			for (int i = 0; i < this._chart.Series.Count; i++)
			{
				Series series = this._chart.Series[i];
				if (series != null)
				{
					TimePlotLineSeriesBuilder.SetXAxisDataMember(series, newUnits);
				}
			}

			this._chart.RefreshData();
			// The diagram is read again after RefreshData, before the ranges are applied.
			diagram = this._chart.Diagram as XYDiagram;
			diagram.AxisX.WholeRange.Auto = short_circuitToggledMin;
			if (!diagram.AxisX.WholeRange.Auto)
			{
				diagram.AxisX.WholeRange.SetMinMaxValues(wholeRange.Min, wholeRange.Max);
			}
			diagram.AxisX.VisualRange.SetMinMaxValues(visRange.Min, visRange.Max);

			// Updated last, because the helpers above convert from the old units.
			this.PreviousXDisplayUnits = newUnits;
		}

		#region //other methods

		/// <summary>
		/// Convenience method to create a small list of custom colors for time plot data that can change for individual series.
		/// </summary>
		/// <returns></returns>
		private List<Color> GetLineSeriesColors()
		{
			List<Color> colors = new List<Color>();
			// The list stays empty unless the chart is a multi-scan time plot. Non-line views are
			// skipped, so list positions match series positions only when every series is a line.
			if (this.ViewModel.IsTimePlot && !this.ViewModel.IsSingleScan)
			{
				for (int i = 0; i < this._chart.Series.Count; ++i)
				{
					var view = this._chart.Series[i].View as LineSeriesView;
					if (view != null)
					{
						colors.Add(view.Color);
					}
				}
			}
			return colors;
		}

		private List<MarkerKind> GetLineSeriesMarkerKinds()
		{
			List<MarkerKind> kinds = new List<MarkerKind>();
			// Uses the same filter as GetLineSeriesColors and collects marker kinds.
			if (this.ViewModel.IsTimePlot && !this.ViewModel.IsSingleScan)
			{
				for (int i = 0; i < this._chart.Series.Count; ++i)
				{
					var view = this._chart.Series[i].View as LineSeriesView;
					if (view != null)
					{
						kinds.Add(view.LineMarkerOptions.Kind);
					}
				}
			}
			return kinds;
		}

		private List<int> GetLineSeriesMarkerSize()
		{
			List<int> sizes = new List<int>();
			// Uses the same filter again and collects marker sizes.
			if (this.ViewModel.IsTimePlot && !this.ViewModel.IsSingleScan)
			{
				for (int i = 0; i < this._chart.Series.Count; ++i)
				{
					var view = this._chart.Series[i].View as LineSeriesView;
					if (view != null)
					{
						sizes.Add(view.LineMarkerOptions.Size);
					}
				}
			}
			return sizes;
		}

		/// <summary>
		/// Trigger target for ErrorType. It writes the same value back and then redraws, so the
		/// error bars follow the menu.
		/// </summary>
		private void OnErrorCalculationChanged(ErrorCalculationType errorType)
		{
			this.ViewModel.ErrorType = errorType;
			this.ApplyErrorBarsSettings();
		}

		/// <summary>
		/// Replaces the previous unit name in the X-axis title, ignoring case; for example, "Time
		/// (hours)" becomes "Time (Days)" when switching from Hours to Days. A title without the
		/// old name is left as it is.
		/// </summary>
		private void UpdateGraphTitleForNewUnits(XScaleUnits newUnits)
		{
			XYDiagram diagram = this._chart.Diagram as XYDiagram;
			diagram.AxisX.Title.Text = Regex.Replace(diagram.AxisX.Title.Text, this.PreviousXDisplayUnits.ToString(), newUnits.ToString(), RegexOptions.IgnoreCase);
		}

		/// <summary>
		/// Converts a range from PreviousXDisplayUnits to the new units. Converting to Date gives
		/// DateTimes offset from the view model's start time; converting to the other units gives
		/// doubles.
		/// </summary>
		private GraphRangeMinMax GetRangeNewUnits(Range range, XScaleUnits newUnits)
		{
			DateTime start = this.ViewModel.StartTime;
			if (newUnits == XScaleUnits.Date)
			{
				DateTime minDate = this.ConvertToDateTime(this.PreviousXDisplayUnits, start, range.MinValue);
				DateTime maxDate = this.ConvertToDateTime(this.PreviousXDisplayUnits, start, range.MaxValue);
				return new GraphRangeMinMax() { Max = maxDate, Min = minDate };
			}
			double min = this.ConvertToDouble(this.PreviousXDisplayUnits, newUnits, start, range.MinValue);
			double max = this.ConvertToDouble(this.PreviousXDisplayUnits, newUnits, start, range.MaxValue);
			return new GraphRangeMinMax() { Max = max, Min = min };
		}

		/// <summary>
		/// True gives plain argument labels. False puts the date on one line and the time on the
		/// next, with a minute measure unit.
		/// </summary>
		private void SetXAxisDisplay(bool isNumber)
		{
			AxisX axisX = (this._chart.Diagram as XYDiagram).AxisX;
			if (isNumber)
			{
				axisX.Label.TextPattern = "{A}";
				return;
			}
			axisX.Label.TextPattern = "{A:d}\n{A:t}";
			axisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Minute;
		}

		/// <summary>
		/// Elapsed values are treated as hours unless the previous units were Days. For example, 36
		/// from Hours and 1.5 from Days both give start plus 36 hours.
		/// </summary>
		private DateTime ConvertToDateTime(XScaleUnits prevUnits, DateTime start, object value)
		{
			double elapsed = (double)value;
			if (prevUnits != XScaleUnits.Days)
			{
				return start.AddHours(elapsed);
			}
			return start.AddDays(elapsed);
		}

		/// <summary>
		/// From Date, the span since start is taken in hours or days. Between the numeric units the
		/// value is scaled by 24, so 48 hours becomes 2 days and 2 days becomes 48 hours. The
		/// numeric branch relies on the two units differing, which OnTimeScaleUnitsChanged ensures
		/// by returning early on equal units.
		/// </summary>
		private double ConvertToDouble(XScaleUnits prevUnits, XScaleUnits newUnits, DateTime start, object value)
		{
			if (prevUnits == XScaleUnits.Date)
			{
				TimeSpan span = (DateTime)value - start;
				if (newUnits != XScaleUnits.Days)
				{
					return span.TotalHours;
				}
				return span.TotalDays;
			}
			double elapsed = (double)value;
			if (newUnits != XScaleUnits.Hours)
			{
				return elapsed / 24d;
			}
			return elapsed * 24d;
		}

		public string TrackedItemDescription => "graphing";

		/// <summary>
		/// Six marker kinds in a fixed order; GetColorAndMarkerForTimePlotSeries indexes into them
		/// modulo six.
		/// </summary>
		public static IEnumerable<MarkerKind> MarkerStyles
		{
			get
			{
				yield return MarkerKind.Circle;
				yield return MarkerKind.Square;
				yield return MarkerKind.Triangle;
				yield return MarkerKind.InvertedTriangle;
				yield return MarkerKind.Diamond;
				yield return MarkerKind.Star;
			}
		}

		/// <summary>
		/// Screen appearance saved by ChangeToPrintMode and read back by RevertToScreenMode. The
		/// axis dictionaries map each axis to its Interlaced and GridLines.Visible flags.
		/// </summary>
		private class ScreenModeSettings
		{
			public ScreenModeSettings()
			{
				this.XAxisSettings = new Dictionary<Axis2D, Tuple<bool, bool>>();
				this.YAxisSettings = new Dictionary<Axis2D, Tuple<bool, bool>>();
			}
			public string AppearanceName { get; set; }
			public string PaletteName { get; set; }
			public Dictionary<Axis2D, Tuple<bool, bool>> XAxisSettings { get; private set; }
			public Dictionary<Axis2D, Tuple<bool, bool>> YAxisSettings { get; private set; }
			public bool LegendCheckBoxes { get; set; }
			public double LegendMaxHorizontalPercentage { get; set; }
			public LegendAlignmentVertical LegendAlignmentVertical { get; set; }
			public LegendAlignmentHorizontal LegendAlignmentHorizontal { get; set; }
			public LegendDirection LegendDirection { get; set; }
		}
		#endregion

		/// <summary>
		/// Sets the log flag on primary and secondary Y axes alike, and leaves non-XY diagrams
		/// alone.
		/// </summary>
		private void ProcessLogYAxisSettingChange(bool useLogYAxis)
		{
			XYDiagram diagram = this._chart.Diagram as XYDiagram;
			if (diagram == null)
			{
				return;
			}
			foreach (Axis2D axis in diagram.GetAllAxesY())
			{
				axis.Logarithmic = useLogYAxis;
			}
		}

		/// <summary>
		/// A right-click shows the popup menu at the click point, converted to screen coordinates.
		/// </summary>
		private void OnChartMouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button is MouseButtons.Right)
			{
				ChartHitInfo hi = ((ChartControl)sender).CalcHitInfo(e.Location, true);
				this.ShowMenu(hi, e.Location);
			}
		}

		private void ShowMenu(ChartHitInfo hi, Point p)
		{
			this._popupMenu.ShowCaption = true;
			this._popupMenu.ShowPopup(this._chart.PointToScreen(p));
		}

		/// <summary>
		/// Sets the initial form caption, which OnGraphTitleChanged skips while the view has no
		/// form.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Form form = this.FindForm();
			if (form != null && this.ViewModel != null)
			{
				form.Text = this.ViewModel.GraphTitle;
			}
		}

		private void _zoomInBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
            _chart.ZoomIn();
		}

		private void _zoomOutBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
            _chart.ZoomOut();
		}

		/// <summary>
		/// Reset refreshes the zoom items directly after zooming all the way out.
		/// </summary>
		private void _zoomResetBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
            _chart.ZoomAllTheWayOut();
            HandleZoomMenuItemsEnabledState();
        }

		/// <summary>
		/// Minimum host window size; it is larger than the control's own minimum of 470 by 420 set
		/// in InitializeComponent.
		/// </summary>
		Size IWindowView.MinimumViewSize => new Size(600, 450);

		bool IWindowView.AllowResizing => true;

		bool IWindowView.AllowMinimize => true;

		bool IWindowView.AllowMaximize => true;

		bool IWindowView.ShowInTaskbar => true;

		#region Component Designer generated code

		/// <summary>
		/// Container that owns the bar manager, popup menu and MVVM context, and is disposed with
		/// the view.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ChartControl _chart;
		private PopupMenu _popupMenu;
		private BarButtonItem _customizeChartBarButtonItem;
		private BarManager _barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarSubItem _saveBarSubItem;
		private BarButtonItem _saveAsBarButtonItem;
		private BarButtonItem _saveAsImageBarButtonItem;
		private BarCheckItem _printModeCheckItem;
		private Bar _mainMenuBar;
		private BarSubItem _fileBarSubItem;
		private BarButtonItem _openGraphBarButtonItem;
		private BarButtonItem _saveGraphBarButtonItem;
		private BarButtonItem _printBarButtonItem;
		private BarButtonItem _closeGraphBarButtonItem;
		private BarSubItem _viewBarSubItem;
		private BarSubItem _errorBarsBarSubItem;
		private BarCheckItem _noErrorBarsBarCheckItem;
		private BarCheckItem _standardErrorBarCheckItem;
		private BarCheckItem _standardDeviationBarCheckItem;
		private BarCheckItem _logarithmicYAxisBarCheckItem;
		private BarCheckItem _showEmptyPointsBarCheckItem;
		private BarCheckItem _fullErrorBarsBarCheckItem;
		private BarCheckItem _topErrorBarsBarCheckItem;
		private MVVMContext _mvvmContext;
		private BarCheckItem _showHoursScaleBarCheckItem;
		private BarSubItem _dragDropBarSubItem;
		private BarCheckItem _imageToDocumentSubItem;
		private BarCheckItem _rawDataToDocumentSubItem;
		private BarCheckItem _bottomErrorBarsBarCheckItem;
		private BarButtonItem _exportBarButtonItem;
		private BarSubItem _toolsBarSubItem;
		private BarSubItem _yAxisDisplayBarSubItem;
		private BarCheckItem _countBarCheckItem;
		private BarCheckItem _percentBarCheckItem;
		private BarButtonItem _estimateRateOfChangeBarButtonItem;
		private BarButtonItem _fileSaveAsImageBarButtonItem;
		private BarSubItem _exportBarSubItem;
		private BarButtonItem _exportRawDataBarButtonItem;
		private BarCheckItem _graphOnGraphBarCheckItem;
		private BarSubItem _xAxisDisplayBarSubItem;
		private BarCheckItem _showDaysScaleBarCheckItem;
		private BarCheckItem _showDateScaleBarCheckItem;
		private BarSubItem _errorCalculationTypeBarSubItem;
		private BarCheckItem _errorPerImageBarCheckItem;
		private BarCheckItem _errorPerWellBarChecktem;
		private BarSubItem barSubItem1;
		private BarButtonItem _zoomInBarButtonItem;
		private BarButtonItem _zoomOutBarButtonItem;
		private BarButtonItem _zoomResetBarButtonItem;

		/// <summary>
		/// When disposing, releases the components container before the base view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the chart with no series, the main menu bar, its submenus and the popup menu.
		/// Check items that share a GroupIndex act as one radio group: 1 is error value, 2 error
		/// direction, 3 drag-drop mode, 4 error calculation type, 5 histogram Y values and 6 X
		/// units. The zoom buttons get their click handlers here.
		/// </summary>
		protected override void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._chart = new ChartControl();
			this._barManager = new BarManager(this.components);
			this._mainMenuBar = new Bar();
			this._fileBarSubItem = new BarSubItem();
			this._openGraphBarButtonItem = new BarButtonItem();
			this._saveGraphBarButtonItem = new BarButtonItem();
			this._fileSaveAsImageBarButtonItem = new BarButtonItem();
			this._printBarButtonItem = new BarButtonItem();
			this._closeGraphBarButtonItem = new BarButtonItem();
			this._viewBarSubItem = new BarSubItem();
			this._errorBarsBarSubItem = new BarSubItem();
			this._noErrorBarsBarCheckItem = new BarCheckItem();
			this._standardErrorBarCheckItem = new BarCheckItem();
			this._standardDeviationBarCheckItem = new BarCheckItem();
			this._fullErrorBarsBarCheckItem = new BarCheckItem();
			this._topErrorBarsBarCheckItem = new BarCheckItem();
			this._bottomErrorBarsBarCheckItem = new BarCheckItem();
			this._errorCalculationTypeBarSubItem = new BarSubItem();
			this._errorPerImageBarCheckItem = new BarCheckItem();
			this._errorPerWellBarChecktem = new BarCheckItem();
			this._logarithmicYAxisBarCheckItem = new BarCheckItem();
			this._dragDropBarSubItem = new BarSubItem();
			this._graphOnGraphBarCheckItem = new BarCheckItem();
			this._imageToDocumentSubItem = new BarCheckItem();
			this._rawDataToDocumentSubItem = new BarCheckItem();
			this._yAxisDisplayBarSubItem = new BarSubItem();
			this._countBarCheckItem = new BarCheckItem();
			this._percentBarCheckItem = new BarCheckItem();
			this._xAxisDisplayBarSubItem = new BarSubItem();
			this._showHoursScaleBarCheckItem = new BarCheckItem();
			this._showDaysScaleBarCheckItem = new BarCheckItem();
			this._showDateScaleBarCheckItem = new BarCheckItem();
			this.barSubItem1 = new BarSubItem();
			this._zoomInBarButtonItem = new BarButtonItem();
			this._zoomOutBarButtonItem = new BarButtonItem();
			this._zoomResetBarButtonItem = new BarButtonItem();
			this._toolsBarSubItem = new BarSubItem();
			this._customizeChartBarButtonItem = new BarButtonItem();
			this._estimateRateOfChangeBarButtonItem = new BarButtonItem();
			this._exportBarSubItem = new BarSubItem();
			this._exportBarButtonItem = new BarButtonItem();
			this._exportRawDataBarButtonItem = new BarButtonItem();
			this.barDockControlTop = new BarDockControl();
			this.barDockControlBottom = new BarDockControl();
			this.barDockControlLeft = new BarDockControl();
			this.barDockControlRight = new BarDockControl();
			this._saveBarSubItem = new BarSubItem();
			this._saveAsBarButtonItem = new BarButtonItem();
			this._saveAsImageBarButtonItem = new BarButtonItem();
			this._showEmptyPointsBarCheckItem = new BarCheckItem();
			this._printModeCheckItem = new BarCheckItem();
			this._popupMenu = new PopupMenu(this.components);
			this._mvvmContext = new MVVMContext(this.components);
			((System.ComponentModel.ISupportInitialize)(this._chart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._popupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
			this.SuspendLayout();
			// 
			// _chart
			// 
			this._chart.DataBindings = null;
			this._chart.Dock = DockStyle.Fill;
			this._chart.Legend.Name = "Default Legend";
			this._chart.Location = new Point(0, 22);
			this._chart.Margin = new System.Windows.Forms.Padding(0);
			this._chart.Name = "_chart";
			this._chart.SeriesSerializable = new Series[0];
			this._chart.Size = new Size(884, 539);
			this._chart.TabIndex = 12;
			// 
			// _barManager
			// 
			this._barManager.AllowCustomization = false;
			this._barManager.AllowQuickCustomization = false;
			this._barManager.Bars.AddRange(new Bar[] { this._mainMenuBar });
			this._barManager.Categories.AddRange(new BarManagerCategory[] {
				new BarManagerCategory("Tools", new Guid("19763e69-5ffd-492d-a745-7d8d26ad90d0")),
				new BarManagerCategory("File", new Guid("abcbc147-36e6-428c-86fe-24a87f97c710")),
				new BarManagerCategory("View", new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0")),
				new BarManagerCategory("Export", new Guid("e4420bb0-a805-451d-8395-0d986d5a1d2e"))});
			this._barManager.DockControls.Add(this.barDockControlTop);
			this._barManager.DockControls.Add(this.barDockControlBottom);
			this._barManager.DockControls.Add(this.barDockControlLeft);
			this._barManager.DockControls.Add(this.barDockControlRight);
			this._barManager.Form = this;
			this._barManager.Items.AddRange(new BarItem[] {
				this._customizeChartBarButtonItem,
				this._fileBarSubItem,
				this._openGraphBarButtonItem,
				this._saveBarSubItem,
				this._saveGraphBarButtonItem,
				this._saveAsBarButtonItem,
				this._saveAsImageBarButtonItem,
				this._viewBarSubItem,
				this._printBarButtonItem,
				this._closeGraphBarButtonItem,
				this._errorBarsBarSubItem,
				this._logarithmicYAxisBarCheckItem,
				this._showEmptyPointsBarCheckItem,
				this._noErrorBarsBarCheckItem,
				this._standardErrorBarCheckItem,
				this._standardDeviationBarCheckItem,
				this._fullErrorBarsBarCheckItem,
				this._topErrorBarsBarCheckItem,
				this._printModeCheckItem,
				this._showHoursScaleBarCheckItem,
				this._dragDropBarSubItem,
				this._imageToDocumentSubItem,
				this._rawDataToDocumentSubItem,
				this._bottomErrorBarsBarCheckItem,
				this._exportBarButtonItem,
				this._toolsBarSubItem,
				this._yAxisDisplayBarSubItem,
				this._countBarCheckItem,
				this._percentBarCheckItem,
				this._estimateRateOfChangeBarButtonItem,
				this._fileSaveAsImageBarButtonItem,
				this._exportBarSubItem,
				this._exportRawDataBarButtonItem,
				this._graphOnGraphBarCheckItem,
				this._xAxisDisplayBarSubItem,
				this._showDaysScaleBarCheckItem,
				this._showDateScaleBarCheckItem,
				this._errorCalculationTypeBarSubItem,
				this._errorPerImageBarCheckItem,
				this._errorPerWellBarChecktem,
				this.barSubItem1,
				this._zoomInBarButtonItem,
				this._zoomOutBarButtonItem,
				this._zoomResetBarButtonItem});
			this._barManager.MainMenu = this._mainMenuBar;
			this._barManager.MaxItemId = 73;
			// 
			// _mainMenuBar
			// 
			this._mainMenuBar.BarName = "Main Menu";
			this._mainMenuBar.DockCol = 0;
			this._mainMenuBar.DockRow = 0;
			this._mainMenuBar.DockStyle = BarDockStyle.Top;
			this._mainMenuBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this._fileBarSubItem),
				new LinkPersistInfo(this._viewBarSubItem),
				new LinkPersistInfo(this.barSubItem1),
				new LinkPersistInfo(this._toolsBarSubItem),
				new LinkPersistInfo(this._exportBarSubItem)});
			this._mainMenuBar.OptionsBar.DrawDragBorder = false;
			this._mainMenuBar.OptionsBar.MultiLine = true;
			this._mainMenuBar.OptionsBar.UseWholeRow = true;
			this._mainMenuBar.Text = "Main Menu";
			// 
			// _fileBarSubItem
			// 
			this._fileBarSubItem.Caption = "&File";
			this._fileBarSubItem.CategoryGuid = new Guid("abcbc147-36e6-428c-86fe-24a87f97c710");
			this._fileBarSubItem.Id = 22;
			this._fileBarSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this._openGraphBarButtonItem),
				new LinkPersistInfo(this._saveGraphBarButtonItem),
				new LinkPersistInfo(this._fileSaveAsImageBarButtonItem),
				new LinkPersistInfo(this._printBarButtonItem, true),
				new LinkPersistInfo(this._closeGraphBarButtonItem, true)});
			this._fileBarSubItem.Name = "_fileBarSubItem";
			// 
			// _openGraphBarButtonItem
			// 
			this._openGraphBarButtonItem.Caption = "&Open Graph...";
			this._openGraphBarButtonItem.CategoryGuid = new Guid("abcbc147-36e6-428c-86fe-24a87f97c710");
			this._openGraphBarButtonItem.Id = 23;
			this._openGraphBarButtonItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.O);
			this._openGraphBarButtonItem.Name = "_openGraphBarButtonItem";
			// 
			// _saveGraphBarButtonItem
			// 
			this._saveGraphBarButtonItem.Caption = "&Save Graph...";
			this._saveGraphBarButtonItem.CategoryGuid = new Guid("abcbc147-36e6-428c-86fe-24a87f97c710");
			this._saveGraphBarButtonItem.Id = 24;
			this._saveGraphBarButtonItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.S);
			this._saveGraphBarButtonItem.Name = "_saveGraphBarButtonItem";
			// 
			// _fileSaveAsImageBarButtonItem
			// 
			this._fileSaveAsImageBarButtonItem.Caption = "Save As Image";
			this._fileSaveAsImageBarButtonItem.Id = 59;
			this._fileSaveAsImageBarButtonItem.Name = "_fileSaveAsImageBarButtonItem";
			// 
			// _printBarButtonItem
			// 
			this._printBarButtonItem.Caption = "&Print...";
			this._printBarButtonItem.CategoryGuid = new Guid("abcbc147-36e6-428c-86fe-24a87f97c710");
			this._printBarButtonItem.Id = 25;
			this._printBarButtonItem.Name = "_printBarButtonItem";
			// 
			// _closeGraphBarButtonItem
			// 
			this._closeGraphBarButtonItem.Caption = "&Close Graph";
			this._closeGraphBarButtonItem.CategoryGuid = new Guid("abcbc147-36e6-428c-86fe-24a87f97c710");
			this._closeGraphBarButtonItem.Id = 26;
			this._closeGraphBarButtonItem.ItemShortcut = new BarShortcut(Keys.Alt | Keys.F4);
			this._closeGraphBarButtonItem.Name = "_closeGraphBarButtonItem";
			// 
			// _viewBarSubItem
			// 
			this._viewBarSubItem.Caption = "&View";
			this._viewBarSubItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._viewBarSubItem.Id = 28;
			this._viewBarSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this._errorBarsBarSubItem, true),
				new LinkPersistInfo(this._logarithmicYAxisBarCheckItem),
				new LinkPersistInfo(this._dragDropBarSubItem),
				new LinkPersistInfo(this._yAxisDisplayBarSubItem),
				new LinkPersistInfo(this._xAxisDisplayBarSubItem)});
			this._viewBarSubItem.Name = "_viewBarSubItem";
			// 
			// _errorBarsBarSubItem
			// 
			this._errorBarsBarSubItem.Caption = "Error &Bars";
			this._errorBarsBarSubItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._errorBarsBarSubItem.Id = 31;
			this._errorBarsBarSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this._noErrorBarsBarCheckItem),
				new LinkPersistInfo(this._standardErrorBarCheckItem),
				new LinkPersistInfo(this._standardDeviationBarCheckItem),
				new LinkPersistInfo(this._fullErrorBarsBarCheckItem, true),
				new LinkPersistInfo(this._topErrorBarsBarCheckItem),
				new LinkPersistInfo(this._bottomErrorBarsBarCheckItem),
				new LinkPersistInfo(this._errorCalculationTypeBarSubItem, true)});
			this._errorBarsBarSubItem.Name = "_errorBarsBarSubItem";
			// 
			// _noErrorBarsBarCheckItem
			// 
			this._noErrorBarsBarCheckItem.BindableChecked = true;
			this._noErrorBarsBarCheckItem.Caption = "&No Error Bars";
			this._noErrorBarsBarCheckItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._noErrorBarsBarCheckItem.Checked = true;
			this._noErrorBarsBarCheckItem.GroupIndex = 1;
			this._noErrorBarsBarCheckItem.Id = 34;
			this._noErrorBarsBarCheckItem.Name = "_noErrorBarsBarCheckItem";
			// 
			// _standardErrorBarCheckItem
			// 
			this._standardErrorBarCheckItem.Caption = "Standard &Error";
			this._standardErrorBarCheckItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._standardErrorBarCheckItem.GroupIndex = 1;
			this._standardErrorBarCheckItem.Id = 35;
			this._standardErrorBarCheckItem.Name = "_standardErrorBarCheckItem";
			// 
			// _standardDeviationBarCheckItem
			// 
			this._standardDeviationBarCheckItem.Caption = "Standard &Deviation";
			this._standardDeviationBarCheckItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._standardDeviationBarCheckItem.GroupIndex = 1;
			this._standardDeviationBarCheckItem.Id = 36;
			this._standardDeviationBarCheckItem.Name = "_standardDeviationBarCheckItem";
			// 
			// _fullErrorBarsBarCheckItem
			// 
			this._fullErrorBarsBarCheckItem.BindableChecked = true;
			this._fullErrorBarsBarCheckItem.Caption = "&Full Bars";
			this._fullErrorBarsBarCheckItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._fullErrorBarsBarCheckItem.Checked = true;
			this._fullErrorBarsBarCheckItem.Enabled = false;
			this._fullErrorBarsBarCheckItem.GroupIndex = 2;
			this._fullErrorBarsBarCheckItem.Id = 41;
			this._fullErrorBarsBarCheckItem.Name = "_fullErrorBarsBarCheckItem";
			// 
			// _topErrorBarsBarCheckItem
			// 
			this._topErrorBarsBarCheckItem.Caption = "&Top Bars Only";
			this._topErrorBarsBarCheckItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._topErrorBarsBarCheckItem.Enabled = false;
			this._topErrorBarsBarCheckItem.GroupIndex = 2;
			this._topErrorBarsBarCheckItem.Id = 42;
			this._topErrorBarsBarCheckItem.Name = "_topErrorBarsBarCheckItem";
			// 
			// _bottomErrorBarsBarCheckItem
			// 
			this._bottomErrorBarsBarCheckItem.Caption = "&Bottom Bars Only";
			this._bottomErrorBarsBarCheckItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._bottomErrorBarsBarCheckItem.Enabled = false;
			this._bottomErrorBarsBarCheckItem.GroupIndex = 2;
			this._bottomErrorBarsBarCheckItem.Id = 49;
			this._bottomErrorBarsBarCheckItem.Name = "_bottomErrorBarsBarCheckItem";
			// 
			// _errorCalculationTypeBarSubItem
			// 
			this._errorCalculationTypeBarSubItem.Caption = "Error Calculation Type";
			this._errorCalculationTypeBarSubItem.Id = 66;
			this._errorCalculationTypeBarSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this._errorPerImageBarCheckItem, true),
				new LinkPersistInfo(this._errorPerWellBarChecktem)});
			this._errorCalculationTypeBarSubItem.Name = "_errorCalculationTypeBarSubItem";
			// 
			// _errorPerImageBarCheckItem
			// 
			this._errorPerImageBarCheckItem.BindableChecked = true;
			this._errorPerImageBarCheckItem.Caption = "Per Image";
			this._errorPerImageBarCheckItem.Checked = true;
			this._errorPerImageBarCheckItem.GroupIndex = 4;
			this._errorPerImageBarCheckItem.Id = 67;
			this._errorPerImageBarCheckItem.Name = "_errorPerImageBarCheckItem";
			// 
			// _errorPerWellBarChecktem
			// 
			this._errorPerWellBarChecktem.Caption = "Per Well";
			this._errorPerWellBarChecktem.GroupIndex = 4;
			this._errorPerWellBarChecktem.Id = 68;
			this._errorPerWellBarChecktem.Name = "_errorPerWellBarChecktem";
			// 
			// _logarithmicYAxisBarCheckItem
			// 
			this._logarithmicYAxisBarCheckItem.Caption = "Logarithmic &Y-Axis";
			this._logarithmicYAxisBarCheckItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._logarithmicYAxisBarCheckItem.Id = 32;
			this._logarithmicYAxisBarCheckItem.Name = "_logarithmicYAxisBarCheckItem";
			// 
			// _dragDropBarSubItem
			// 
			this._dragDropBarSubItem.Caption = "&Drag And Drop";
			this._dragDropBarSubItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._dragDropBarSubItem.Id = 44;
			this._dragDropBarSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this._graphOnGraphBarCheckItem, true),
				new LinkPersistInfo(this._imageToDocumentSubItem),
				new LinkPersistInfo(this._rawDataToDocumentSubItem)});
			this._dragDropBarSubItem.Name = "_dragDropBarSubItem";
			// 
			// _graphOnGraphBarCheckItem
			// 
			this._graphOnGraphBarCheckItem.BindableChecked = true;
			this._graphOnGraphBarCheckItem.Caption = "&Graph on Graph";
			this._graphOnGraphBarCheckItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._graphOnGraphBarCheckItem.Checked = true;
			this._graphOnGraphBarCheckItem.GroupIndex = 3;
			this._graphOnGraphBarCheckItem.Id = 62;
			this._graphOnGraphBarCheckItem.Name = "_graphOnGraphBarCheckItem";
			// 
			// _imageToDocumentSubItem
			// 
			this._imageToDocumentSubItem.Caption = "&Image To Document";
			this._imageToDocumentSubItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._imageToDocumentSubItem.GroupIndex = 3;
			this._imageToDocumentSubItem.Id = 47;
			this._imageToDocumentSubItem.Name = "_imageToDocumentSubItem";
			// 
			// _rawDataToDocumentSubItem
			// 
			this._rawDataToDocumentSubItem.Caption = "&Raw Data To Document";
			this._rawDataToDocumentSubItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._rawDataToDocumentSubItem.GroupIndex = 3;
			this._rawDataToDocumentSubItem.Id = 48;
			this._rawDataToDocumentSubItem.Name = "_rawDataToDocumentSubItem";
			// 
			// _yAxisDisplayBarSubItem
			// 
			this._yAxisDisplayBarSubItem.Caption = "&Y Axis Display";
			this._yAxisDisplayBarSubItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._yAxisDisplayBarSubItem.Id = 55;
			this._yAxisDisplayBarSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this._countBarCheckItem),
				new LinkPersistInfo(this._percentBarCheckItem)});
			this._yAxisDisplayBarSubItem.Name = "_yAxisDisplayBarSubItem";
			// 
			// _countBarCheckItem
			// 
			this._countBarCheckItem.BindableChecked = true;
			this._countBarCheckItem.Caption = "&Count";
			this._countBarCheckItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._countBarCheckItem.Checked = true;
			this._countBarCheckItem.GroupIndex = 5;
			this._countBarCheckItem.Id = 56;
			this._countBarCheckItem.Name = "_countBarCheckItem";
			// 
			// _percentBarCheckItem
			// 
			this._percentBarCheckItem.Caption = "&Percent";
			this._percentBarCheckItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._percentBarCheckItem.GroupIndex = 5;
			this._percentBarCheckItem.Id = 57;
			this._percentBarCheckItem.Name = "_percentBarCheckItem";
			// 
			// _xAxisDisplayBarSubItem
			// 
			this._xAxisDisplayBarSubItem.Caption = "&X Axis Display";
			this._xAxisDisplayBarSubItem.Id = 63;
			this._xAxisDisplayBarSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this._showHoursScaleBarCheckItem),
				new LinkPersistInfo(this._showDaysScaleBarCheckItem),
				new LinkPersistInfo(this._showDateScaleBarCheckItem)});
			this._xAxisDisplayBarSubItem.Name = "_xAxisDisplayBarSubItem";
			// 
			// _showHoursScaleBarCheckItem
			// 
			this._showHoursScaleBarCheckItem.BindableChecked = true;
			this._showHoursScaleBarCheckItem.Caption = "Hours";
			this._showHoursScaleBarCheckItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._showHoursScaleBarCheckItem.Checked = true;
			this._showHoursScaleBarCheckItem.GroupIndex = 6;
			this._showHoursScaleBarCheckItem.Id = 43;
			this._showHoursScaleBarCheckItem.Name = "_showHoursScaleBarCheckItem";
			this._showHoursScaleBarCheckItem.Visibility = BarItemVisibility.OnlyInRuntime;
			// 
			// _showDaysScaleBarCheckItem
			// 
			this._showDaysScaleBarCheckItem.Caption = "Days";
			this._showDaysScaleBarCheckItem.GroupIndex = 6;
			this._showDaysScaleBarCheckItem.Id = 64;
			this._showDaysScaleBarCheckItem.Name = "_showDaysScaleBarCheckItem";
			// 
			// _showDateScaleBarCheckItem
			// 
			this._showDateScaleBarCheckItem.Caption = "Date/Time";
			this._showDateScaleBarCheckItem.GroupIndex = 6;
			this._showDateScaleBarCheckItem.Id = 65;
			this._showDateScaleBarCheckItem.Name = "_showDateScaleBarCheckItem";
			// 
			// barSubItem1
			// 
			this.barSubItem1.Caption = "&Zoom";
			this.barSubItem1.Id = 69;
			this.barSubItem1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this._zoomInBarButtonItem),
				new LinkPersistInfo(this._zoomOutBarButtonItem),
				new LinkPersistInfo(this._zoomResetBarButtonItem, true)});
			this.barSubItem1.Name = "barSubItem1";
			// 
			// _zoomInBarButtonItem
			// 
			this._zoomInBarButtonItem.Caption = "Zoom &In";
			this._zoomInBarButtonItem.Id = 70;
			this._zoomInBarButtonItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.Oemplus);
			this._zoomInBarButtonItem.Name = "_zoomInBarButtonItem";
			this._zoomInBarButtonItem.ItemClick += new ItemClickEventHandler(this._zoomInBarButtonItem_ItemClick);
			// 
			// _zoomOutBarButtonItem
			// 
			this._zoomOutBarButtonItem.Caption = "Zoom &Out";
			this._zoomOutBarButtonItem.Id = 71;
			this._zoomOutBarButtonItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.OemMinus);
			this._zoomOutBarButtonItem.Name = "_zoomOutBarButtonItem";
			this._zoomOutBarButtonItem.ItemClick += new ItemClickEventHandler(this._zoomOutBarButtonItem_ItemClick);
			// 
			// _zoomResetBarButtonItem
			// 
			this._zoomResetBarButtonItem.Caption = "Zoom &Reset";
			this._zoomResetBarButtonItem.Id = 72;
			this._zoomResetBarButtonItem.Name = "_zoomResetBarButtonItem";
			this._zoomResetBarButtonItem.ItemClick += new ItemClickEventHandler(this._zoomResetBarButtonItem_ItemClick);
			// 
			// _toolsBarSubItem
			// 
			this._toolsBarSubItem.Caption = "&Tools";
			this._toolsBarSubItem.CategoryGuid = new Guid("19763e69-5ffd-492d-a745-7d8d26ad90d0");
			this._toolsBarSubItem.Id = 54;
			this._toolsBarSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this._customizeChartBarButtonItem),
				new LinkPersistInfo(this._estimateRateOfChangeBarButtonItem)});
			this._toolsBarSubItem.Name = "_toolsBarSubItem";
			// 
			// _customizeChartBarButtonItem
			// 
			this._customizeChartBarButtonItem.Caption = "&Customize Chart...";
			this._customizeChartBarButtonItem.CategoryGuid = new Guid("19763e69-5ffd-492d-a745-7d8d26ad90d0");
			this._customizeChartBarButtonItem.Id = 0;
			this._customizeChartBarButtonItem.Name = "_customizeChartBarButtonItem";
			// 
			// _estimateRateOfChangeBarButtonItem
			// 
			this._estimateRateOfChangeBarButtonItem.Caption = "&Estimate Rate of Change";
			this._estimateRateOfChangeBarButtonItem.CategoryGuid = new Guid("19763e69-5ffd-492d-a745-7d8d26ad90d0");
			this._estimateRateOfChangeBarButtonItem.Id = 58;
			this._estimateRateOfChangeBarButtonItem.Name = "_estimateRateOfChangeBarButtonItem";
			// 
			// _exportBarSubItem
			// 
			this._exportBarSubItem.Caption = "&Export";
			this._exportBarSubItem.CategoryGuid = new Guid("e4420bb0-a805-451d-8395-0d986d5a1d2e");
			this._exportBarSubItem.Id = 60;
			this._exportBarSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this._exportBarButtonItem),
				new LinkPersistInfo(this._exportRawDataBarButtonItem)});
			this._exportBarSubItem.Name = "_exportBarSubItem";
			// 
			// _exportBarButtonItem
			// 
			this._exportBarButtonItem.Caption = "Export Data";
			this._exportBarButtonItem.CategoryGuid = new Guid("e4420bb0-a805-451d-8395-0d986d5a1d2e");
			this._exportBarButtonItem.Id = 53;
			this._exportBarButtonItem.Name = "_exportBarButtonItem";
			// 
			// _exportRawDataBarButtonItem
			// 
			this._exportRawDataBarButtonItem.Caption = "Export Raw Data";
			this._exportRawDataBarButtonItem.CategoryGuid = new Guid("e4420bb0-a805-451d-8395-0d986d5a1d2e");
			this._exportRawDataBarButtonItem.Id = 61;
			this._exportRawDataBarButtonItem.Name = "_exportRawDataBarButtonItem";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = DockStyle.Top;
			this.barDockControlTop.Location = new Point(0, 0);
			this.barDockControlTop.Manager = this._barManager;
			this.barDockControlTop.Size = new Size(884, 22);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = DockStyle.Bottom;
			this.barDockControlBottom.Location = new Point(0, 561);
			this.barDockControlBottom.Manager = this._barManager;
			this.barDockControlBottom.Size = new Size(884, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new Point(0, 22);
			this.barDockControlLeft.Manager = this._barManager;
			this.barDockControlLeft.Size = new Size(0, 539);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new Point(884, 22);
			this.barDockControlRight.Manager = this._barManager;
			this.barDockControlRight.Size = new Size(0, 539);
			// 
			// _saveBarSubItem
			// 
			this._saveBarSubItem.Caption = "Save";
			this._saveBarSubItem.CategoryGuid = new Guid("abcbc147-36e6-428c-86fe-24a87f97c710");
			this._saveBarSubItem.Id = 16;
			this._saveBarSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this._saveGraphBarButtonItem),
				new LinkPersistInfo(this._saveAsBarButtonItem),
				new LinkPersistInfo(this._saveAsImageBarButtonItem)});
			this._saveBarSubItem.Name = "_saveBarSubItem";
			// 
			// _saveAsBarButtonItem
			// 
			this._saveAsBarButtonItem.Caption = "Save As...";
			this._saveAsBarButtonItem.CategoryGuid = new Guid("abcbc147-36e6-428c-86fe-24a87f97c710");
			this._saveAsBarButtonItem.Id = 18;
			this._saveAsBarButtonItem.Name = "_saveAsBarButtonItem";
			this._saveAsBarButtonItem.Visibility = BarItemVisibility.Never;
			// 
			// _saveAsImageBarButtonItem
			// 
			this._saveAsImageBarButtonItem.Caption = "Save as Image...";
			this._saveAsImageBarButtonItem.CategoryGuid = new Guid("abcbc147-36e6-428c-86fe-24a87f97c710");
			this._saveAsImageBarButtonItem.Id = 19;
			this._saveAsImageBarButtonItem.Name = "_saveAsImageBarButtonItem";
			// 
			// _showEmptyPointsBarCheckItem
			// 
			this._showEmptyPointsBarCheckItem.Caption = "Show Empty Points";
			this._showEmptyPointsBarCheckItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._showEmptyPointsBarCheckItem.Id = 33;
			this._showEmptyPointsBarCheckItem.Name = "_showEmptyPointsBarCheckItem";
			// 
			// _printModeCheckItem
			// 
			this._printModeCheckItem.Caption = "Print Mode";
			this._printModeCheckItem.CategoryGuid = new Guid("ec5b8abe-d60e-4a12-9210-5765329f98a0");
			this._printModeCheckItem.Id = 21;
			this._printModeCheckItem.Name = "_printModeCheckItem";
			// 
			// _popupMenu
			// 
			this._popupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this._customizeChartBarButtonItem),
				new LinkPersistInfo(this._saveBarSubItem)});
			this._popupMenu.Manager = this._barManager;
			this._popupMenu.Name = "_popupMenu";
			// 
			// _mvvmContext
			// 
			this._mvvmContext.ContainerControl = this;
			this._mvvmContext.ViewModelType = typeof(GraphViewModel);
			// 
			// GraphView
			// 
			this.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Appearance.ForeColor = Color.Black;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.Controls.Add(this._chart);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.MinimumSize = new Size(470, 420);
			this.Name = "GraphView";
			this._barManager.SetPopupContextMenu(this, this._popupMenu);
			this.Size = new Size(884, 561);
			((System.ComponentModel.ISupportInitialize)(this._chart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._popupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
