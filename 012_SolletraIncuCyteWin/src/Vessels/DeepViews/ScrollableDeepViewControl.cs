/*
 * Hosts a zoomable, pannable view of a scanned vessel as a scrolling WinForms control, and maps
 * mouse, wheel, keyboard and context-menu input onto the zoom factor and scroll position. Points
 * travel through three coordinate spaces: viewport (client pixels), image (zoomed content divided
 * back by the zoom) and vessel (image shifted by the vessel bounds origin). The Rectangles
 * property and SetUpGraphics must agree on the same scale and offset for hit-testing and painting
 * to line up. LoadContext must run before most input or painting does anything; it attaches the UI
 * state and request manager whose events and layers drive the view. Repaints are batched: changes
 * only set a flag, and a 33 ms timer turns that flag into an Invalidate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using DevExpress.Utils;
using DevExpress.XtraBars;
using Solletra.Diagnostics;
using Solletra.Drawing;
using Solletra.Drawing.Extensions;
using Solletra.FlowControl;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.Services.Exports;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.SSA;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Scans.Channels;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Exports.Sequences;
using Solletra.IncuCyte.Win.Vessels.DeepViews.KeyboardHandlers;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Layers;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Modes;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using Solletra.Mvvm.Services;
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using Solletra.Win.LocalSystem.FolderBrowsing;
using DevExpress.XtraEditors;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews
{
	public partial class ScrollableDeepViewControl : 
		SnNoScrollbarScrollControl,
		IDvKeyboardPanHandler,
		IDvKeyboardZoomHandler
	{
		private ArrowKeysHandler _arrowHandler = new ArrowKeysHandler();
		private VesselTypePainter _vesselPainter;
		private bool supressPaint;

		/// <summary>
		/// Each event starts with an empty handler, so it can be raised without a null check. A
		/// null object id in CellTraceGraphRequested asks for all traces at the site rather than
		/// one object.
		/// </summary>
		public event Action<ImageSite, int?> CellTraceGraphRequested = (a, b) => { };
		public event Action ToolTipInfoAvailable = () => { };
		public event Action<DvImageExportType> QuickExportRequested = a => { };

		/// <summary>
		/// Only its Size is written, by Zoom, which sets it to the vessel size times the zoom;
		/// Rectangles clips its source rectangle against this width and height.
		/// </summary>
		System.Drawing.RectangleF _sourceRect = System.Drawing.RectangleF.Empty;
		/// <summary>
		/// Unique ids of the trace graph windows opened by LaunchCellTraceGraph, kept so
		/// CleanUpGraphs can close them all.
		/// </summary>
		List<Guid> _cellTraceGraphs = new List<Guid>();
		/// <summary>
		/// Viewport point that zooming and ScrollToLocation keep fixed; it is set to the mouse
		/// location, the client center or a pushed-out point depending on the caller.
		/// </summary>
		private PointF _zoomCenter;

		/// <summary>
		/// Current scale, in screen pixels per image-space unit. Starts at 1 and is clamped into
		/// [_zoomMin, _zoomMax] by Zoom.
		/// </summary>
		double _zoom = 1d;
		/// <summary>
		/// One zoom step multiplies or divides by the square root of two, so two steps (two wheel
		/// notches) exactly double or halve the scale.
		/// </summary>
		double ZFactor = Math.Sqrt(2d);

		float _zoomMin;
		/// <summary>
		/// Held while Zoom assigns AutoScrollMinSize, marking that scroll-size change as internal.
		/// </summary>
		readonly Muteable _updatingAutoScrollsMute = new Muteable();
		double _zoomMax = 10d;

		/// <summary>
		/// Anchor of a left-button drag; Point.Empty means no drag is in progress, which is why
		/// OnMouseUp and DoKeyboardPan reset it.
		/// </summary>
		Point _mouseDownLoc;
		UIDvRequestManager _dvUtilities;
		KineticScroller _scroller;
		/// <summary>
		/// Set by any change that needs a redraw and cleared at the start of OnPaint; the repaint
		/// timer turns it into an Invalidate, so many changes within one tick cost one paint.
		/// </summary>
		bool _needsRepaint = false;
		Timer _repaintTimer;
		Timer _doubClickTimer;
		MouseEventArgs _lastClickEventArgs;
		DvToolTipController _ttController;

		DeepViewUIState _uiState;
		IDeepViewDemoApi _api;

		/// <summary>
		/// Muted for the whole viewport restore in LoadContext, so the zoom it applies does not
		/// overwrite the ViewPortInfo it is reading from.
		/// </summary>
		readonly Muteable _loadingContextMute = new Muteable();

		/// <summary>
		/// True after Zoom clamps to the minimum; while set, the Viewport property forces both
		/// scroll values to 0 and drag scrolling is ignored.
		/// </summary>
		bool _currentlyAtMinZoom;

		readonly object _finalImageDataLock = new object();
		readonly object _computingImageSitesLock = new object();
		ImageSite _lastObjectImageSite;
		/// <summary>
		/// Object id found under the cursor when the context menu opened; 0 means no object, and
		/// both object menu actions return early on it.
		/// </summary>
		uint _lastObjectId;
		ScrollableDvControlDvScroller _dvScroller = new ScrollableDvControlDvScroller();
		/// <summary>
		/// Client point of the last right-button release, used by the menu handlers to find the
		/// site, because the mouse has moved onto the menu by the time an item is clicked.
		/// </summary>
		Point _quickExportLocation;
		bool _multiGate;
		ImageSite _gatingHistogramSite;

		InterpolationMode _drawingInterpolationMode = InterpolationMode.HighQualityBicubic;
		readonly object _repaintLock = new object();
		private BarButtonItem _viewAllCellTracesBarItem;
		private BarButtonItem _viewMovieBarItem;
		private BarButtonItem _copyObjectPropertiesToClipboardBarItem;

		/// <summary>
		/// Snapshot of the previous preview painted in LoadContext; drawn over everything by
		/// DoPaintBackBuffer while the UI state asks for it.
		/// </summary>
		private Image _backbuffer;
		/// <summary>
		/// Set by LoadContext when there is no state or the image size is Tiny; painting then shows
		/// only a message and mouse input is ignored.
		/// </summary>
		private bool _isErrorState;
		private bool _previewing;

		/// <summary>
		/// InitializeComponent must run first because the extra bar items below are created against
		/// _menuManager, and InitializeRightClickContext adds both designer and code-created items
		/// to the popup, so it comes last.
		/// </summary>
		public ScrollableDeepViewControl()
		{
			InitializeComponent();
			InitGraphics();
			HorizontalScroll.SmallChange = 1;
			VerticalScroll.SmallChange = 1;
			_ttController = new ScrollableDvTolltipController(this);

			InitRepaintTimer();
			_scroller = new KineticScroller();


			Scroll += ScrollBar_Scroll;

			MouseClick += ScrollableDeepViewControl_MouseClick;
			InitializeDoubleClick();

			this.BackColor = IncuCyteConstants.DeepView.PackedModeBackgroundColor;

			_viewAllCellTracesBarItem = new BarButtonItem(_menuManager, "View All Object Traces");
			_viewAllCellTracesBarItem.ItemClick += ViewAllCellTracesClick;

			_viewMovieBarItem = new BarButtonItem(_menuManager, "View Movie");
			_viewMovieBarItem.ItemClick += _viewMovieBarItem_ItemClick;

			_copyObjectPropertiesToClipboardBarItem = new BarButtonItem(_menuManager, "Copy Object Properties to Clipboard");
			_copyObjectPropertiesToClipboardBarItem.ItemClick += CopyObjectPropertiesToClipboardClick;
			
			InitializeRightClickContext();
		}

		/// <summary>
		/// The preview flag only changes the cursor shown in OnMouseMove when no active mode
		/// handles the move.
		/// </summary>
		public void BeginPreview()
		{
			_previewing = true;
		}

		public void PreviewCompleted()
		{
			_previewing = false;
		}

		/// <summary>
		/// ForceLinkCreate lets the manager build its links before the popup gets its items.
		/// BeginGroup on the object-properties and histogram links draws separators above them.
		/// </summary>
		private void InitializeRightClickContext()
		{
			_menuManager.ForceLinkCreate();

			_popupMenu.AddItem(_copyToClipboardBarButtonItem);
			_popupMenu.AddItem(_exportAsDisplayedBarButtonItem);
			_popupMenu.AddItem(_exportAsStoredBarButtonItem);
			_popupMenu.AddItem(_copyObjectPropertiesToClipboardBarItem).BeginGroup = true;
			_popupMenu.AddItem(_viewCellTraceBarButtonItem);
			_popupMenu.AddItem(_viewAllCellTracesBarItem);
			_popupMenu.AddItem(_viewMovieBarItem);
			_popupMenu.AddItem(_viewGatingHistogramBarButtonItem).BeginGroup = true;


			_menuManager.SetMenuAppearances();
		}

		/// <summary>
		/// Decides, just before the menu shows, which items apply to the site under the mouse. The
		/// tooltip is unbound while the menu is open and rebound in CloseUp. With a job loaded, a
		/// site whose swell is not in the job's scan pattern for this scan time is treated as no
		/// site, which hides every site-dependent item.
		/// </summary>
		private void RightClickContextMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
		{
			_ttController.UnBindSubControl();
			var viewpoint = PointToClient(Control.MousePosition);
			var imgSite = GetImageSiteFromViewPoint(viewpoint);

			if (imgSite != null && _uiState.Job != null)
			{
				var jobSwells = _uiState.Job.ScanPattern(_uiState.ScanVessel.ScanTime()).Swells;
				if (!jobSwells.Contains(imgSite.Swell))
					imgSite = null;
			}

			bool allowsExport = imgSite != null && _uiState.View.AllowsImageExport;
			_exportAsDisplayedBarButtonItem.Visibility = allowsExport ? BarItemVisibility.Always : BarItemVisibility.Never;
			_exportAsStoredBarButtonItem.Visibility = allowsExport ? BarItemVisibility.Always : BarItemVisibility.Never;

			// Object actions need a site, either preview mode or a job, and a spontaneous synaptic
			// activity acquisition type; both preview and job-based views qualify.
			bool isPreviewJob = imgSite != null &&
			                    (_uiState.View.IsPreviewMode || _uiState.Job != null) &&
			                    _uiState.ScanVessel.AcquisitionType().TypeCode == AcquisitionTypeCode.SpontaneousSynapticActivity;
			
			bool allowsMovies = _uiState.ScanVessel.AcquisitionType().AllowsViewingMovies && imgSite != null;

			_copyObjectPropertiesToClipboardBarItem.Visibility = isPreviewJob ? BarItemVisibility.Always : BarItemVisibility.Never;
			_viewCellTraceBarButtonItem.Visibility = isPreviewJob ? BarItemVisibility.Always : BarItemVisibility.Never;
			_viewAllCellTracesBarItem.Visibility = isPreviewJob ? BarItemVisibility.Always : BarItemVisibility.Never;
			_viewMovieBarItem.Visibility = allowsMovies ? BarItemVisibility.Always : BarItemVisibility.Never;

			// When the object items above are hidden, the movie link takes their group separator
			// so the menu still has a divider before it.
			_viewMovieBarItem.Links[0].BeginGroup = allowsMovies && !isPreviewJob;

			bool viewGatingHistogram = imgSite != null && _uiState.Job?.JobType.TypeCode == JobTypeCode.SubPopGating;
			_viewGatingHistogramBarButtonItem.Visibility = viewGatingHistogram ? BarItemVisibility.Always : BarItemVisibility.Never;

			if (viewGatingHistogram)
			{
				_gatingHistogramSite = imgSite;
				var gating = _uiState.Job?.ProcDef as SubPopGatingProcDef;
				// More than one gate switches both the caption and the click handler to the double
				// histogram with scatter plot; a missing gating definition leaves this false.
				_multiGate = gating?.AllGates.Count > 1;

				_viewGatingHistogramBarButtonItem.Caption = _multiGate ? "View Histograms" : "View Histogram";
			}
			else _gatingHistogramSite = null;

			// For object actions, the site is remembered and an asynchronous tooltip lookup is
			// started; its answer reaches UpdateViewCellTraceAvailability through
			// _dvUtilities_ToolTipInfoAvailable because the menu is open, which fills
			// _lastObjectId and enables the items.
			if (isPreviewJob)
			{
				_lastObjectImageSite = imgSite;
				RequestToolTipInfoForLocation(viewpoint);
				UpdateViewCellTraceAvailability();
			}
			else
			{
				_lastObjectImageSite = null;
			}
		}

		private void RightClickContextMenu_CloseUp(object sender, EventArgs e)
		{
			_ttController.BindSubControl();
		}

		private void CopyViewportToClipboard(object sender, ItemClickEventArgs e)
		{
			ScrollableDeepViewViewportCopier.CopyToClipboard(this);
		}

		public void DrawToBitmap(Bitmap bitmap, Rectangle targetBounds)
		{
			ScrollableDeepViewViewportCopier.DrawToBitmap(bitmap, targetBounds, this);
		}

		/// <summary>
		/// Both export handlers resolve the site from the saved right-click point and do nothing
		/// when it falls outside a site; the export itself is left to subscribers of
		/// QuickExportRequested.
		/// </summary>
		private void AsDisplayedQuickExportClick(object sender, ItemClickEventArgs e)
		{
			var imageSite = GetImageSiteFromViewPoint(_quickExportLocation);
			if (imageSite == null)
				return;

			QuickExportRequested(new DvAsDisplayedQuickExportType(imageSite, ScanVessel, new BulkImageSequenceProcessorFactory()));
		}

		private void AsStoredQuickExportClick(object sender, ItemClickEventArgs e)
		{
			var imageSite = GetImageSiteFromViewPoint(_quickExportLocation);
			if (imageSite == null)
				return;

			QuickExportRequested(new DvAsStoredQuickExportType(imageSite, ScanVessel, new BulkImageSequenceProcessorFactory()));
		}

		/// <summary>
		/// Opens the movie player for one site. The intensity range is computed asynchronously
		/// first; the movie is loaded and shown only in the callback.
		/// </summary>
		private void ShowMovie(ImageSite site)
		{
			var movieVM = ViewModelSource.Create<MoviePlayerViewModel>();
			var id = new ScanVesselImageStackIdentifier(_uiState.ScanVessel.ID(), _uiState.ScanVessel.ScanTime(), site.Swell, site.SwellSite);

			// Only one collected color channel is expected; its single-plane image type selects
			// both the autoscale calculation and the movie channel.
			SnAssert.IsTrue(ScanVessel.ImageChannels.Colors.Collected.Count() == 1);
			var iType = (ScanVessel.ImageChannels.Colors.Collected.First().ChannelType.GetSinglePlaneImageType() as ColorImageType);

			// The callback clears itself from the request manager and then marshals the work onto
			// the control's thread with BeginInvoke, since it touches controls and shows windows.
			Action<DvColorRange> doAfterCalculations = range =>
			{
				_dvUtilities.ClearMovieAutoscaleCallback();
				BeginInvoke((Action) (() => //need access on ParentForm - the main message pump thread, so control access correctly
				{
					var movImage = new SSAMovieImage(_api.MoviePlayerApi().ScanVesselImageServices(), id, IncuCyteConstants.PatientIORetrySpec, iType.ChannelType, null);
					var busyBox = new SnWaitControl(this, "Loading Movie...");
					var export = DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IExportMessageService>();

					try
					{
						busyBox.ShowIndicator();

						// When loading fails the user is told and nothing is opened; HideIndicator
						// runs again in the finally block, so the indicator is hidden on every
						// path including exceptions.
						if (!movImage.LoadImage())
						{
							busyBox.HideIndicator();
							export.MovieImageMissing(TopLevelControl);
							return;
						}
					}
					finally
					{
						busyBox.HideIndicator();
					}

					// The earliest scan time goes to the player together with the computed range
					// minimum and maximum, which become its initial display range.
					var firstScanTime = GetFirstScanTime();

					DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IWindowingService>().Show<MoviePlayerViewModel>(
						null,
						"DeepView.Movies.MovieForm",
						"Movie Player",
						null,
						null,
						vm => vm.Initialize(movImage, _api.MoviePlayerApi(), _uiState.ScanVessel, id, range.Min, range.Max, firstScanTime)
						);
				}));
			};

			_dvUtilities.RequestAutoScaleRangeForMovies(site.Swell, iType, doAfterCalculations);
		}

		private void _viewMovieBarItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			var imageSite = GetImageSiteFromViewPoint(_quickExportLocation);
			if (imageSite == null) return;

			ShowMovie(imageSite);
		}

		private void ViewGatingHistogramClick(object sender, ItemClickEventArgs e)
		{
			if (_gatingHistogramSite==null) return;

			// The time label is the elapsed span from the first scan to the current scan,
			// formatted as relative time; the site label is the swell's own text.
			var timeDescription = _uiState.ScanVessel.ScanTime().ToDateTime().Subtract(GetFirstScanTime().ToDateTime()).FormatRelativeTime(false, false, true);
			var swellSiteDescription = _gatingHistogramSite.Swell.ToString();

			if (_multiGate) LaunchDoubleGatingHistogram(swellSiteDescription, timeDescription);
			else LaunchGatingHistogram(swellSiteDescription, timeDescription);
		}

		/// <summary>
		/// Opens an empty histogram window first and then fills its view model; Initialize is
		/// called last, after every property it may read has been set.
		/// </summary>
		private void LaunchGatingHistogram(string swellSiteDescription, string timeDescription)
		{
			var title = $"Histogram - {swellSiteDescription} @ {timeDescription} <{_uiState.ScanVessel.Documentation().Label}>";
			var singleHistogramViewModel = DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IWindowingService>().Show<SingleGatingHistogramViewModel>(null, "Analysis.Subpopulation.SingleGatingHistogram", title, null, null, null);

			var job = _uiState.Job as SubPopGatingJob;
			var proc = job.ProcDef;

			// An empty or whitespace parent object name falls back to "Phase Object" in the metric
			// description.
			var phase = !string.IsNullOrWhiteSpace(proc.ParentPhaseObjName)
				? proc.ParentPhaseObjName
				: "Phase Object";

			var colors = proc.Cube.Colors;
			var jobType = proc.JobType;
			var description = proc.XGate.GateMetricType.Description(
				phase,
				jobType.GetCubeColorDisplayName(colors.Color1), jobType.GetCubeColorDisplayUnits(colors.Color1),
				jobType.GetCubeColorDisplayName(colors.Color2), jobType.GetCubeColorDisplayUnits(colors.Color2),
				jobType.GetCubeColorDisplayName(colors.Color3), jobType.GetCubeColorDisplayUnits(colors.Color3)
			);
			var metric = new GatingMetric(Guid.Empty, proc.XGate.GateMetricType, proc.XGate.GateMetricType.Name().ToString(), description);

			singleHistogramViewModel.Header = title;
			singleHistogramViewModel.MetricX = metric;
			singleHistogramViewModel.Job = job;
			singleHistogramViewModel.Swells = new List<Swell> {_gatingHistogramSite.Swell};
			singleHistogramViewModel.SelectedScanVessel = _uiState.ScanVessel;
			singleHistogramViewModel.GatingWizardApi = _api.SubPopGatingAnalysisWizardApi();
			singleHistogramViewModel.Initialize(_uiState.UserPrefs);
		}

		/// <summary>
		/// Same flow as the single histogram, but builds metrics for both the X and Y gates from
		/// one shared phase name and set of cube colors.
		/// </summary>
		private void LaunchDoubleGatingHistogram(string swellSiteDescription, string timeDescription)
		{
			var title = $"Histograms w/ Scatter Plot - {swellSiteDescription} @ {timeDescription} <{_uiState.ScanVessel.Documentation().Label}>";
			var doubleHistogramViewModel = DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IWindowingService>().Show<DoubleGatingHistogramViewModel>(null, "Analysis.Subpopulation.DoubleGatingHistogram", title, null, null, null);

			var job = _uiState.Job as SubPopGatingJob;
			var proc = job.ProcDef;

			var phase = !string.IsNullOrWhiteSpace(proc.ParentPhaseObjName)
				? proc.ParentPhaseObjName
				: "Phase Object";

			var jobType = proc.JobType;
			var colors = proc.Cube.Colors;
			var xDescription = proc.XGate.GateMetricType.Description(
				phase,
				jobType.GetCubeColorDisplayName(colors.Color1), jobType.GetCubeColorDisplayUnits(colors.Color1),
				jobType.GetCubeColorDisplayName(colors.Color2), jobType.GetCubeColorDisplayUnits(colors.Color2),
				jobType.GetCubeColorDisplayName(colors.Color3), jobType.GetCubeColorDisplayUnits(colors.Color3)
				);
			var yDescription = proc.YGate.GateMetricType.Description(
				phase,
				jobType.GetCubeColorDisplayName(colors.Color1), jobType.GetCubeColorDisplayUnits(colors.Color1),
				jobType.GetCubeColorDisplayName(colors.Color2), jobType.GetCubeColorDisplayUnits(colors.Color2),
				jobType.GetCubeColorDisplayName(colors.Color3), jobType.GetCubeColorDisplayUnits(colors.Color3)
				);
			var xMetric = new GatingMetric(Guid.Empty, proc.XGate.GateMetricType, proc.XGate.GateMetricType.Name().ToString(), xDescription);
			var yMetric = new GatingMetric(Guid.Empty, proc.YGate.GateMetricType, proc.YGate.GateMetricType.Name().ToString(), yDescription);

			doubleHistogramViewModel.Header = title;
			doubleHistogramViewModel.MetricX = xMetric;
			doubleHistogramViewModel.MetricY = yMetric;
			doubleHistogramViewModel.Job = job;
			doubleHistogramViewModel.Swells = new List<Swell> { _gatingHistogramSite.Swell };
			doubleHistogramViewModel.SelectedScanVessel = _uiState.ScanVessel;
			doubleHistogramViewModel.GatingWizardApi = _api.SubPopGatingAnalysisWizardApi();
			doubleHistogramViewModel.Initialize(_uiState.UserPrefs);
		}

		/// <summary>
		/// Raises a trace request for the single object found when the menu opened; nothing happens
		/// when no site or object was found.
		/// </summary>
		private void ViewCellTraceClick(object sender, ItemClickEventArgs e)
		{
			if (_lastObjectImageSite == null || _lastObjectId == 0)
				return;

			CellTraceGraphRequested?.Invoke(_lastObjectImageSite, (int)_lastObjectId);
		}

		/// <summary>
		/// Passing null as the object id requests traces for every object at the site under the
		/// saved right-click point.
		/// </summary>
		private void ViewAllCellTracesClick(object sender, ItemClickEventArgs e)
		{
			var imageSite = GetImageSiteFromViewPoint(_quickExportLocation);
			if (imageSite == null)
				return;

			CellTraceGraphRequested?.Invoke(imageSite, null);
		}

		/// <summary>
		/// Runs asynchronously on the UI thread. The object id is copied before the await; the
		/// fetched data is formatted by the job's mask image type and replaces the clipboard text.
		/// </summary>
		private async void CopyObjectPropertiesToClipboardClick(object sender, ItemClickEventArgs e)
		{
			if (_lastObjectImageSite == null || _lastObjectId == 0) return;

			var objectId = (int) _lastObjectId;
			var data = await _dvUtilities.FetchCompleteSsaObjectData(_lastObjectImageSite, objectId);
			
			if (data == null)
			{
				SnTrace.WriteLine($"Object Properties Error :: Failed to find object {objectId} for {_lastObjectImageSite} @ {_uiState.CurrentRelativeTimeString} {_uiState.ScanVessel.Documentation().Label}");
				return;
			}

			// With no job, the fetched data is discarded, because the formatting below needs the
			// job's procedure definition.
			if (_uiState.Job == null) return;

			var mask = ((SsaProcDef)_uiState.Job.ProcDef).JobImageType as SsaC1C2C3MaskImageType;
			var copyString = mask.FormatObjectInfoForClipboard(data, _uiState.Job.ProcDef);

			Clipboard.Clear();
			Clipboard.SetText(copyString);
		}

		/// <summary>
		/// Returns the smallest scan time among the keys of the time-range scan patterns, used as
		/// time zero for titles and relative labels.
		/// </summary>
		private ScanDateTime GetFirstScanTime()
		{
			var scanPatterns = _uiState.TimeRangeScanPatterns.ScanPatternsByTime.ToList();
			var scanTimes = scanPatterns.Select(i => i.Key);

			return scanTimes.Min();
		}

		/// <summary>
		/// A null objectId means a group graph: the title gets a plural, channel object-id
		/// conversion is turned off, and the subtitle shows the active object count and mean
		/// correlation to three significant digits when metrics are given.
		/// </summary>
		public void LaunchCellTraceGraph(string imageSiteDescription,CreateSsaCellTrace cellTraceBuilder, int? objectId, ISsaMetrics ssaMetrics)
		{
			bool isGroup = !objectId.HasValue;
			string groupPlural = isGroup ? "s" : "";

			var firstScanTime = GetFirstScanTime();
			string graphTitle = _uiState.ScanVessel.ScanVesselWindowDescription($"Graph: Object Trace{groupPlural}", imageSiteDescription, firstScanTime.ToDateTime());
			var viewModel = DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IWindowingService>().Show<CellTraceGraphViewModel>(null, "GraphingExporting.CellTraceGraph", graphTitle, null, null, null);

			bool useChannelObjectIdConversion = !isGroup;
			viewModel.Initialize(_uiState.UserPrefs, _uiState.CurrentUser, useDetailSettings: false, useChannelObjectIdConversion: useChannelObjectIdConversion);
			viewModel.CellTraces = cellTraceBuilder.SetImageChannels((Solletra.IncuCyte.Models.Domain.Images.Channels.IColorImageChannelSet)_uiState.ScanVessel.ImageChannels.Colors).SetProcDef(_uiState.Job.ProcDef).Build(objectId).CellTraces;
			viewModel.GraphTitle = graphTitle;
			viewModel.YAxisUnitType = cellTraceBuilder.ColorUnits;

			if (ssaMetrics != null && isGroup)	viewModel.GraphSubTitle = $"Active Objects = {ssaMetrics.Count}, Mean Correlation = {ssaMetrics.MeanCorrelation.DisplayWithSignificantDigits(3)}";

			// Registering the window id lets CleanUpGraphs close it later; the list is emptied
			// after closing, so a second call closes nothing.
			_cellTraceGraphs.Add(viewModel.UniqueId);
		}

		public void CleanUpGraphs()
		{
			var service = DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IWindowingService>();

			_cellTraceGraphs.ForEach(g => service.Close(g));
			_cellTraceGraphs.Clear();
		}


		/// <summary>
		/// A single click is held back for 300 ms: MouseClick starts this timer, its tick delivers
		/// the click, and a double click stops the timer first so the single-click action is
		/// dropped.
		/// </summary>
		private void InitializeDoubleClick()
		{
			_doubClickTimer = new Timer();
			_doubClickTimer.Interval = 300;

			_doubClickTimer.Tick += _doubClickTimer_Tick;
		}

		/// <summary>
		/// Showing the control again restores the scroll position saved as percentages in the UI
		/// state, then recomputes visible sites and flags a repaint.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (_uiState != null && _uiState.ViewPortInfo != null)
				ScrollToPercent(_uiState.ViewPortInfo.ScrollPercent);
			BeginDraw();
		}

		/// <summary>
		/// Converts percentages back to scroll positions: with a horizontal maximum of 2000 and
		/// 25%, the position becomes 500.
		/// </summary>
		private void ScrollToPercent(SizeF percent)
		{
			float pointX = (HorizontalScroll.Maximum * percent.Width) / 100;
			float pointY = (VerticalScroll.Maximum * percent.Height) / 100;
			AutoScrollPosition = new Point((int)pointX, (int)pointY);
		}

		/// <summary>
		/// About 30 ticks per second; this timer is the only place where a pending repaint becomes
		/// an Invalidate.
		/// </summary>
		private void InitRepaintTimer()
		{
			_repaintTimer = new Timer();
			const int interval = 33;
			_repaintTimer.Interval = interval;
			_repaintTimer.Tick += _repaintTimer_Tick;

			_repaintTimer.Start();
		}

		private readonly Busy TimerBusy = new Busy();

		/// <summary>
		/// Application.DoEvents inside the tick can dispatch another tick, so the busy flag makes
		/// such nested ticks return at once; the lock also serializes the tick. Order matters: the
		/// animated scroll moves first, then layer flags are gathered, then one Invalidate covers
		/// both.
		/// </summary>
		private void _repaintTimer_Tick(object sender, EventArgs e)
		{
			if (TimerBusy.IsBusy)
				return;

			lock (_repaintLock)
			{
				using (new BeBusy(TimerBusy))
				{
					DoDvScroll();
					DoPreRepaintUpdating();

					if (_needsRepaint)
						Invalidate();


					Application.DoEvents();
				}
			}
		}

		/// <summary>
		/// A layer that reports NeedsPaint forces a repaint; the flag is only ORed in, so a pending
		/// repaint is never cancelled here.
		/// </summary>
		private void DoPreRepaintUpdating()
		{
			if (_uiState == null) return;

			bool layerNeedsPaint = _uiState.Layers.Where(l => l.NeedsPaint).Any();
			_needsRepaint |= layerNeedsPaint;
		}

		/// <summary>
		/// While an animated scroll runs, its next position is mapped from vessel space through
		/// image space to the viewport and scrolled under _zoomCenter, one step per timer tick.
		/// </summary>
		private void DoDvScroll()
		{
			if (_dvScroller.IsScrolling)
			{
				PointF full = _dvScroller.GetNextScrollPosition_mm();
				PointF imgPt = VesselSpacePointToImage(full);
				PointF viewport = ToViewportSpace(imgPt);
				_uiState.DeepViewGridLayer.Show();

				ScrollToLocation(viewport);
				BeginDraw();
			}
		}

		private void InitGraphics()
		{
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

		/// <summary>
		/// Detects the Visual Studio designer by process name; paint, resize, mouse and key
		/// handling return early there.
		/// </summary>
		bool IsDesignMode
		{
			get { return Process.GetCurrentProcess().ProcessName == "devenv"; }
		}

		/// <summary>
		/// The vessel rectangle fitted to the client rectangle by the geometry provider; empty
		/// until LoadContext supplies a request manager. Its origin is the offset between image and
		/// vessel space.
		/// </summary>
		RectangleF VesselBounds
		{
			get 
			{
				if (_dvUtilities == null)
					return RectangleF.Empty;

				var rect = ((RectangleF) ClientRectangle);
				return _dvUtilities.ScanVessel.GeometryProvider.DvBoundsConstrainedToView(rect);
			}
		}

		Rectangle DestRect
		{
			get { return ClientRectangle; }
		}

		/// <summary>
		/// Zoom bounds are recomputed only while the top-level form exists and is not minimized;
		/// the UI state always receives the new client rectangle when loaded.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			if (IsDesignMode)
				return;

			base.OnResize(e);

			var topMostForm = TopLevelControl as Form;

			if (topMostForm != null && topMostForm.WindowState != FormWindowState.Minimized)
				RefreshZoomBounds();

			if (_uiState != null)
				_uiState.DeepViewerBounds = ClientRectangle;
		}

		/// <summary>
		/// Centers a swell under the client center. A double click first sets the zoom so one swell
		/// fills the view (the smaller of the width and height ratios); Zoom(0) then applies the
		/// clamps before the swell's vessel point is mapped and scrolled into place.
		/// </summary>
		public void CenterOnWell(Swell s, bool doubleClicked)
		{
			if (s == null) return;

			var z = this._zoom;
			if (doubleClicked)
			{
				double zoomFactor = (double)CalculateZoomMinBoundsForSizeMMRect(new RectangleF(PointF.Empty,ScanVessel.GeometryProvider.SwellSize));
				z = this._zoom = zoomFactor;
			}

			Zoom(0);
			var continuousPoint = VesselSpacePointToImage(_dvUtilities.ScanVessel.GeometryProvider.SwellToPointF(s));
			var mappedPoint = ToViewportSpace(continuousPoint);
			_zoomCenter = Solletra.RectangleExtensions.Center(ClientRectangle);
			ScrollToLocation(mappedPoint);

			_uiState.DeepViewGridLayer.Show();
			BeginDraw();
			UpdateUiStateViewportInfo();
		}

		private Swell GetSwellFromViewPoint(Point viewPoint)
		{
			var site = GetImageSiteFromViewPoint(viewPoint);
			if (site == null)
				return null;

			return site.Swell;
		}

		/// <summary>
		/// Hit-tests a client point by mapping it viewport to image to vessel space; returns null
		/// before LoadContext or when the point lies outside a swell or a site.
		/// </summary>
		ImageSite GetImageSiteFromViewPoint(Point viewPoint)
		{
			if (this._dvUtilities == null)
				return null;

			var scanPoint = ToImageSpace(viewPoint);
			var vesselSpacePoint = ImageSpacePointToVessel(scanPoint);
			var hit = _dvUtilities.ScanVessel.SwellInfoFromPoint(vesselSpacePoint);
			if (hit.Swell == null || hit.Site == null)
				return null;

			return new ImageSite(hit.Swell, hit.Site);
		}
		

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			if (IsDesignMode)
				return;

			// Focus is taken only when the parent already holds focus, so hovering gives keyboard
			// pan and zoom to this view without pulling focus from other windows.
			if (Parent.ContainsFocus)
				Focus();
		}

		private void _doubClickTimer_Tick(object sender, EventArgs e)
		{
			_doubClickTimer.Stop();
			DoSingleClick();
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			if (_isErrorState)
				return;

			_doubClickTimer.Stop();

			base.OnMouseDoubleClick(e);

			var swellSite = GetSwellFromViewPoint(e.Location);

			_zoomCenter = (PointF)e.Location;
			CenterOnWell(swellSite, true);
			UpdateUiStateViewportInfo();
		}

		/// <summary>
		/// One wheel notch reports a delta of 120, so each notch is one zoom step about the mouse
		/// position; a preview showing its back buffer ignores the wheel.
		/// </summary>
		public override void OnMouseWheelCore(MouseEventArgs e)
		{
			if (_isErrorState) 
				return;

			if (_uiState.View.IsPreviewMode && _uiState.DrawPreviewBackBuffer)
				return;

			_zoomCenter = (PointF) e.Location;
			SnTrace.WriteLine($"Wheel Loc : {_zoomCenter.X} {_zoomCenter.Y}");
			Zoom(e.Delta / 120d);
			BeginDraw();
			UpdateUiStateViewportInfo();
		}

		/// <summary>
		/// A drag starts only with the left button, the menu closed and a state loaded; the active
		/// mode sees the press in vessel space before the drag anchor is recorded.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (_isErrorState)
				return;

			if(e.Button != MouseButtons.Left || _popupMenu.Opened)
				return;

			if(_uiState==null)
				return;

			if(_uiState.ActiveMode != null)
				_uiState.ActiveMode.MouseDown(e, ToVesselSpacePoint(e.Location), e.Location);

			_zoomCenter = (PointF)e.Location;

			_mouseDownLoc = e.Location;

			UpdateUiStateViewportInfo();
		}

		/// <summary>
		/// Delivered after the double-click timer expires; every registered mode receives the
		/// click, with the location converted to vessel space.
		/// </summary>
		private void DoSingleClick()
		{
			if (_isErrorState)
				return;

			Point loc = _lastClickEventArgs.Location;

			if (_uiState == null)
				return;

			foreach (var m in _uiState.DeepViewModes)
				m.MouseClick(_lastClickEventArgs, ToVesselSpacePoint(loc), loc);
		}

		private void ScrollableDeepViewControl_MouseClick(object sender, MouseEventArgs e)
		{
			_doubClickTimer.Start();
			_lastClickEventArgs = e;
		}

		
		/// <summary>
		/// A right release saves its location for the menu handlers and shows the menu at the
		/// matching screen point. A left release after a drag starts the kinetic scroller; clearing
		/// the anchor ends the drag and restores full-quality interpolation.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (_isErrorState)
				return;

			if (e.Button == MouseButtons.Right)
			{
				_quickExportLocation = e.Location;
				_popupMenu.ShowPopup(_menuManager, PointToScreen(e.Location));
				return;
			}

			if(e.Button != MouseButtons.Left)
				return;

			if(_mouseDownLoc != Point.Empty)
				_scroller.BeginBallisticScroll();

			if(_uiState==null)
				return;

			if(_uiState.ActiveMode != null)
				_uiState.ActiveMode.MouseUp(e, ToVesselSpacePoint(e.Location), e.Location);

			_mouseDownLoc = Point.Empty;

			_drawingInterpolationMode = InterpolationMode.HighQualityBicubic;
		}

		/// <summary>
		/// The cursor comes from the active mode when there is one, which may also claim the move;
		/// otherwise it is the wait cursor during a preview or the default. Drag scrolling happens
		/// only with a drag anchor set and the move unclaimed.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (IsDesignMode)
				return;

			var wasHandledByActiveMode = false;
			if (_uiState?.ActiveMode != null)
			{
				Cursor thisCursor = this.Cursor;
				wasHandledByActiveMode = _uiState.ActiveMode.MouseMove(e, ToVesselSpacePoint(e.Location), e.Location, ref thisCursor);
				this.Cursor = thisCursor;
			}
			else if (_previewing)
			{
				Cursor = Cursors.WaitCursor;
			}
			else Cursor = Cursors.Default;

			if (_mouseDownLoc == Point.Empty)
				return;

			if (!wasHandledByActiveMode)
				DoScroll(e.Location, false);
		}



		/// <summary>
		/// Arrow keys, shifted arrows and the keypad plus and minus are declared input keys so the
		/// framework passes them to OnKeyDown instead of using them for focus navigation.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
				case Keys.Shift | Keys.Left:
				case Keys.Shift | Keys.Up:
				case Keys.Shift | Keys.Right:
				case Keys.Shift | Keys.Down:
				case Keys.Add:
				case Keys.Subtract:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		ZoomKeysHandler _zoomKeyHandler = new ZoomKeysHandler();

		/// <summary>
		/// Arrow panning needs a loaded state for the user preferences; zoom keys are passed on
		/// regardless.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (IsDesignMode)
				return;

			if (_uiState != null)
				_arrowHandler.HandleKeyPress(e.KeyData, this.ClientRectangle, _uiState.UserPrefs, this);

			_zoomKeyHandler.HandleKeyPress(e, this);
		}





		/// <summary>
		/// Keyboard pans and zooms work about the client center; the pan also clears the drag
		/// anchor so a later mouse move does not resume an old drag.
		/// </summary>
		public void DoKeyboardPan(PointF pt)
		{
			_zoomCenter = Solletra.RectangleExtensions.Center(ClientRectangle);
			ScrollToLocation(pt);
			_mouseDownLoc = Point.Empty;
			BeginDraw();
			this._uiState.DeepViewGridLayer.Show();
			UpdateUiStateViewportInfo();

		}

		public void DoKeyboardZoom(double delta)
		{
			_zoomCenter = Solletra.RectangleExtensions.Center(ClientRectangle); 
			Zoom(delta);
			BeginDraw();
			_uiState.DeepViewGridLayer.Show();
			UpdateUiStateViewportInfo();
		}

		void ScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			BeginDraw();
		}

		/// <summary>
		/// Layer tooltips take priority: if any layer has text for the point, only those lines are
		/// shown. Otherwise the site title is added, an asynchronous lookup for the point is
		/// started, and whatever strings the request manager already has are added; when the lookup
		/// completes, ToolTipInfoAvailable lets the tooltip be rebuilt.
		/// </summary>
		public SuperToolTip BuildToolTipInfoForLocation(Point location)
		{
			var r = Solletra.Win.Controls.ControlExtensions.CreateSuperTip();
			// Like the mouse handling, a view in its error state or not yet loaded has nothing to
			// describe (the tooltip timer asks regardless).
			if (_isErrorState || _uiState == null)
				return r;

			foreach (var l in _uiState.Layers)
			{
				if (l.LayerToolTipForPoint(location) != string.Empty)
					r.Items.Add(l.LayerToolTipForPoint(location));
			}

			if (r.Items.Count > 0)
				return r;
		
			var pointF = ToImageSpace(location);

			if (ScanVessel == null)
				return r;

			var pt = ImageSpacePointToVessel(pointF);
			
			var info = ScanVessel.SwellInfoFromPoint(pt);
			r.Items.AddIncuCyteTitle(info.SwellSiteString);
			RequestToolTipInfoForLocation(location);

			var infos = this._dvUtilities.ToolTipStringsForLocation(pt, _uiState.Job?.ProcDef);
			foreach (var s in infos)
				r.Items.AddIncuCyteItem(s);

			return r;
		}

		/// <summary>
		/// While the menu is open, new tooltip data updates the menu items instead of raising the
		/// control's tooltip event.
		/// </summary>
		void _dvUtilities_ToolTipInfoAvailable()
		{
			if (!_popupMenu.Opened)
				ToolTipInfoAvailable();
			else
				UpdateViewCellTraceAvailability();
		}

		/// <summary>
		/// Reads the object id at the last looked-up location. In preview mode any nonzero id
		/// enables the trace item; otherwise the object must have passed for the mask type of the
		/// job's first analyzed core color channel. Copying properties follows the trace item, and
		/// "all traces" needs the first labeled configuration to exist and be on.
		/// </summary>
		private void UpdateViewCellTraceAvailability()
		{
			if (_viewCellTraceBarButtonItem.Visibility == BarItemVisibility.Never || _dvUtilities == null || _uiState == null)
				return;

			_lastObjectId = _dvUtilities.ObjectIdForCurrentLocation();
			if (_uiState.View.IsPreviewMode)
			{
				_viewCellTraceBarButtonItem.Enabled = _lastObjectId > 0; //object under cursor is unique
			}
			else
			{
				var coreColorType = _uiState.Job.ProcDef.AnalyzedCoreColorChannels.First();
				var jobImageType = coreColorType.CreateSsaMaskType().TypeCode;
				_viewCellTraceBarButtonItem.Enabled = _dvUtilities.IsPassedObject(jobImageType, _lastObjectId); //only passed objects are available
			}
			_copyObjectPropertiesToClipboardBarItem.Enabled = _viewCellTraceBarButtonItem.Enabled;

			var maskChannel = _uiState.ConfigManager.LabeledConfigsForEngine.FirstOrDefault();
			bool maskChannelOn = maskChannel?.On ?? false;
			_viewAllCellTracesBarItem.Enabled = maskChannelOn;
		}

		private void RequestToolTipInfoForLocation(Point location)
		{
			if (IsDesignMode)
				return;

			var pointF = ToImageSpace(location);
			var pt = ImageSpacePointToVessel(pointF);
			_dvUtilities.RequestToolTipInfoForLocation(pt);
		}
		
		private ScanVessel ScanVessel
		{
			get { return _dvUtilities?.ScanVessel; }
		}

		IDvJob Job => _dvUtilities?.Job;

		public VesselType VesselType
		{
			get
			{
				if (ScanVessel != null)
					return ScanVessel.VesselType();
				return null;
			}
		}

		/// <summary>
		/// The error state paints a centered message over the clip area and skips everything else.
		/// The repaint flag is cleared before painting, so changes made during this paint flag
		/// another one.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (_isErrorState)
			{
				e.Graphics.FillRectangle(Brushes.White, e.ClipRectangle);
				e.Graphics.DrawString("Image Unavailable", new Font("Arial", 15), Brushes.Black, e.ClipRectangle, new StringFormat {Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center});
				return;
			}

			if (IsDesignMode || supressPaint)
				return;

			if(_dvUtilities == null || _dvUtilities.ScanVessel==null)
				return;

			_needsRepaint = false;

			base.OnPaint(e);

			DoPaint(e.Graphics);
			DoPaintBackBuffer(e.Graphics);
		}

		/// <summary>
		/// SetUpGraphics installs the zoom and scroll transform, so the vessel and its layers are
		/// drawn in vessel units.
		/// </summary>
		private void DoPaint(Graphics g)
		{
			SetUpGraphics(g);
			ScanVessel.Draw(g, Color.PapayaWhip, _vesselPainter);
			PaintLayers(g);

		}

		/// <summary>
		/// The back buffer was captured in client pixels, so the transform is reset for the draw
		/// and restored afterwards, also when drawing throws.
		/// </summary>
		private void DoPaintBackBuffer(Graphics g)
		{
			if (_backbuffer != null && _uiState.DrawPreviewBackBuffer)
			{
				var originalState = g.Transform;

				try
				{
					g.ResetTransform();
					g.DrawImage(_backbuffer, Point.Empty);
				}
				finally
				{
					g.Transform = originalState;
				}
			}
		}

		private void PaintLayers(Graphics g)
		{
			foreach (var l in _uiState.Layers)
			{
				if(l.NeedsPaint)
					l.Paint(g);
			}
		}

		/// <summary>
		/// Outlines every valid swell of the vessel type in blue, in vessel space; returns early
		/// before a request manager is loaded.
		/// </summary>
		private void DoDebugDrawing(Graphics g)
		{
			if(_dvUtilities==null)
				return;

			VesselType vesselType = ScanVessel.VesselType();

			foreach (var x in vesselType.ValidSwells)
				g.DrawRectangle(Pens.Blue, vesselType.SwellToRectangleF(x));
		}

		/// <summary>
		/// Every visual change goes through here: visible sites are recalculated for the current
		/// viewport and zoom, then a repaint is flagged for the next timer tick.
		/// </summary>
		private void BeginDraw()
		{
			var viewport = Viewport;
			ComputeNewDvImageSites(viewport);
			InvalidateControl();
		}

		/// <summary>
		/// The visible region in vessel units: origin is the vessel bounds origin plus the scroll
		/// values divided by the zoom, size is the source rectangle size. At zoom 4 with a
		/// horizontal scroll value of 400, x is the bounds X plus 100.
		/// </summary>
		RectangleF Viewport
		{
			get
			{
				RectanglePair rects = this.Rectangles;

				var vesselBounds = VesselBounds;

				//there was a rounding loss of precision, and we want to make sure we can display at min zoom
				if (_currentlyAtMinZoom)
				{
					HorizontalScroll.Value = 0;
					VerticalScroll.Value = 0;
				}
				
				float x = vesselBounds.X + Unzoom(HorizontalScroll.Value);
				float y = vesselBounds.Y + Unzoom(VerticalScroll.Value);

				return new RectangleF(new PointF(x, y), rects.SourceRect.Size);
			}
		}

		const int WM_HSCROLL = 0x114;
		const int WM_VSCROLL = 0x115;

		/// <summary>
		/// The low word of wParam carries the scroll request code. Rewriting thumb-track (5) into
		/// thumb-position (4) makes the base handler treat every step of a thumb drag as a final
		/// position.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_HSCROLL || m.Msg == WM_VSCROLL)
			{
				if (((int)m.WParam & 0xFFFF) == 5) //SB_THUMBTRACK
					m.WParam = (IntPtr)(((int)m.WParam & ~0xFFFF) | 4); //SB_THUMBPOSITION
			}
			base.WndProc(ref m);
		}

		//https://docs.microsoft.com/en-us/windows/win32/winmsg/extended-window-styles
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
				return cp;
			}
		}

		private void _scroller_KineticScroll(Point point)
		{
			DoScroll(point, true);
		}

		/// <summary>
		/// Drag and kinetic scroll: the content follows the pointer, so moving right by 10 pixels
		/// lowers the scroll position by 10. The anchor advances to the new point, making each call
		/// apply only the latest step. Only direct drags feed the kinetic scroller, and dragging
		/// switches to low-quality interpolation until mouse up.
		/// </summary>
		private void DoScroll(Point p, bool ballistic)
		{
			if (_uiState.View.IsPreviewMode && _uiState.DrawPreviewBackBuffer)
				return;

			if(_currentlyAtMinZoom)
				return;

			var mouseDelta = new Point(p.X - _mouseDownLoc.X, p.Y - _mouseDownLoc.Y);
			var scrollLoc = new Point(-AutoScrollPosition.X - mouseDelta.X, -AutoScrollPosition.Y - mouseDelta.Y);

			if (-scrollLoc.X != AutoScrollPosition.X || -scrollLoc.Y != AutoScrollPosition.Y)
			{
				AutoScrollPosition = scrollLoc;

				if (!ballistic)
					_scroller.AddScrollPoint(p);
				
				_mouseDownLoc = p;
				BeginDraw();

				_drawingInterpolationMode = InterpolationMode.Low;

				_uiState.DeepViewGridLayer.Show();
			}
			UpdateUiStateViewportInfo();
		}

		double GetScaleFactorOverall()
		{
			return GetScaleFactorZoom();
		}

		double GetScaleFactorZoom()
		{
			return _zoom;
		}

		/// <summary>
		/// The vessel bounds scaled by the zoom: 100 x 50 units at zoom 4 give a 400 x 200 image.
		/// </summary>
		SizeF GetImageSizeF(double scaleFactorOverall)
		{
			var io = VesselBounds;

			double newImageWidth = io.Width*scaleFactorOverall;
			double newImageHeight = io.Height*scaleFactorOverall;

			return new SizeF(Convert.ToSingle(newImageWidth), Convert.ToSingle(newImageHeight));
		}

		/// <summary>
		/// SourceRect and DestinationRect 
		/// SourceRect is based on the origin and size of AutoScrollPosition
		/// Destination Rect is based on the AutoScrollPosition.
		/// Given: Images scaling OK and panning OK, but rect based on controlsizechange/zoomchange
		/// Comment: Autoscroll rarely starts at 0,0
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RectanglePair Rectangles
		{
			get
			{
				var result = new RectanglePair();

				double scaleFactorOverall = GetScaleFactorOverall();

				var offsetPoint = Point.Empty;

				var imageSizeForScale = Size.Empty;

				// The scrolled offset comes from the display rectangle; dividing it by the zoom
				// gives the source origin. The visible size is the scaled image clipped to the
				// client, so a 400 x 200 image in an 800 x 600 client stays 400 x 200 and its
				// source size at zoom 4 is 100 x 50.
				offsetPoint.X = Math.Abs(DisplayRectangle.X);
				offsetPoint.Y = Math.Abs(DisplayRectangle.Y);

				var imageSizeF = GetImageSizeF(scaleFactorOverall);

				imageSizeForScale.Width = Math.Min(ClientRectangle.Width, Convert.ToInt32(imageSizeF.Width));
				imageSizeForScale.Height = Math.Min(ClientRectangle.Height, Convert.ToInt32(imageSizeF.Height));

				var sourceRectLocation = PointF.Empty;
				var sourceRectSize = SizeF.Empty;

				sourceRectLocation.X = Convert.ToSingle(offsetPoint.X / scaleFactorOverall);
				sourceRectLocation.Y = Convert.ToSingle(offsetPoint.Y / scaleFactorOverall);
				sourceRectSize.Width = Convert.ToSingle(imageSizeForScale.Width / scaleFactorOverall);
				sourceRectSize.Height = Convert.ToSingle(imageSizeForScale.Height / scaleFactorOverall);

				result.SourceRect = new RectangleF(sourceRectLocation, sourceRectSize);

				if (result.SourceRect.X + result.SourceRect.Width > _sourceRect.Width)
				{
					result.SourceRect.Width = _sourceRect.Width - result.SourceRect.X;
				}
				if (result.SourceRect.Y + result.SourceRect.Height > _sourceRect.Height)
				{
					result.SourceRect.Height = _sourceRect.Height - result.SourceRect.Y;
				}
				
				// The destination is centered when the image is smaller than the client: (800 -
				// 400) / 2 places it at x 200. It is then kept at least 1 pixel wide and high and
				// trimmed to the client edges.
				result.DestinationRect = new RectangleF
					(
					new PointF(Convert.ToSingle(Math.Floor((double) ((ClientRectangle.Width - imageSizeForScale.Width)/2F))),
					Convert.ToSingle(Math.Floor((double) ((ClientRectangle.Height - imageSizeForScale.Height)/2F)))),
					imageSizeForScale
					);

				if (result.DestinationRect.Width < 1F)
				{
					result.DestinationRect.Width = 1F;
				}
				if (result.DestinationRect.Height < 1F)
				{
					result.DestinationRect.Height = 1F;
				}
				if (result.DestinationRect.X + result.DestinationRect.Width > ClientRectangle.Width)
				{
					result.DestinationRect.Width = ClientRectangle.Width - result.DestinationRect.X;
				}
				if (result.DestinationRect.Y + result.DestinationRect.Height > ClientRectangle.Height)
				{
					result.DestinationRect.Height = ClientRectangle.Height - result.DestinationRect.Y;
				}

				return result;
			}
		}

		/// <summary>
		/// Both directions map through the same Rectangles pair: viewport to image goes from the
		/// destination rectangle to the source rectangle, and ToViewportSpace goes the other way.
		/// </summary>
		PointF ToImageSpace(PointF viewportSpacePoint)
		{
			var r = this.Rectangles;
			return PointMapper.MapPoint(viewportSpacePoint, r.DestinationRect, r.SourceRect);
		}

		PointF ToViewportSpace(PointF imageSpacePoint)
		{
			var r = this.Rectangles;
			return PointMapper.MapPoint(imageSpacePoint, r.SourceRect, r.DestinationRect);
		}

		PointF ToVesselSpacePoint(PointF control)
		{
			
			PointF imgSpace = ToImageSpace(control);
			return ImageSpacePointToVessel(imgSpace);
		}

		/// <summary>
		/// Scrolls so the given viewport point lands under _zoomCenter. AutoScrollPosition reads
		/// back negative but is assigned positive, hence the sign flips: with center (400,300),
		/// point (500,350) and position (-200,-100), the new position is (300,150), moving the
		/// content 100 left and 50 up.
		/// </summary>
		public void ScrollToLocation(PointF mappedMarkLocation)
		{
			var change= new Point();
			change.X = (int)(_zoomCenter.X - mappedMarkLocation.X);
			change.Y = (int)(_zoomCenter.Y - mappedMarkLocation.Y);

			var scroll = AutoScrollPosition; //right click bug - autoscrpos is 0,0 and causes vertical bar to disappear 
			scroll.X = -scroll.X - change.X;
			scroll.Y = -scroll.Y - change.Y;

			this.AutoScrollPosition = scroll;
		}

		/// <summary>
		/// Zooms by delta steps of the square root of two about _zoomCenter. The image point under
		/// the center is captured before _zoom changes and scrolled back under it afterwards.
		/// Reaching the minimum pushes the center to the far corner, and delta 0 re-applies the
		/// clamps and scroll without a step: at zoom 2, delta -2 gives 1, or the minimum if that is
		/// larger.
		/// </summary>
		private void Zoom(double delta)
		{
			_currentlyAtMinZoom = false;

			var zoom = _zoom * Math.Pow(ZFactor, delta); 

			if (zoom <= _zoomMin)
			{
				_currentlyAtMinZoom = true;
				zoom = _zoomMin;
				_zoomCenter = new PointF(Bounds.Width, Bounds.Height); //push the center way out of bounds, we will figure out that we are larger than the screen and rez it below..
			}

			if(zoom >= _zoomMax)
				zoom = _zoomMax;

			Solletra.SnTrace.WriteLine("Zoom");
			using (new DrawingSuspender(this))
			{
				Solletra.SnTrace.WriteLine("ZC {0}".FormatSafe(_zoomCenter));
				PointF imageSpace = ToImageSpace(_zoomCenter);
				_zoom = zoom;
				var vesselBounds = VesselBounds;
				var sizeOfvesselOnZoom = new Size((int)(_zoom * vesselBounds.Width), (int)(_zoom * vesselBounds.Height));

				// The scrollable area becomes the vessel size at the new zoom, and the same size
				// is stored for clipping in Rectangles.
				using (new Mute(_updatingAutoScrollsMute))
					AutoScrollMinSize = sizeOfvesselOnZoom;

				_sourceRect.Size = sizeOfvesselOnZoom;
				PointF viewport = ToViewportSpace(imageSpace);
				ScrollToLocation(viewport);

				if(delta != 0)
					_uiState.DeepViewGridLayer.Show(); 

				CompleteMotion();
				ManageOnscreenButtons();
				UpdateUiStateViewportInfo();
			}
		}

		/// <summary>
		/// Saves zoom and scroll as percentages so another control can restore them: zoom 8 with a
		/// maximum of 4000 is 0.2%, and scroll value 500 of maximum 2000 is 25%.
		/// </summary>
		private void UpdateUiStateViewportInfo()
		{
			if (_loadingContextMute.IsMuted) return;

			if (_uiState == null) return;
			if (_uiState.ViewPortInfo == null)
				_uiState.ViewPortInfo = new DvViewportInfo();

			_uiState.ViewPortInfo.ZoomPercent = (_zoom / _zoomMax) * 100;
			_uiState.ViewPortInfo.Zoom = _zoom;

			var wSize = Convert.ToSingle(HorizontalScroll.Value);
			var hSize = Convert.ToSingle(VerticalScroll.Value);
			var wMax = HorizontalScroll.Maximum;
			var hMax = VerticalScroll.Maximum;
			float horizontalScrlPercent = (wSize / wMax) * 100;
			float verticalScrlPercent = (hSize / hMax) * 100;

			_uiState.ViewPortInfo.ScrollPercent = new SizeF(horizontalScrlPercent, verticalScrlPercent);

			// The full vessel is requested on restore when already at minimum zoom or when the
			// view is not packed.
			_uiState.ViewPortInfo.ForceMinZoom = _uiState.AtMinZoom || !_uiState.PackedView;

			_uiState.ViewPortInfo.VesselSourceRectangle = Rectangles.SourceRect;
			_uiState.ViewPortInfo.VesselDestinationRectangle = Rectangles.DestinationRect;
		}

		/// <summary>
		/// Exact equality works because Zoom assigns the bound values themselves when clamping.
		/// </summary>
		private void ManageOnscreenButtons()
		{
			if(_uiState == null)
				return;

			_uiState.AtMaxZoom = (_zoom == _zoomMax);
			_uiState.AtMinZoom = (_zoom == _zoomMin);
			_uiState.ZoomChanged();
		}

		/// <summary>
		/// Asks the request manager which image sites the viewport needs at this zoom and hands
		/// them to the image layer. A failure is only traced, leaving the layer with its previous
		/// sites.
		/// </summary>
		private void ComputeNewDvImageSites(RectangleF viewport)
		{
			lock (_computingImageSitesLock)
			{
				if (_dvUtilities == null)
					return;

				try
				{
					var sitesInView = _dvUtilities.CalculateNewViews(viewport, _zoom);
					_uiState.DeepViewImageLayer.SetImageFovs(sitesInView);
				}
				catch (Exception ex)
				{
					Solletra.SnTrace.WriteLine(ex);
				}
			}
		}

		private void CompleteMotion()
		{
			InvalidateControl();
		}

		/// <summary>
		/// Only flags the repaint; the timer performs the Invalidate.
		/// </summary>
		private void InvalidateControl()
		{
			_needsRepaint = true;
		}


		/// <summary>
		/// Turns a client point into content coordinates; AutoScrollPosition is negative, so
		/// (10,10) at position (-200,-50) becomes (210,60).
		/// </summary>
		internal PointF ScrolledLocation(PointF location)
		{
			return new PointF(
				location.X - AutoScrollPosition.X,
				location.Y - AutoScrollPosition.Y);
		}

		/// <summary>
		/// Scales by the zoom and translates by minus the vessel origin and the unzoomed scroll.
		/// When the content is not wider than the client, the vessel is centered: at client width
		/// 800, zoom 4 and vessel width 100, (200 - 100) / 2 adds 50 units, 200 pixels after
		/// scaling, matching the x of Rectangles' destination.
		/// </summary>
		private void SetUpGraphics(Graphics g)
		{
			var vesselBounds = VesselBounds;
			g.ScaleTransform((float) _zoom, (float) _zoom);

			float x = -vesselBounds.X + Unzoom(-HorizontalScroll.Value);
			float y = -vesselBounds.Y + Unzoom(-VerticalScroll.Value);

			if (DisplayRectangle.Width - SystemInformation.VerticalScrollBarWidth <= ClientRectangle.Width)
				x += (Unzoom(ClientRectangle.Width) - VesselBounds.Width)/2f;

			if (DisplayRectangle.Height - SystemInformation.HorizontalScrollBarHeight <= ClientRectangle.Height)
				y += (Unzoom(ClientRectangle.Height) - VesselBounds.Height)/2f;

			g.TranslateTransform(x, y);
			g.InterpolationMode = _drawingInterpolationMode;
		}

		/// <summary>
		/// The same offset as SetUpGraphics, without the scroll bar allowance, returned in client
		/// pixels by multiplying back by the zoom.
		/// </summary>
		private System.Drawing.PointF TransformPoint
		{
			get
			{
				var vesselBounds = VesselBounds;

				float x = -vesselBounds.X + Unzoom(-HorizontalScroll.Value);
				float y = -vesselBounds.Y + Unzoom(-VerticalScroll.Value);
				if (DisplayRectangle.Width <= ClientRectangle.Width)
					x += (Unzoom(ClientRectangle.Width) - VesselBounds.Width) / 2f;
				if (DisplayRectangle.Height <= ClientRectangle.Height)
					y += (Unzoom(ClientRectangle.Height) - VesselBounds.Height) / 2f;

				return new PointF(x * (float)_zoom, y * (float)_zoom);
			}
		}

		/// <summary>
		/// Divides a pixel distance by the zoom: 400 pixels at zoom 4 is 100 units.
		/// </summary>
		private float Unzoom(int value)
		{
			return Convert.ToSingle(value/_zoom);
		}

		private float Unzoom(float value)
		{
			return Convert.ToSingle(value / _zoom);
		}

		/// <summary>
		/// Whether the view was at minimum zoom is read before the bounds change, so a view fitted
		/// to the whole vessel stays fitted after a resize. Zoom(0) then re-clamps and re-scrolls
		/// under the new bounds.
		/// </summary>
		private void RefreshZoomBounds()
		{
			bool minZoom = _zoom == _zoomMin;
			_zoomMin = CalculateZoomMinBoundsForSizeMMRect(VesselBounds);
			_zoomMax = CalculateZoomMaxBoundsForSizeMMRect(VesselBounds);

			if(minZoom && _zoomMin > 0)
				_zoom = _zoomMin;

			Zoom(0);
			BeginDraw();

		}

		private bool CanCalculateZoomBounds()
		{
			return _dvUtilities != null && ScanVessel!=null;
		}

		/// <summary>
		/// The minimum zoom fits the rectangle inside the available area: 800 x 600 against 100 x
		/// 50 gives ratios 8 and 12, so 8. Returns 0 until a vessel is loaded.
		/// </summary>
		private float CalculateZoomMinBoundsForSizeMMRect(RectangleF rect_mm)
		{
			if (!CanCalculateZoomBounds())
				return 0;
	
			var vesselBounds = ScanVessel.ImageSize().MicronsPerPixel / 1000;

			var rect = rect_mm;
			float w_ratio = AvailableClientArea.Width / rect.Width;
			float h_ratio = AvailableClientArea.Height / rect.Height;
			return Math.Min(w_ratio, h_ratio);
		}

		/// <summary>
		/// In packed view with a state loaded, the client rectangle is shifted right by the flyout
		/// width; its size is unchanged.
		/// </summary>
		Rectangle AvailableClientArea
		{
			get
			{
				if (_uiState == null || !_dvUtilities.ScanVessel.IsPackedView)
					return ClientRectangle;

				var flyoutWidth = _uiState.FlyoutWidth;
				return new Rectangle(ClientRectangle.X + flyoutWidth, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height);
			}
		}

		/// <summary>
		/// The maximum zoom is 6 divided by MicronsPerPixel / 1000: 1.5 microns per pixel gives 6 /
		/// 0.0015 = 4000.
		/// </summary>
		private float CalculateZoomMaxBoundsForSizeMMRect(RectangleF rect_mm)
		{
			if(!CanCalculateZoomBounds())
				return 0;

			var vesselBounds = ScanVessel.ImageSize().MicronsPerPixel / 1000;
			const int minPixPerVessel = 6;
			return minPixPerVessel / vesselBounds;
		}

		/// <summary>
		/// A missing state or a Tiny image size puts the control in its error state and nothing
		/// else changes. If the outgoing state was a preview, its current picture is first painted
		/// into a client-sized back buffer with the new state's layers on top, so the switch shows
		/// no blank frame.
		/// </summary>
		public void LoadContext(UIDvRequestManager dvUtilities, DeepViewUIState state, IDeepViewDemoApi api)
		{
			if (state == null || state.ScanVessel.ImageSize().Equals(ImageSize.Tiny))
			{
				_isErrorState = true;
			}
			else
			{
				_isErrorState = false;
				if (_uiState != null && _uiState.View.IsPreviewMode)
				{
					_backbuffer = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
					var backBufferGraphics = Graphics.FromImage(_backbuffer);

					state.DeepViewerBounds = _uiState.DeepViewerBounds; //update geometry for layers

					DoPaint(backBufferGraphics);

					foreach (var l in state.Layers)
					{ 
						if(l.NeedsPaint)
							l.Paint(backBufferGraphics);
					}
					backBufferGraphics.Flush();
				}

				SnAssert.NotNull(dvUtilities, state, api);
				_api = api;

				// Handlers are detached from the previous request manager and state before
				// attaching to the new ones, so reloading never leaves duplicate or stale
				// subscriptions.
				if (_dvUtilities != null)
				{
					_dvUtilities.ImageReadyForSite -= _dvUtilities_ImageReadyForSite;
					_dvUtilities.ToolTipInfoAvailable -= _dvUtilities_ToolTipInfoAvailable;
				}

				if (_uiState != null)
				{
					_uiState.ShowLabelsChanged -= _uiState_ShowLabelsChanged;
					_uiState.PackedViewChanged -= _uiState_PackedViewChanged;
					_uiState.ExportDiagnosticRequested -= _uiState_ExportDiagnosticRequested;
					_uiState.VesselChanged -= _uiState_VesselChanged;
					_uiState.ZoomFullVesselRequested -= _uiState_ZoomFullVesselRequested;
					_uiState.ZoomInRequested -= _uiState_ZoomInRequested;
					_uiState.ZoomOutRequested -= _uiState_ZoomOutRequested;
					_uiState.AutoScaleRangeRequested -= _uiState_AutoScaleRangeRequested;
					_uiState.BsAutoScaleRangeRequested -= _uiState_BsAutoScaleRangeRequested;
					_uiState.ScaledAutoScaleRangeRequested -= _uiState_ScaledAutoScaleRangeRequested;
				}

				_uiState = state;

				_uiState.ShowLabelsChanged += _uiState_ShowLabelsChanged;
				_uiState.PackedViewChanged += _uiState_PackedViewChanged;
				// VesselChanged, the zoom requests and the autoscale requests are attached here
				// and are among the handlers detached above.
				_uiState.VesselChanged += _uiState_VesselChanged;
				_uiState.ExportDiagnosticRequested += _uiState_ExportDiagnosticRequested;
				_uiState.ZoomFullVesselRequested += _uiState_ZoomFullVesselRequested;
				_uiState.ZoomInRequested += _uiState_ZoomInRequested;
				_uiState.ZoomOutRequested += _uiState_ZoomOutRequested;
				_uiState.AutoScaleRangeRequested += _uiState_AutoScaleRangeRequested;
				_uiState.BsAutoScaleRangeRequested += _uiState_BsAutoScaleRangeRequested;
				_uiState.ScaledAutoScaleRangeRequested += _uiState_ScaledAutoScaleRangeRequested;

				_uiState.DeepViewerBounds = ClientRectangle;
				_dvUtilities = dvUtilities;
				_dvUtilities.ImageReadyForSite += _dvUtilities_ImageReadyForSite;
				_dvUtilities.ToolTipInfoAvailable += _dvUtilities_ToolTipInfoAvailable;

				_vesselPainter = _uiState.ScanVessel.VesselType().CreatePainter(true);
				ShowLabels();

				// The restore runs muted so ViewPortInfo is read, not overwritten. Zoom comes back
				// from its percentage against the new maximum: 0.2% of 4000 is 8; ForceMinZoom
				// uses the new minimum instead.
				using (new Mute(_loadingContextMute))
				{
					RefreshZoomBounds();

					if (_uiState.ViewPortInfo != null) //restore the viewport on the new control if it was provided by the previous control 
					{
						if (_uiState.ViewPortInfo.ForceMinZoom)
							_zoom = _zoomMin;
						else
							_zoom = (_uiState.ViewPortInfo.ZoomPercent*_zoomMax)/100;

						Zoom(0);
					}
				}
			}
		}

		/// <summary>
		/// Demo sessions only get a message. Otherwise a folder is chosen and a diagnostic export
		/// is started for this scan time alone, with the other time lists left empty.
		/// </summary>
		private void _uiState_ExportDiagnosticRequested()
		{
			if (MainForm.Current.CurrentSession.SessionType.IsDemo)
			{
				DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IDemoMessageService>().CannotExportDiagnostics(this);
				return;
			}

			using (var f = new SnFolderBrowser(false) { Title = "Select a Folder to Export the Diagnostic Files into" })
			{
				if (f.ShowDialog(this) == DialogResult.OK)
				{
					var folder = f.DirectoryName;

					var noTimes = new List<DateTime>();
					var dvs = new List<DateTime> { _uiState.ScanVessel.ScanTime().ToDateTime() };

					var diag = new DiagnosticExportProgressForm(_api.DeviceDescriptor(), _uiState.CurrentUser.UserName, folder, noTimes, noTimes, noTimes, dvs);
					
					diag.Show();
				}
			}
		}

		/// <summary>
		/// In smart whole-well mode the autoscale range is computed for the swell nearest the view
		/// center; otherwise it is computed without a swell. The next two handlers follow the same
		/// rule.
		/// </summary>
		private void _uiState_AutoScaleRangeRequested(IImageType iType)
		{
			if (_uiState.ConfigManager.ColorChannelAutoscale == DvAutoScaleModeCode.SmartWholeWell)
				_dvUtilities.RequestAutoScaleRange(this.SwellClosestToCenter, iType);
			else
				_dvUtilities.RequestAutoScaleRange(iType);
		}

		private void _uiState_BsAutoScaleRangeRequested(IImageType iType)
		{
			if (_uiState.ConfigManager.ColorChannelAutoscale == DvAutoScaleModeCode.SmartWholeWell)
				_dvUtilities.RequestBsAutoScaleRange(this.SwellClosestToCenter, iType);
			else
				_dvUtilities.RequestBsAutoScaleRange(iType);
		}

		private void _uiState_ScaledAutoScaleRangeRequested(IImageType iType)
		{
			if (_uiState.ConfigManager.ColorChannelAutoscale == DvAutoScaleModeCode.SmartWholeWell)
				_dvUtilities.RequestScaledAutoScaleRange(this.SwellClosestToCenter, iType);
			else
				_dvUtilities.RequestScaledAutoScaleRange(iType);
		}

		/// <summary>
		/// Maps the client center to vessel space and picks the nearest candidate swell. The search
		/// starts at one swell-bounds width, so a swell is returned only when its center is closer
		/// than that; otherwise the result is null.
		/// </summary>
		public Swell SwellClosestToCenter
		{			
			get
			{
				SnAssert.NotNull(ScanVessel);

				var center = ToImageSpace(Solletra.RectangleExtensions.Center(this.ClientRectangle));
				var vesselBounds = VesselBounds;
				var pt = ImageSpacePointToVessel(center);

				Swell closest = null;
				double minDistance = ScanVessel.GeometryProvider.SwellBounds.Width;

				// With a job, candidates come from the job's scan pattern at this scan time;
				// without one, from the vessel's own scan pattern.
				var swellCandidates = Job != null ? Job.ScanPattern(_dvUtilities.ScanVessel.ScanTime()).Swells : ScanVessel.ScanPattern().Swells;

				foreach (var s in swellCandidates)
				{
					var trailDistance = ScanVessel.GeometryProvider.SwellToPointF(s).Distance(pt); 
					if (trailDistance < minDistance)
					{
						minDistance = trailDistance;
						closest = s;
					}
				}
				return closest;
			}
		}

		/// <summary>
		/// Each button press is one zoom step about the client center, a factor of the square root
		/// of two.
		/// </summary>
		private void _uiState_ZoomOutRequested()
		{
			_zoomCenter = Solletra.RectangleExtensions.Center(ClientRectangle);
			Zoom(-1);
			BeginDraw();
			UpdateUiStateViewportInfo();
		}

		private void _uiState_ZoomInRequested()
		{
			_zoomCenter = Solletra.RectangleExtensions.Center(ClientRectangle); 
			Zoom(1);
			BeginDraw();
			UpdateUiStateViewportInfo();
		}

		/// <summary>
		/// Fits the whole vessel. OnPaint returns early while the flag is set, and the finally
		/// block clears it even when zooming throws.
		/// </summary>
		private void _uiState_ZoomFullVesselRequested()
		{
			try
			{
				supressPaint = true;
				_zoom = _zoomMin;
				Zoom(0);
				BeginDraw();
			}
			finally
			{
				supressPaint = false;
			}
		}

		private void _uiState_VesselChanged()
		{
			RefreshZoomBounds();

			if(_ttController.IsShowingTooltip)
				this.BuildToolTipInfoForLocation(Cursor.Position);
		}

		private void _uiState_ShowLabelsChanged()
		{
			ShowLabels();
		}

		private void ShowLabels()
		{
			_uiState.DeepViewGridLayer.Show();
			InvalidateControl();
		}

		private void _dvUtilities_ImageReadyForSite(DvViewableImageSite site)
		{
			InvalidateControl();
		}

		/// <summary>
		/// The vessel point under the view center is read before RefreshZoomBounds switches
		/// geometry, then translated between the standard and packed swell bounds. The view is
		/// refitted at minimum zoom, the translated point is scrolled to the center, and the
		/// background color follows the new mode.
		/// </summary>
		private void _uiState_PackedViewChanged()
		{
			var vessel = _dvUtilities.ScanVessel;

			//before resizing the swell, get a point under the mouse or the center of the deepview that is in swell-space
			var viewCenter = ToImageSpace(Solletra.RectangleExtensions.Center(this.ClientRectangle));
			var vesselBounds = VesselBounds;
			var pt = ImageSpacePointToVessel(viewCenter); 

			RefreshZoomBounds();

			PointF newPnt;
			if (vessel.GeometryProvider.IsPackedView) //new view type
				newPnt = vessel.GeometryProvider.TranslatePoint(vessel.StandardGeometry.SwellBounds, vessel.PackedGeometry.SwellBounds, pt); //from smaller view to larger view
			else
				newPnt = vessel.GeometryProvider.TranslatePoint(vessel.PackedGeometry.SwellBounds, vessel.StandardGeometry.SwellBounds, pt); //from larger view to smaller view

			_zoom = _zoomMin;
			Zoom(0);
			var viewNewPt = ToViewportSpace(VesselSpacePointToImage(newPnt));
			ScrollToLocation(viewNewPt);
			_zoomCenter = viewNewPt;
			
			BeginDraw();
			_uiState.DeepViewGridLayer.Show(); 
			UpdateUiStateViewportInfo();

			if (_uiState.PackedView)
				this.BackColor = IncuCyteConstants.DeepView.PackedModeBackgroundColor;
			else
				this.BackColor = Color.FromArgb(38, 42, 44);
		}

		/// <summary>
		/// Image and vessel space differ only by the vessel bounds origin: with origin (5,3), image
		/// point (10,20) is vessel point (15,23); VesselSpacePointToImage subtracts it back.
		/// </summary>
		private PointF ImageSpacePointToVessel(PointF imgPt)
		{
			var vesselBounds = VesselBounds;
			float x = vesselBounds.X + imgPt.X;
			float y = vesselBounds.Y + imgPt.Y;
			return new PointF(x, y);
		}

		private PointF VesselSpacePointToImage(PointF ptVessel)
		{
			var vesselBounds = VesselBounds;
			float x = ptVessel.X - vesselBounds.X;
			float y = ptVessel.Y - vesselBounds.Y;
			return new PointF(x, y);
		}

		public void JumpToSite(ImageSite imgSite)
		{
			CenterOnWell(imgSite.Swell, false);
		}

		/// <summary>
		/// Zooms out in half steps, re-centering toward the midpoint each time, until the integer
		/// part of the zoom equals that of the minimum, then zooms back in the same number of half
		/// steps while re-centering on the target swell. From zoom 3 with minimum 1 it passes 2.52,
		/// 2.12 and 1.78, then returns to 3.
		/// </summary>
		private void DoJumpToSite(ImageSite imgSite)
		{
			PointF viewCenter = ToImageSpace(_zoomCenter);
			PointF vesselLoc = ImageSpacePointToVessel(viewCenter);

			PointF destFocusPointForView = _dvUtilities.ScanVessel.VesselType().SwellToPointF(imgSite.Swell);

			PointF imageSpaceFocusPoint = VesselSpacePointToImage(destFocusPointForView);

			PointF viewportFocusPoint = ToViewportSpace(imageSpaceFocusPoint);

			Point centerOfView = Solletra.RectangleExtensions.Center(ClientRectangle);
			PointF midway = new PointF((float)(viewportFocusPoint.X - centerOfView.X) / 2, (float)(viewportFocusPoint.Y - centerOfView.Y) / 2);

			double currentZoom = this._zoom;

			int centerZooms = 0;
			while ((int)this._zoom > (int)_zoomMin)
			{
				this.Zoom(-.5);
				this.ScrollToLocation(ClampToClientBounds(midway));
				this.BeginDraw();
				centerZooms++;
			}

			for (; centerZooms > 0; centerZooms--)
			{
				imageSpaceFocusPoint = VesselSpacePointToImage(destFocusPointForView);
				viewportFocusPoint = ToViewportSpace(imageSpaceFocusPoint);
				this.Zoom(.5);
				this.ScrollToLocation(viewportFocusPoint);
				this.BeginDraw();
			}
		}

		/// <summary>
		/// A point inside the client becomes half its offset from the center; otherwise the result
		/// is the corner of the client's overlap with a rectangle that starts at the point and is
		/// sized by that offset.
		/// </summary>
		private PointF ClampToClientBounds(PointF desiredPoint)
		{
			Point center = Solletra.RectangleExtensions.Center(ClientRectangle);
			if (ClientRectangle.Contains((int)desiredPoint.X, (int)desiredPoint.Y))
				return new PointF((float)(desiredPoint.X - center.X) / 2, (float)(desiredPoint.Y - center.Y) / 2);

			var directionalRect = new Rectangle((int)desiredPoint.X, (int)desiredPoint.Y, (int)desiredPoint.X - center.X, (int)desiredPoint.Y - center.Y);
			var visibleRect = ClientRectangle;
			visibleRect.Intersect(directionalRect);

			return visibleRect.Location;
		}

		/// <summary>
		/// Creates the window handle when it does not exist yet, so the viewport copy can be made
		/// from a control that has not been shown; a second call does nothing.
		/// </summary>
		public void EnsureHandleCreatedForViewportCopy()
		{
			if (!IsHandleCreated)
				CreateHandle();
		}
	}
}
