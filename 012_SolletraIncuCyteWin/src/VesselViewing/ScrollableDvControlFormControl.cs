/*
 * Hosts a Deep View screen made of a scrollable image view (DvControl), a left column with the
 * flyout above the plate-map and vessel controls, and on-screen image controls on the right.
 * LoadContext binds every child to a new DeepViewUIState and UIDvRequestManager, detaching or
 * disposing the previous ones, and must run before the members that read UiState or Api. A static
 * registry guarded by one lock holds each instance from OnLoad until its handle is destroyed, so
 * scan completions can be broadcast to all instances and open session descriptors collected. For
 * open-ended search jobs the control subscribes to hub client events and drops those subscriptions
 * on disconnect, rebind or handle destruction. Preview mode shortens the left column by the
 * progress bar height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Hubs.Clients;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.Services.Exports;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Exports.DeepViews;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
using Solletra.IncuCyte.Win.Vessels.DeepViews;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Modes;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    public class ScrollableDvControlFormControl : UserControl
    {
        /// <summary>
        /// Holds each instance between OnLoad and OnHandleDestroyed; it is read through
        /// RunningDVsCopy, so callers iterate a snapshot without holding RunningDVsLock.
        /// </summary>
        private static List<ScrollableDvControlFormControl> _runningDvs = new List<ScrollableDvControlFormControl>();
        private static readonly object RunningDVsLock = new object();

        /// <summary>
        /// Null until the first LoadContext call; each later call disposes it and replaces it.
        /// </summary>
        public DeepViewUIState UiState { get; private set; }
        /// <summary>
        /// Pixels taken off the left column's height while previewing; the constructor sets it to
        /// 20.
        /// </summary>
        public int PreviewProgressBarHeight { get; set; }

        /// <summary>
        /// Recreated by every LoadContext call; the old manager is disposed only after DvControl
        /// has been bound to the new one.
        /// </summary>
        private UIDvRequestManager _requestManager;
        public DvPlateMapControls DvPlateMapControls => dvPlateMapControls1;

        [Browsable(false)]
        public ExportDesignerSettingsContext ExportSettingsContext { get; set; } =
            new ExportDesignerSettingsContext();

        private IDeepViewDemoApi Api;

        private PreviewerControl _previewControl;
        /// <summary>
        /// Set by BeginPreview and PreviewCompleted and read by OnSizeChanged.
        /// </summary>
        private bool IsPreviewing;
        private SearchJob _searchJob;
        /// <summary>
        /// Serializes UiState_DrawBackbufferChanged, so the wait control is created only once and
        /// show and hide calls do not interleave.
        /// </summary>
        private readonly object _waitLock = new object();
        private SnWaitControl _waitControl;

        private IContainer components;
        private ScrollableDeepViewControl _scrollableDeepViewControl;
        private FlyoutControl _flyoutControl;
        private DvImageControls _onScreenControls;
        private DvVesselControls dvVesselControls1;
        private Panel _fillerPanel;
        private Panel _panelFlyoutAndVesselControls;
        private DvPlateMapControls dvPlateMapControls1;

        public ScrollableDvControlFormControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it reorders the child controls created
            // there.
            OptimizeControlOrderForPainting();
            // Whenever the flyout changes, DvControl and the on-screen controls are laid out again
            // beside it.
            _flyoutControl.FlyoutChanged += FlyoutControl1_FlyoutChanged;
            BackColor = IncuCyteConstants.DeepView.PackedModeBackgroundColor;
            _scrollableDeepViewControl.BackColor = BackColor;
            PreviewProgressBarHeight = 20;
            _scrollableDeepViewControl.QuickExportRequested += _scrollableDeepViewControl_QuickExportRequested;
        }

        /// <summary>
        /// Rebuilds Controls with _scrollableDeepViewControl at index 0, which is the front of the
        /// Windows Forms z-order. The other children keep their relative order.
        /// </summary>
        private void OptimizeControlOrderForPainting()
        {
            var controlsInPaintOrder = new List<Control> {_scrollableDeepViewControl};
            foreach (Control c in Controls)
            {
                if (c != _scrollableDeepViewControl) controlsInPaintOrder.Add(c);
            }

            // Clearing and then calling AddRange re-adds the same children in the new order.
            Controls.Clear();
            Controls.AddRange(controlsInPaintOrder.ToArray());
        }

        /// <summary>
        /// Quick exports from the image view are handed to the vessel controls, which run the
        /// export.
        /// </summary>
        private void _scrollableDeepViewControl_QuickExportRequested(DvImageExportType exportType)
        {
            dvVesselControls1.LaunchImageExport(exportType);
        }

        /// <summary>
        /// Subscribed in LoadContext only for SSA search jobs. A non-null objectId fetches a single
        /// object's trace asynchronously. Null builds a trace for every object at the site from the
        /// graph export API. SSA metrics for the site are then fetched.
        /// </summary>
        private async void DvControl_CellTraceGraphRequested(ImageSite imageSite, int? objectId)
        {
            // The lookup may return null when no ancestor implements IWaitService, so every use is
            // null-conditional.
            var screenWaitService = FindWaitService(this);
            screenWaitService?.LockScreen();
            screenWaitService?.ShowIndicator("Retrieving Trace Data...");

            CreateSsaCellTrace traceBuilder;
            ISsaMetrics ssaMetrics;

            try
            {
                if (objectId.HasValue)
                {
                    traceBuilder = await GetSingleCellTraceBuilder(imageSite, objectId.Value);
                }
                else
                {
                    traceBuilder = GetAllCellTracesBuilder(imageSite);
                }

                ssaMetrics = GetSsaMetrics(imageSite);
            }
            finally
            {
                screenWaitService?.HideIndicator();
                screenWaitService?.UnlockScreen();
            }

            // Only GetSingleCellTraceBuilder returns null, and it has already traced the missing
            // object by the time this check runs.
            if (traceBuilder == null)
            {
                return;
            }

            DvControl.LaunchCellTraceGraph(imageSite.ToString(), traceBuilder, objectId, ssaMetrics);
        }

        /// <summary>
        /// Recursive walk from this control up through its parents. It returns the first control
        /// that implements IWaitService, or null once it passes the top-level parent.
        /// </summary>
        private IWaitService FindWaitService(Control control)
        {
            if (control is IWaitService waitService)
            {
                return waitService;
            }

            if (control.Parent != null)
            {
                return FindWaitService(control.Parent);
            }

            return null;
        }


        /// <summary>
        /// Asks the request manager for the object's full data. If none comes back, it traces the
        /// object id, site, current relative time and vessel label, then returns null so the caller
        /// skips the graph.
        /// </summary>
        private async Task<CreateSsaCellTrace> GetSingleCellTraceBuilder(ImageSite imageSite, int objectId)
        {
            var ssaObject = await _requestManager.FetchCompleteSsaObjectData(imageSite, objectId);

            if (ssaObject == null)
            {
                SnTrace.WriteLine(
                    $"Cell Trace Error :: Failed to find object " +
                    $"{objectId} for {imageSite} @ {UiState.CurrentRelativeTimeString} " +
                    $"{UiState.ScanVessel.Documentation().Label}");

                return null;
            }

            return new CreateSsaCellTrace()
                .SetSsaObjects(new List<ISsaObject>() { ssaObject });
        }

        /// <summary>
        /// The identifier combines the current vessel ID, its scan time, the site's well and
        /// well-site, and the job ID. The API result is indexed by SwellSitePair to pick out this
        /// site's objects.
        /// </summary>
        private CreateSsaCellTrace GetAllCellTracesBuilder(ImageSite imageSite)
        {
            var scanVessel = UiState.ScanVessel;
            var identifier = new ImageStackIdentifier(
                scanVessel.ID(), scanVessel.ScanTime(), imageSite.Swell,
                imageSite.SwellSite, UiState.Job.ID);

            var getAllSsaTracesResult = Api.GraphExportApi().GetSsaAllTraces(identifier);

            var swellSitePair = new SwellSitePair(imageSite.Swell, imageSite.SwellSite);

            return new CreateSsaCellTrace()
                .SetSsaObjects(getAllSsaTracesResult[swellSitePair]);
        }

        /// <summary>
        /// Requests mean intensities for a one-well list at the current scan time, then selects
        /// this site's entry by its well and site pair.
        /// </summary>
        private ISsaMetrics GetSsaMetrics(ImageSite imageSite)
        {
            var jobId = UiState.Job.ID;
            var scanTime = UiState.ScanVessel.ScanTime();
            var swells = new SwellList() { imageSite.Swell };
            var swellSitePair = new SwellSitePair(imageSite.Swell, imageSite.SwellSite);

            return Api.GraphExportApi().GetSsaMeanIntensities(jobId, scanTime, swells)[swellSitePair];
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The registration is locked because the registry is static and shared by all
            // instances.
            lock (RunningDVsLock)
            {
                _runningDvs.Add(this);
            }

            SizeChanged += OnSizeChanged;
            // Applies the size once at load, so the left column gets the right height before any
            // resize happens.
            OnSizeChanged();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Collapses the tools metrics grid whenever the control loses focus.
            _flyoutControl.FlyoutPanel.CollapseToolsMetricsGrid();
        }


        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            try
            {
                // Deregistration, and the release of an archive or demo session descriptor, happen
                // together under the lock.
                lock (RunningDVsLock)
                {
                    _runningDvs.Remove(this);
                    if (Api?.SessionType().IsArchiveOrDemo == true)
                    {
                        MainForm.Current.GuiContext.ArchiveSessionDescriptorReleased(Api.SessionDescriptor());
                    }
                }

                // Drops the hub subscriptions that LoadContext made for an open-ended job.
                if (_searchJob?.IsOpenEnded == true)
                {
                    OnHubClientManagerDisconnecting(this, e);
                }

                DvControl.CleanUpGraphs();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        public static IEnumerable<string> AllOpenSessionDescriptors()
        {
            // The snapshot is taken when this method runs. Each descriptor is null for an instance
            // whose Api has not been set.
            return RunningDVsCopy.Select(val => val.SessionDescriptor);
        }

        private static List<ScrollableDvControlFormControl> RunningDVsCopy
        {
            get
            {
                lock (RunningDVsLock)
                {
                    // Copies the list under the lock, so callers can iterate it while other
                    // instances register or deregister.
                    return new List<ScrollableDvControlFormControl>(_runningDvs);
                }
            }
        }

        public static void AllHandleScanCompleted(ScanUltraLight newScan, IDeepViewDemoApi api)
        {
            // A null scan is ignored. Otherwise each registered instance adds the scan to its own
            // UiState.
            if (newScan == null) return;

            RunningDVsCopy.ForEach(f => { f.UiState.AddScan(newScan, api); });
        }


        public FlyoutControl FlyoutControl => _flyoutControl;

        private void FlyoutControl1_FlyoutChanged()
        {
            // DvControl is hidden while it is moved and resized, then shown again. For example,
            // with Width 999, RightBounds.X 40 and on-screen controls 40 wide, DvControl is 919
            // wide and the on-screen controls move to X 959, matching the designer layout.
            var flyoutControlRightBounds = _flyoutControl.RightBounds;

            _scrollableDeepViewControl.Visible = false;
            _scrollableDeepViewControl.Location = flyoutControlRightBounds;
            _scrollableDeepViewControl.Size = new Size(Width - flyoutControlRightBounds.X - _onScreenControls.Width,
                Height);
            _scrollableDeepViewControl.Visible = true;

            _onScreenControls.Location = new Point(
                _scrollableDeepViewControl.Location.X + _scrollableDeepViewControl.Width,
                _onScreenControls.Location.Y);
        }


        /// <summary>
        /// Binds or rebinds the screen to a vessel and mode, and can be called again on an already
        /// loaded instance. The handlers and objects from the previous call are detached or
        /// disposed so events are not doubled.
        /// </summary>
        /// <summary>
        /// The Deep View window's load: no saved configuration or viewport and no previewer;
        /// logProviderButtonAvailability says whether the tools offer the metric provider's edit
        /// metrics button.
        /// </summary>
        public void LoadContext(
            int vesselID,
            DvDataFetcher fetcher,
            TimeRangeScanPatternSet scannedScanPatterns,
            ScanDateTime firstScanTime,
            IDeepViewDemoApi api,
            IDvModeView mode,
            bool logProviderButtonAvailability,
            SearchJob job = null,
            ScanDateTime initialScan = null)
        {
            // Passes no serialized configuration, viewport, previewer or UI context, and forwards
            // logProviderButtonAvailability as supportsEditMetrics.
            LoadContext(vesselID, fetcher, scannedScanPatterns, firstScanTime, api, mode, null, null,
                logProviderButtonAvailability, null, job, initialScan);
        }

        /// <summary>
        /// Order matters: first the previous job's hub events are dropped, then a new UiState is
        /// built, then the flyout, the on-screen controls, a new request manager, DvControl and the
        /// vessel controls are bound to it, and the plate-map controls are shown or hidden last.
        /// Every rebind creates a new state and a new request manager.
        /// </summary>
        public void LoadContext(
            int vesselID,
            DvDataFetcher fetcher,
            TimeRangeScanPatternSet scannedScanPatterns,
            ScanDateTime firstScanTime,
            IDeepViewDemoApi api,
            IDvModeView mode,
            string serializedConfigManager,
            DvViewportInfo viewportInfo,
            bool supportsEditMetrics,
            PreviewerControl pControl,
            SearchJob searchJob = null,
            ScanDateTime sdt = null,
            DeepViewUIStateContext uiContext = null,
            bool forceRebind = false,
            ProcDef procDef = null,
            ProcDefImageStack procDefImageStack = null)
        {
            // Uses the previous _searchJob, before it is overwritten, to drop that job's hub
            // subscriptions.
            if (_searchJob?.IsOpenEnded == true)
            {
                OnHubClientManagerDisconnecting(this, EventArgs.Empty);
            }

            _searchJob = searchJob;
            _previewControl = pControl;
            Api = api;

            // Only in debug builds with a debugger attached, the serialized configuration is
            // copied to the clipboard.
            if (SnDev.IsDebug && Debugger.IsAttached && !string.IsNullOrEmpty(serializedConfigManager))
            {
                Clipboard.SetText(serializedConfigManager);
            }

            DvControl.Cursor = Cursors.Default;
            if (UiState != null)
            {
                // The old state is unhooked and disposed, so its back-buffer events no longer
                // reach this control.
                UiState.DrawBackbufferChanged -= UiState_DrawBackbufferChanged;
                UiState.Dispose();
            }

            // These are read from the disposed state to carry the legend and measuring tool
            // settings over. On the first call they default to false and null.
            var lastLegendState = UiState?.ShowLegend ?? false;
            var lastMeasuringToolMode = UiState?.MeasuringToolMode;

            UiState = new DeepViewUIState(api.UserPrefs(), _flyoutControl.Width, mode, serializedConfigManager,
                this, lastLegendState, lastMeasuringToolMode);

            if (uiContext != null)
            {
                UiState.LoadContext(uiContext);
            }

            UiState.DrawBackbufferChanged += UiState_DrawBackbufferChanged;

            if (viewportInfo != null) UiState.ViewPortInfo = viewportInfo;
            // By default the scan times come from the scan patterns. When a search job is given,
            // they are replaced by that job's scan times.
            var scanTimes = scannedScanPatterns.GetAllScanTimes().Select(s => s.ToDateTime());

            if (searchJob != null)
            {
                scanTimes = api.ImageSiteNavigationAndImageDetailsApi()
                    .ImageSiteNavigatorApi()
                    .GetAllJobScanDateTimes(searchJob.JobID);
                if (searchJob.JobType == JobTypeCode.Ssa)
                {
                    // Removing before adding keeps exactly one subscription across repeated
                    // LoadContext calls.
                    DvControl.CellTraceGraphRequested -= DvControl_CellTraceGraphRequested;
                    DvControl.CellTraceGraphRequested += DvControl_CellTraceGraphRequested;
                }
            }

            // Assigned before the flyout binds, because the flyout receives this UiState.
            UiState.TimeRangeScanPatterns = scannedScanPatterns;
            _flyoutControl.LoadContext(vesselID, DvControl, UiState, Api, scanTimes,
                firstScanTime, forceRebind, supportsEditMetrics, searchJob, sdt);

            _onScreenControls.LoadContext(UiState, api.UserPrefs());

            // Shows the image stack's time relative to the vessel's first scan, or its absolute
            // time when no first scan time is known.
            if (procDefImageStack != null)
                UiState.CurrentRelativeTimeString = ScanTimeString(procDefImageStack);

            Api.DeepViewImageProviderApi();

            // The old manager's DoneLoading handler is removed, so it can no longer call into the
            // new UiState.
            if (_requestManager != null) _requestManager.DoneLoading -= _dvUtilitiesWrapper_DoneLoading;

            var oldRequestManager = _requestManager;
            _requestManager = new UIDvRequestManager();
            _requestManager.DoneLoading += _dvUtilitiesWrapper_DoneLoading;
            var messageSvc = ServiceContainer.Default.GetRequiredService<IDeepViewMessageService>();
            _requestManager.LoadContext(
                new DvEngineFactory(), fetcher, UiState, messageSvc, scannedScanPatterns, this);
            DvControl.LoadContext(_requestManager, UiState, Api);
            
            // Disposed only after DvControl has switched to the new manager.
            oldRequestManager?.Dispose();

            // Selection mode is enabled or disabled on every call. Multi-select, chipping and
            // activation are applied only when the mode supports selection.
            UiState.ImageCollectionSelectionMode.Enable(mode.IsSelectionMode);
            if (mode.IsSelectionMode)
            {
                UiState.ImageCollectionSelectionMode.IsMultiSelect = mode.SupportsMultiSelect;
                UiState.ImageCollectionSelectionMode.UseChipping = mode.SupportChipping;
                UiState.SetActiveMode(UiState.ImageCollectionSelectionMode);
            }
            else if (_searchJob?.IsOpenEnded == true)
            {
                if (HubClientManager.Instance.IsConnecting || HubClientManager.Instance.IsConnected)
                {
                    HubClientManager.Instance.Clients.AnalysisHubClient.OpenEndedRunningAnalysesChanged +=
                        OnOpenEndedRunningAnalysesChanged;
                    HubClientManager.Instance.Disconnecting += OnHubClientManagerDisconnecting;
                }
            }
            
            dvVesselControls1.LoadContext(UiState, Api, searchJob);
            dvVesselControls1.Visible = mode.ShowsVesselControls;
            
            // The plate map is shown only when the mode allows it, the documentation reports a
            // map, the vessel type supports plate maps and the map resolves to a non-null value.
            // Every other path hides it.
            if (mode.ShowsPlateMapSelectionControl && UiState.ScanVessel.Documentation().MapExists)
            {
                if (UiState.ScanVessel?.VesselType().SupportsPlateMaps ?? false)
                {
                    IPlateMapServices plateMapService = Api.ImageSiteNavigationAndImageDetailsApi()
                        .ImageDetailsApi().VesselDocumentationApi().PlateMapServices();
                    
                    PlateMap map = UiState.ScanVessel.Documentation().GetMap(plateMapService.GetPlateMap);
                    
                    if (map != null)
                    {
                        dvPlateMapControls1.PlateMap = map;
                        dvPlateMapControls1.Visible = true;
                        return;
                    }
                    
                    dvPlateMapControls1.Visible = false;
                    return;
                }
            }

            dvPlateMapControls1.Visible = false;
        }

        /// <summary>
        /// In preview mode with the preview back buffer drawn, this resets and then shows the
        /// "Loading Image Stack..." indicator and disables the previewer. Otherwise it hides the
        /// indicator and re-enables the previewer. The wait control is created lazily.
        /// </summary>
        private void UiState_DrawBackbufferChanged()
        {
            lock (_waitLock)
            {
                if (UiState.View.IsPreviewMode && UiState.DrawPreviewBackBuffer)
                {
                    HideLoadingImageStackIndicator();
                    if (_waitControl == null)
                        _waitControl = new SnWaitControl(this, "Loading Image Stack...");

                    _previewControl?.EnsureEnabledness(false);
                    _waitControl.ShowIndicator();
                }
                else
                {
                    HideLoadingImageStackIndicator();
                }
            }
        }

        /// <summary>
        /// Also called from outside the control. It re-enables the previewer even when no wait
        /// control exists yet.
        /// </summary>
        public void HideLoadingImageStackIndicator()
        {
            if (_waitControl != null) _waitControl.HideIndicator();
            _previewControl?.EnsureEnabledness(true);
        }

        /// <summary>
        /// Marks previewing, tells the three child controls, and recomputes the left column's
        /// height.
        /// </summary>
        public void BeginPreview()
        {
            IsPreviewing = true;
            _scrollableDeepViewControl.BeginPreview();
            _onScreenControls.BeginPreview();
            _flyoutControl.BeginPreview();
            OnSizeChanged();
        }

        /// <summary>
        /// Clears previewing, tells the three child controls, and restores the left column's full
        /// height.
        /// </summary>
        public void PreviewCompleted()
        {
            IsPreviewing = false;
            _scrollableDeepViewControl.PreviewCompleted();
            _onScreenControls.PreviewCompleted();
            _flyoutControl.PreviewCompleted();
            OnSizeChanged();
        }

        public void OnSizeChanged()
        {
            OnSizeChanged(null, null);
        }

        /// <summary>
        /// Keeps the left column's width and sets its height. For example, a height of 795 while
        /// previewing with a 20-pixel bar gives 775.
        /// </summary>
        public void OnSizeChanged(object sender, EventArgs e)
        {
            int w = _panelFlyoutAndVesselControls.Size.Width;
            int h = Size.Height + (IsPreviewing ? -PreviewProgressBarHeight : 0);
            _panelFlyoutAndVesselControls.Size = new Size(w, h);
        }

        public void DisableRuler()
        {
            _onScreenControls.SetRuler(false);
        }

        /// <summary>
        /// Forwards the request manager's load completion to the current state. The guard covers a
        /// null UiState.
        /// </summary>
        private void _dvUtilitiesWrapper_DoneLoading()
        {
            if (UiState == null) return;
            UiState.ImagesDoneLoading();
        }

        /// <summary>
        /// Null until LoadContext assigns Api.
        /// </summary>
        public string SessionDescriptor => Api?.SessionDescriptor();

        public void GoToScanTime(ScanDateTime sdt)
        {
            _flyoutControl.GoToScanTime(sdt);
        }

        public void UpdateSelectionInfos(List<DvImageCollectionSelectionInfo> selectionInfos)
        {
            _flyoutControl.UpdateSelectionInfos(selectionInfos);
        }

        public void BeforeWizardTransition()
        {
            _flyoutControl.BeforeLajTransition();
        }

        public void AfterWizardTransition()
        {
            _flyoutControl.AfterLajTransition();
        }

        public ScrollableDeepViewControl DvControl => _scrollableDeepViewControl;

        /// <summary>
        /// Used both as the Disconnecting handler and called directly. It removes both hub
        /// subscriptions made in LoadContext.
        /// </summary>
        private void OnHubClientManagerDisconnecting(object sender, EventArgs e)
        {
            HubClientManager.Instance.Disconnecting -= OnHubClientManagerDisconnecting;
            HubClientManager.Instance.Clients.AnalysisHubClient.OpenEndedRunningAnalysesChanged -=
                OnOpenEndedRunningAnalysesChanged;
        }

        /// <summary>
        /// Acts only once this control's job appears in the list with CompletedAt set. The scan
        /// list is handed to the UI thread through BeginInvoke.
        /// </summary>
        private void OnOpenEndedRunningAnalysesChanged(object sender, List<SearchJobAndScanTimes> e)
        {
            var searchJob = e.FirstOrDefault(j => j.JobID == _searchJob.JobID);
            if (searchJob?.CompletedAt == null) return;

            var scans = searchJob.AnalysisScans;

            BeginInvoke(new Action<List<DateTimeScanPatternPair>>((s) =>
            {
                // Only scans whose time is not already in the flyout are added. For example, if
                // the flyout knows times A and B and the job reports A, B and C, only C is added.
                var knownScanTimes = _flyoutControl.ScanDateTimes.ToList();
                
                var scansToAdd = s
                    .Where(scan => !knownScanTimes.Any(sdt =>
                        sdt.Equals(new ScanDateTime(scan.Time))))
                    .ToList();
                
                UiState.AddScansToOpenEndedAnalysis(scansToAdd);
            }), scans);
        }

        /// <summary>
        /// With a known first scan time, this returns the elapsed time formatted with seconds.
        /// Otherwise it returns the scan time's own string.
        /// </summary>
        private string ScanTimeString(ProcDefImageStack pdStack)
        {
            if (pdStack.StackVessel.DataVessel.FirstScanDateTime.HasValue)
            {
                var firstScanTime = pdStack.StackVessel.DataVessel.FirstScanDateTime.Value;
                return (pdStack.Identifier.ScanDateTime.ToDateTime() - firstScanTime)
                    .FormatRelativeTime(getSeconds: true);
            }

            return pdStack.Identifier.ScanDateTime.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // The field is cleared before disposal, so the control no longer references the
                // disposed manager.
                var tmpReqMan = _requestManager;
                _requestManager = null;
                tmpReqMan?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 40-pixel left column holds the fixed 40x160 flyout docked at the top,
        /// above a filler panel with the plate-map and vessel controls. DvControl sits at X 40 and
        /// is 919 wide, and the on-screen controls sit at X 959, in a 999x795 control. The crop
        /// percent for the export settings comes from resources.
        /// </summary>
        private void InitializeComponent()
        {
            var exportDesignerSettingsContext1 = new ExportDesignerSettingsContext();
            var resources = new ComponentResourceManager(typeof(ScrollableDvControlFormControl));
            this._fillerPanel = new Panel();
            this.dvPlateMapControls1 = new DvPlateMapControls();
            this.dvVesselControls1 = new DvVesselControls();
            this._panelFlyoutAndVesselControls = new Panel();
            this._flyoutControl = new FlyoutControl();
            this._onScreenControls = new DvImageControls();
            this._scrollableDeepViewControl = new ScrollableDeepViewControl();
            this._fillerPanel.SuspendLayout();
            this._panelFlyoutAndVesselControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // _fillerPanel
            // 
            this._fillerPanel.BackColor = Color.Black;
            this._fillerPanel.Controls.Add(this.dvPlateMapControls1);
            this._fillerPanel.Controls.Add(this.dvVesselControls1);
            this._fillerPanel.Dock = DockStyle.Fill;
            this._fillerPanel.Location = new Point(0, 160);
            this._fillerPanel.Name = "_fillerPanel";
            this._fillerPanel.Size = new Size(40, 635);
            this._fillerPanel.TabIndex = 2;
            // 
            // dvPlateMapControls1
            // 
            this.dvPlateMapControls1.BackColor = Color.Black;
            this.dvPlateMapControls1.Location = new Point(-2, 0);
            this.dvPlateMapControls1.Name = "dvPlateMapControls1";
            this.dvPlateMapControls1.PlateMapService = null;
            this.dvPlateMapControls1.Size = new Size(45, 45);
            this.dvPlateMapControls1.TabIndex = 1;
            // 
            // dvVesselControls1
            // 
            this.dvVesselControls1.BackColor = Color.Black;
            exportDesignerSettingsContext1.CropPercent =
                (RectangleF)resources.GetObject("exportDesignerSettingsContext1.CropPercent");
            exportDesignerSettingsContext1.FramesPerSecond = 1;
            exportDesignerSettingsContext1.Quality = 9;
            exportDesignerSettingsContext1.Scale = 1F;
            this.dvVesselControls1.ExportSettingsContext = exportDesignerSettingsContext1;
            this.dvVesselControls1.Location = new Point(0, 45);
            this.dvVesselControls1.Name = "dvVesselControls1";
            this.dvVesselControls1.Size = new Size(40, 196);
            this.dvVesselControls1.TabIndex = 0;
            // 
            // _panelFlyoutAndVesselControls
            // 
            this._panelFlyoutAndVesselControls.Controls.Add(this._fillerPanel);
            this._panelFlyoutAndVesselControls.Controls.Add(this._flyoutControl);
            this._panelFlyoutAndVesselControls.Location = new Point(0, 0);
            this._panelFlyoutAndVesselControls.Name = "_panelFlyoutAndVesselControls";
            this._panelFlyoutAndVesselControls.Size = new Size(40, 795);
            this._panelFlyoutAndVesselControls.TabIndex = 4;
            // 
            // _flyoutControl
            // 
            this._flyoutControl.BackColor = Color.Black;
            this._flyoutControl.Dock = DockStyle.Top;
            this._flyoutControl.Location = new Point(0, 0);
            this._flyoutControl.MaximumSize = new Size(40, 160);
            this._flyoutControl.MinimumSize = new Size(40, 160);
            this._flyoutControl.Name = "_flyoutControl";
            this._flyoutControl.Size = new Size(40, 160);
            this._flyoutControl.TabIndex = 1;
            // 
            // _onScreenControls
            // 
            this._onScreenControls.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this._onScreenControls.BackColor = Color.Black;
            this._onScreenControls.Location = new Point(959, 0);
            this._onScreenControls.Name = "_onScreenControls";
            this._onScreenControls.Size = new Size(40, 795);
            this._onScreenControls.TabIndex = 2;
            // 
            // _scrollableDeepViewControl
            // 
            this._scrollableDeepViewControl.Anchor =
                AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._scrollableDeepViewControl.AutoScrollMargin = new Size(0, 0);
            this._scrollableDeepViewControl.AutoScrollMinSize = new Size(0, 0);
            this._scrollableDeepViewControl.BackColor = Color.FromArgb(7, 40, 64);
            this._scrollableDeepViewControl.Location = new Point(40, 0);
            this._scrollableDeepViewControl.Name = "_scrollableDeepViewControl";
            this._scrollableDeepViewControl.Size = new Size(919, 795);
            this._scrollableDeepViewControl.TabIndex = 0;
            // 
            // ScrollableDvControlFormControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._scrollableDeepViewControl);
            this.Controls.Add(this._panelFlyoutAndVesselControls);
            this.Controls.Add(this._onScreenControls);
            this.Name = "ScrollableDvControlFormControl";
            this.Size = new Size(999, 795);
            this._fillerPanel.ResumeLayout(false);
            this._panelFlyoutAndVesselControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
