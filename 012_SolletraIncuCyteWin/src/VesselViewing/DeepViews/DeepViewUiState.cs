/*
 * Holds the shared state of a deep view of one scan vessel and turns UI requests into events that
 * other components subscribe to. The constructor builds the channel config manager and a
 * DvLayerAndModeManager that owns the layers and modes, each created with this state. LoadContext
 * then supplies the vessel, job, chip size, user and selection infos, and setting the vessel makes
 * every layer reload from this state. Command methods such as ZoomIn or NextTime only raise the
 * matching event, while setters raise change events, some on every set and some only when the
 * value changes. New scans reach subscribers through ScanAdded, either from live acquisition when
 * no job is loaded or from an open-ended analysis job.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.Domain.Images;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Services.Scans;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Layers;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Modes;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Modes.ImageColectionSelection;
using Math = System.Math;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews
{
    public class DeepViewUIState : DisposableBase, IVesselImageControlsContext, IScanVesselProvider, IDeepViewUiState
    {
        private bool _showLabels;

        private bool _packedView;
        private DvAutoScaleModeCode _autoScaleMode;

        private IDvJob _job;
        private readonly int _minFlyoutWidth;
        private int _flyoutWidth;
        private readonly DvLayerAndModeManager _layersAndModes;

        private bool _drawPreviewBackbuffer;
        private ScanVessel _vessel;

        private ITimePlotMetric _selectedMetric;

        private bool _showColorMapScale;

        public bool ShowTimeNavigationButtons => View.AllowsTimeNavigation;

        public IncuCyteUserPreferences UserPrefs { get; private set; }

        /// <summary>
        /// Every event starts with an empty delegate, so raising one needs no null check and is
        /// harmless even before anything subscribes, as happens in the constructor.
        /// </summary>
        public event Action ShowLabelsChanged = delegate { };
        public event Action PackedViewChanged = delegate { };
        public event Action ExportDiagnosticRequested = delegate { };

        public event Action VesselChanged = delegate { };
        public event Action JobChanged = delegate { };
        public event Action DoneLoading = delegate { };
        public event Action DrawBackbufferChanged = delegate { };
        public event Action ColorMapShown = delegate { };
        public event Action<ScanDateTime, ScanPattern> ScanAdded = delegate { };
        public event Action ZoomInRequested = delegate { };

        public event Action ZoomOutRequested = delegate { };
        public event Action ZoomFullVesselRequested = delegate { };
        public event Action PreviousTimeRequested = delegate { };
        public event Action NextTimeRequested = delegate { };
        public event Action FirstTimeRequested = delegate { };
        public event Action ZoomLevelChanged = delegate { };
        public event Action ColorAutoScaleModeChanged = delegate { };
        public event Action<IImageType> AutoScaleRangeRequested = delegate { };
        public event Action<IImageType> BsAutoScaleRangeRequested = delegate { };
        public event Action<IImageType> ScaledAutoScaleRangeRequested = delegate { };
        public event Action SelectedMetricChanged = delegate { };
        public event Action ExportSitesChanged = delegate { };

        public DeepViewUIState(IncuCyteUserPreferences aUserPrefs, int minFlyoutWidth, IDvModeView view,
            string serializedConfigManager, object messagingView, bool showLegend,
            MeasuringToolMode measuringToolMode, ProcDef previewProcDef = null)
        {
            SnAssert.NotNull(aUserPrefs);
            // Labels start on only for a normal view: preview and calibration-test views start
            // with them off.
            ShowLabels = !view.IsPreviewMode && !view.IsCalTestMode;
            // ScanVessel is still null here, so this set only stores the flag and raises
            // PackedViewChanged; the ScanVessel setter copies the flag onto the vessel later.
            PackedView = true;

            // Without a serialized configuration a new manager is made; a restored one also gets
            // the user preferences, and either way the preview ProcDef channels are applied, with
            // previewProcDef possibly null.
            if (serializedConfigManager == null)
            {
                ConfigManager = new DvEngineChannelConfigManager();
            }
            else
            {
                ConfigManager = DvEngineChannelConfigManager.FromSerializedString(serializedConfigManager);
                ConfigManager.SetUserPrefs(aUserPrefs);
            }

            ConfigManager.SetPreviewProcDefChannels(previewProcDef);

            UserPrefs = aUserPrefs;
            _minFlyoutWidth = minFlyoutWidth;
            // Passes through the clamp in FlyoutWidth, which against itself just stores the
            // minimum.
            FlyoutWidth = _minFlyoutWidth;
            View = view;
            ViewPortInfo = new DvViewportInfo();
            MessagingView = messagingView;
            // Created after View, preferences and viewport are set, since every layer and mode
            // receives this partly built state in its constructor.
            _layersAndModes = new DvLayerAndModeManager(this);
            ExportSites = new List<ImageSite>();
            // A supplied measuring tool state is copied onto this view's own tool;
            // RulerStateChanged then pushes the tool as the active mode when it was enabled, which
            // needs _layersAndModes to exist already.
            if (measuringToolMode != null)
            {
                _layersAndModes.MeasuringToolMode.CopyFrom(measuringToolMode);
                RulerStateChanged(measuringToolMode.Enabled);
            }
            ShowLegend = showLegend;
        }

        /// <summary>
        /// Layers and modes are disposed only on an explicit Dispose call and only the first time;
        /// base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    _layersAndModes?.Dispose();
                }
            }
            base.Dispose(userCalled);
        }

        public void RequestExportScanDiagnostic()
        {
            ExportDiagnosticRequested();
        }

        /// <summary>
        /// Like the other command methods here, this only raises its event; nothing in this class
        /// changes zoom or time state.
        /// </summary>
        public void ZoomOut()
        {
            ZoomOutRequested();
        }
        public void FullVessel()
        {
            ZoomFullVesselRequested();
        }
        public void FirstTime()
        {
            FirstTimeRequested();
        }
        public void NextTime()
        {
            NextTimeRequested();
        }

        public void ZoomIn()
        {
            ZoomInRequested();
        }

        public void PreviousTime()
        {
            PreviousTimeRequested();
        }
        public void ZoomChanged()
        {
            ZoomLevelChanged();
        }       

        /// <summary>
        /// Raises DrawBackbufferChanged only when the value actually changes, unlike ShowLabels or
        /// PackedView, which raise on every set.
        /// </summary>
        public bool DrawPreviewBackBuffer
        {
            get { return _drawPreviewBackbuffer; }
            set
            {
                bool curValue = _drawPreviewBackbuffer;
                _drawPreviewBackbuffer = value;
                if (!Equals(curValue, _drawPreviewBackbuffer))
                {
                    DrawBackbufferChanged();
                }
            }
        }

        public bool ShowToolButtons => true;


        /// <summary>
        /// Enables or disables the tool, then pushes it onto the mode stack or pops it, though the
        /// pop happens only if the tool is the current top mode.
        /// </summary>
        public void RulerStateChanged(bool enabled)
        {
            MeasuringToolMode.Enable(enabled);
            if (enabled)
            {
                SetActiveMode(MeasuringToolMode);
            }
            else
            {
                RevertActiveMode(MeasuringToolMode);
            }
        }


        /// <summary>
        /// ChipSize is stored before ScanVessel, so it is already in place when the ScanVessel
        /// setter has every layer load context from this state; ScanVessel must also precede
        /// GetImageSites, whose AddInfo throws while it is null.
        /// </summary>
        public void LoadContext(DeepViewUIStateContext context)
        {
            ChipSize = context.ChipSize;
            ScanVessel = context.ScanVessel;
            Job = context.Job;
            // Selection infos are grouped only on the first load; later contexts leave the
            // existing dictionary untouched.
            if (SelectionInfos == null)
            {
                SelectionInfos = GetImageSites(context.SelectionInfos);
            }
            ConfigManager.LoadContext(this);
            CurrentUser = context.CurrentUser;
        }

        /// <summary>
        /// Groups the infos by the scan time of each info's own vessel: for infos a and b at time
        /// T1 and c at T2 the result is {T1: [a, b], T2: [c]}; a null list gives an empty
        /// dictionary.
        /// </summary>
        private Dictionary<ScanDateTime, List<DvImageCollectionSelectionInfo>> GetImageSites(
            List<DvImageCollectionSelectionInfo> imageStackIdentifiers)
        {
            Dictionary<ScanDateTime, List<DvImageCollectionSelectionInfo>> dict =
                new Dictionary<ScanDateTime, List<DvImageCollectionSelectionInfo>>();
            if (imageStackIdentifiers != null)
            {
                imageStackIdentifiers.ForEach(x => AddInfo(dict, x));
            }
            return dict;
        }

        private void AddInfo(Dictionary<ScanDateTime, List<DvImageCollectionSelectionInfo>> dict,
            DvImageCollectionSelectionInfo x)
        {
            if (ScanVessel == null)
            {
                throw new UnexpectedCaseException("ScanVessel should not be null. this should be called from load conext after scan vessel is set");
            }
            if (x == null)
            {
                return;
            }

            // The key comes from x.ScanVessel, not this state's vessel; the list for a time is
            // created the first time that time is seen, keeping input order within it.
            ScanDateTime sdt = x.ScanVessel.ScanTime();
            if (!dict.ContainsKey(sdt))
            {
                dict.Add(sdt, new List<DvImageCollectionSelectionInfo>());
            }

            dict[sdt].Add(x);
        }

        /// <summary>
        /// Setting the vessel copies the current PackedView onto it, makes each layer, in draw
        /// order, reload from this state, then raises VesselChanged; the value is dereferenced at
        /// once, so it must not be null.
        /// </summary>
        public ScanVessel ScanVessel
        {
            get { return _vessel; }
            private set
            {
                _vessel = value;
                _vessel.IsPackedView = PackedView;
                foreach (ILayer layer in Layers)
                {
                    layer.LoadContext(this);
                }
                VesselChanged();
            }
        }

        ScanVessel IScanVesselProvider.Vessel => ScanVessel;
       
        public void ImagesDoneLoading()
        {
            DoneLoading();
        }

        /// <summary>
        /// Raises SelectedMetricChanged on every set, even when the same metric is assigned again.
        /// </summary>
        public ITimePlotMetric SelectedMetric
        {
            get { return _selectedMetric; }
            set
            {
                _selectedMetric = value;
                SelectedMetricChanged();
            }
        }


        public List<Color> ColorMapScale(ColorMapCode map, int size)
        {
            return ColorMapScaleProvider.GetColormapScale(map, size);
        }

        /// <summary>
        /// The top of the manager's mode stack, or null when no mode is active.
        /// </summary>
        public IDvMode ActiveMode => _layersAndModes.ActiveMode;

        public void SetActiveMode(IDvMode mode)
        {
            _layersAndModes.SetActiveMode(mode);
        }

        public void RevertActiveMode(IDvMode currentMode)
        {
            _layersAndModes.RevertActiveMode(currentMode);
        }

        public DvGridLayer DeepViewGridLayer => _layersAndModes.DvGridLayer;
        public DvImageLayer DeepViewImageLayer => _layersAndModes.DvImageLayer;

        /// <summary>
        /// Sorted by DrawOrder each time it is read; see DvLayerAndModeManager.OrderedLayers.
        /// </summary>
        public IEnumerable<ILayer> Layers => _layersAndModes.OrderedLayers;

        public MeasuringToolMode MeasuringToolMode => _layersAndModes.MeasuringToolMode;
        public ImageCollectionSelectionMode ImageCollectionSelectionMode
            => _layersAndModes.ImageCollectionSelectionMode;

      
        public IEnumerable<IDvMode> DeepViewModes => _layersAndModes.Modes;
        public IDvModeView View { get; private set; }

        /// <summary>
        /// Clears the job without raising JobChanged, unlike the Job setter.
        /// </summary>
        public void ClearJob()
        {
            _job = null;
        }

        public IDvJob Job
        {
            get { return _job; }
            private set
            {
                _job = value;
                JobChanged();
            }
        }

        public bool ShowLabels
        {
            get { return _showLabels; }
            set
            {
                _showLabels = value;
                ShowLabelsChanged();
            }
        }
        /// <summary>
        /// The flag is also pushed onto the current vessel when one is loaded, so the vessel and
        /// this state agree; before any vessel exists only the field is set.
        /// </summary>
        public bool PackedView
        {
            get { return _packedView; }
            set
            {
                _packedView = value;
                if (ScanVessel != null)
                {
                    ScanVessel.IsPackedView = value;
                }
                PackedViewChanged();
            }
        }

        public DvEngineChannelConfigManager ConfigManager { get; private set; }

        public bool AtMinZoom { get; set; }
        public bool AtMaxZoom { get; set; }
        public bool AtFirstTime { get; set; }
        public bool AtLastTime { get; set; }

        /// <summary>
        /// Never below the minimum from the constructor: with a minimum of 200, setting 150 stores
        /// 200 and setting 300 stores 300.
        /// </summary>
        public int FlyoutWidth
        {
            get
            {
                return _flyoutWidth;
            }
            set
            {
                _flyoutWidth = Math.Max(value, _minFlyoutWidth);
            }
        }

        public ScanDateTime NextAvailableTime { get; set; }
        public ScanDateTime PreviousAvailableTime { get; set; }

        public DvAutoScaleModeCode ColorAutoScaleMode
        {
            get { return _autoScaleMode; }
            set
            {
                _autoScaleMode = value;
                ColorAutoScaleModeChanged();
            }
        }

        public string CurrentRelativeTimeString { get; set; }
        /// <summary>
        /// ExportSiteImagesPerWell is refreshed from the vessel's scan pattern only when a new site
        /// is added, which needs ScanVessel loaded; ExportSitesChanged is raised even for a
        /// duplicate.
        /// </summary>
        public void AddExportSite(ImageSite exportSite)
        {
            if (!ExportSites.Contains(exportSite))
            {
                ExportSiteImagesPerWell = ScanVessel.ScanPattern().ImagesPerSwell;
                ExportSites.Add(exportSite);
            }
            ExportSitesChanged();
        }

        /// <summary>
        /// Removing a site that is not in the list changes nothing but still raises
        /// ExportSitesChanged.
        /// </summary>
        public void RemoveExportSite(ImageSite exportSite)
        {
            if (ExportSites.Contains(exportSite))
            {
                ExportSites.Remove(exportSite);
            }
            ExportSitesChanged();
        }

        public int ExportSiteImagesPerWell { get; private set; }

        public List<ImageSite> ExportSites { get; }

        public Dictionary<ScanDateTime, List<DvImageCollectionSelectionInfo>> SelectionInfos
        {
            get;
            private set;
        }
        public bool ImageSelectionUpdated { get; set; }

        public ImageSize ChipSize { get; private set; }
        public bool HasUnsavedUnmixChanges { get; set; }
        public User CurrentUser { get; private set; }
        public DvViewportInfo ViewPortInfo { get; set; }
        public object MessagingView { get; private set; }
        /// <summary>
        /// Stored in the user preferences, not in this state, so the value is shared with whatever
        /// else reads those preferences.
        /// </summary>
        public Color MetricOverlayColor
        {
            get { return UserPrefs.DvOverlayMetricColor; }
            set { UserPrefs.DvOverlayMetricColor = value; }
        }

        public int MetricOverlayOpacity_percent
        {
            get { return MetricOverlayOpacity_percent = UserPrefs.DvOverlayMetricColorOpacity_percent; }
            set { UserPrefs.DvOverlayMetricColorOpacity_percent = value; }
        }

        public Rectangle DeepViewerBounds { get; set; }
        public Size DeepViewerSize_pixels => DeepViewerBounds.Size;
        public bool ShowLegend { get; set; }

        /// <summary>
        /// ColorMapShown is raised only when the scale is turned on; turning it off raises nothing.
        /// </summary>
        public bool ShowColorMapScale
        {
            get { return _showColorMapScale; }
            set
            {
                _showColorMapScale = value;
                if (_showColorMapScale)
                {
                    ColorMapShown();
                }
            }
        }
        public bool ShowSlideshowButton => View.ShowSlideShowButton;

        public bool ContextSupportsVesselLoading { get; private set; }
        public TimeRangeScanPatternSet TimeRangeScanPatterns { get; set; }

        /// <summary>
        /// False in preview mode; otherwise true only when a job is loaded and its job type has
        /// scaled image types, so with no job it is false.
        /// </summary>
        public bool CanShowColormapScale
        {
            get
            {
                if (View.IsPreviewMode)
                {
                    return false;
                }
                return Job?.JobType.HasScaledImageTypes ?? false;
            }
        }
       

        public void RequestAutoScaleRange(IImageType iType)
        {
            AutoScaleRangeRequested(iType);
        }

        public void RequestBsAutoScaleRange(IImageType iType)
        {
            BsAutoScaleRangeRequested(iType);
        }

        public void RequestScaledAutoScaleRange(IImageType iType)
        {
            ScaledAutoScaleRangeRequested(iType);
        }

        /// <summary>
        /// Live scans are taken only when no job is loaded. The scan is announced only if it
        /// includes this state's vessel and the API returns a pattern for that vessel and time; the
        /// loop ends at the first matching ID either way.
        /// </summary>
        public void AddScan(ScanUltraLight newScan, IDeepViewDemoApi api)
        {
            if (Job != null)
            {
                return;
            }

            foreach (int id in newScan.VesselIDs)
            {
                if (id == ScanVessel.ID())
                {
                    ScanPattern spdt = api.GetScanPattern(ScanVessel.ID(), newScan.ScanTime);
                    if (spdt != null)
                    {
                        AddScan(newScan.ScanTime, spdt);
                    }

                    return;
                }
            }
        }

        /// <summary>
        /// Pairs with a null State are skipped; each other pair is added to the Job, which must
        /// already be loaded, before ScanAdded is raised for it.
        /// </summary>
        public void AddScansToOpenEndedAnalysis(List<DateTimeScanPatternPair> newScanTimes)
        {
            foreach (DateTimeScanPatternPair dateTimeScanPatternPair in newScanTimes)
            {
                if (dateTimeScanPatternPair.State != null)
                {
                    UserScanPattern usp = new UserScanPattern(dateTimeScanPatternPair.State);
                    Job.AddScanTimeAndPattern(new ScanDateTime(dateTimeScanPatternPair.Time), usp);
                    AddScan(dateTimeScanPatternPair.Time, usp);
                }
            }
        }

        /// <summary>
        /// Clears AtLastTime, since another scan time now exists, then announces the scan with its
        /// time wrapped as a ScanDateTime.
        /// </summary>
        private void AddScan(DateTime scanTime, ScanPattern sp)
        {
            AtLastTime = false;
            ScanAdded(new ScanDateTime(scanTime), sp);
        }
    }
}
