/*
 * Builds a description of a scan vessel from its image channels and optional job, creates a
 * DeepView engine for it through a factory, and keeps that engine supplied with the views the
 * current viewport needs. The engine calls back through the tender into the Fetch and Set methods.
 * Most Fetch methods queue work on the thread pool, turn engine specs into request specs, await
 * the data fetcher, and then pass the data back to the engine or tell it the data is unavailable.
 * LoadContext must run first, because ConfigManager, ScanVessel and Job all read through _uiState,
 * and ScanID depends on the scan-time list that is filled while the engine is created. Per-site
 * completion is tracked under _locker, and DoneLoading is raised when every site's final view
 * arrives or when the request timeout elapses.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.PyramidLevels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs;

namespace Solletra.IncuCyte.Drawing.DeepView
{
	/// <summary>
	/// Abstract base class. Derived classes get the engine, UI state, current views and fetcher as
	/// protected members, and can override SetMouseoverData, which does nothing here.
	/// </summary>
	public abstract class DvRequestManager : DisposableBase
	{
        /// <summary>
        /// Guards _completedViews and the swap of _timeoutManager in SetViews against
        /// NoteBlendedDataAvailable, which reads and updates the same state under this lock.
        /// </summary>
        private object _locker = new object();
        /// <summary>
        /// Serializes the second check in TryShowExceptionMessageOneTime, so that two threads
        /// failing together cannot both show the error dialog.
        /// </summary>
        private object _exceptionMessageLock = new object();
        /// <summary>
        /// Makes concurrent FetchScaledColorImageMetadata calls run their ATP metric loops one
        /// after another.
        /// </summary>
        private object _fetchScaledColorImageMetadataLock = new object();
        /// <summary>
        /// FetchNPassing does its lookup on the calling thread while holding this lock, so
        /// passing-count lookups never overlap.
        /// </summary>
        private object _nPassingLock = new object();
        /// <summary>
        /// Set by CreateEngine and set to null in Dispose before the engine is disposed. Most calls
        /// use ?., so work that finishes after disposal does nothing.
        /// </summary>
        protected IDvEngine _engine;
        /// <summary>
        /// Created with this manager and handed to the engine factory. It also carries the optional
        /// movie autoscale callback.
        /// </summary>
        private DeepViewImageTender _tender;
        private DvViewableImageSiteCalculator _viewableImageSiteCalculator;
        /// <summary>
        /// Sites for the most recent viewport. It is replaced with an empty list each time a new
        /// engine is created.
        /// </summary>
        protected IEnumerable<DvViewableImageSite> _currentViews;
        /// <summary>
        /// A deferred iterator from CreateScanDescriptions. Enumerating it with ToList in
        /// CreateEngine is what fills _sortedScanDateTimes.
        /// </summary>
        private IEnumerable<DvScanDescription> _scanDescriptions;
        private TimeRangeScanPatternSet _timeScans;
        /// <summary>
        /// True only when LoadContext is called again for the same vessel ID. In that case the
        /// existing engine and descriptions are kept.
        /// </summary>
        private bool _initialized;
        protected IDeepViewUiState _uiState;
        /// <summary>
        /// Maps each current site to whether its final view has arrived. A new map, with every
        /// entry false, is built on each SetViews.
        /// </summary>
        private Dictionary<DvViewableImageSite, bool> _completedViews;
        private IEnumerable<JobImageType> _jobImageTypes;
        private DvImageRequestTimeOutManager _timeoutManager;
        /// <summary>
        /// The position of a scan time in this list is the scan ID sent to the engine. Times loaded
        /// at engine creation are in ascending order, and scans added later are appended at the
        /// end.
        /// </summary>
        private List<ScanDateTime> _sortedScanDateTimes;
        /// <summary>
        /// Becomes true only when the error service reports that it displayed a message.
        /// </summary>
        private bool _errorShown;
        /// <summary>
        /// The last viewport and zoom are stored even when no engine exists yet, so Bind can
        /// recompute views after a vessel change.
        /// </summary>
        private RectangleF _lastViewport;
        private double _lastZoom;
        private uint _lastPyramidLevel;
        private IDeepViewErrorHandlerService _errorService;
        /// <summary>
        /// Passed unchanged to the error service as the owner of any error message.
        /// </summary>
        private object _errorView;
        protected DvDataFetcher _fetcher;
        protected DvEngineChannelConfigManager ConfigManager { get { return _uiState.ConfigManager; } }
        public DvVesselDescription VesselDescription { get; private set; }
        public ScanVessel ScanVessel { get { return _uiState.ScanVessel; } }
        /// <summary>
        /// Returns 0 when there is no job. Request specs and stack identifiers receive that 0
        /// instead of a job ID.
        /// </summary>
        private int JobId { get {
                if (Job != null)
                {
                    return Job.ID;
                }
                else
                {
                    return 0;
                }
            }
        }
        public IDvJob Job { get { return _uiState.Job; } }
        /// <summary>
        /// Returns a new empty list when there is no job. Otherwise the job's types are created on
        /// first access and the same cached sequence is returned after that.
        /// </summary>
        public IEnumerable<JobImageType> JobImageTypes {
            get
            {
                if (Job == null)
                {
                    return new List<JobImageType>();
                }

                if (_jobImageTypes == null)
                {
                    _jobImageTypes = Job.CreateJobImageTypes();
                }
                return _jobImageTypes;
            }   
        }
        /// <summary>
        /// Both events start with empty handlers, so they can be raised without a null check.
        /// </summary>
        public event Action<DvViewableImageSite> ImageReadyForSite = (a) => { };
        public event Action DoneLoading = () => { };

        protected DvRequestManager()
        {
            // Starts with an empty view list, so SetViews and NoteBlendedDataAvailable can
            // enumerate it before CalculateNewViews first runs.
            _currentViews = new List<DvViewableImageSite>();
        }

        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                // Stops the timer and unhooks its handler, so a pending timeout cannot raise
                // DoneLoading after disposal.
                if (_timeoutManager != null)
                {
                    _timeoutManager.DisableTick();
                    _timeoutManager.TimeoutEllapsed -= _timeoutManager_TimeoutEllapsed;
                }
                // Copies the engine to a local and clears the field before disposing it. Fetch
                // callbacks that use _engine?. then see null instead of an engine being torn down.
                var engine = _engine;
                _engine = null;
                // Handlers are unhooked only when an engine exists, which is only after
                // LoadContext has created one.
                if (engine != null)
                {
                    ConfigManager.ConfigsChanged -= _configManager_ConfigsChanged;
                    _uiState.VesselChanged -= _uiState_VesselChanged;
                    _uiState.ScanAdded -= _uiState_ScanAdded;
                    engine.Dispose();
                }
            }
            base.Dispose(userCalled);
        }

        public virtual void SetMouseoverData(DvMouseover mouseoverData){}

        public void NoteDvEngineException(string message)
        {
            // Wraps the engine's message in an exception so it goes through the same show-once
            // path as caught exceptions.
            TryShowExceptionMessageOneTime(new Exception(message));
        }

        /// <summary>
        /// Can be called again for a new UI state. If the vessel ID matches the previous state, it
        /// only moves event subscriptions and reconfigures. For a new vessel, or on the first call,
        /// it rebuilds the descriptions, tender, engine and site calculator.
        /// </summary>
        public void LoadContext(IDvEngineFactory factory, DvDataFetcher fetcher, IDeepViewUiState state, 
                                IDeepViewErrorHandlerService errorService, TimeRangeScanPatternSet timeScans, 
                                object errorView)
        {
            if (IsDisposed)
            {
                return;
            }
            // Computed before _uiState is replaced, so ScanVessel here still reads the old state
            // and is compared with the incoming state's vessel.
            _initialized = _uiState != null && ScanVessel.ID() == state.ScanVessel.ID();
            // Handlers are removed from the old state before being added to the new one, so events
            // from a replaced state no longer reach this manager.
            if (_uiState != null)
            {
                _uiState.VesselChanged -= _uiState_VesselChanged;
                _uiState.ScanAdded -= _uiState_ScanAdded;
                _uiState.ColorMapShown -= _uiState_ColorMapShown;
            }
            _uiState = state;
            // Set on every load, whether or not the engine is rebuilt.
            _uiState.DrawPreviewBackBuffer = true;
            _uiState.VesselChanged += _uiState_VesselChanged;
            _uiState.ScanAdded += _uiState_ScanAdded;
            _uiState.ColorMapShown += _uiState_ColorMapShown;
            _fetcher = fetcher; 
            _errorService = errorService;
            _errorView = errorView;
            if (!_initialized)
            {
                // Cleared so that CreateInitialDescriptions builds a fresh description with empty
                // lists and zero counts, instead of adding to the previous vessel's entries.
                VesselDescription = null;
                // ConfigManager now reads from the new state. Unsubscribing before subscribing
                // leaves exactly one handler when the same manager is reused.
                if (ConfigManager != null)
                {
                    ConfigManager.ConfigsChanged -= _configManager_ConfigsChanged;
                }
                //everything has to be recreated
                ConfigManager.ConfigsChanged += _configManager_ConfigsChanged;
                // The order is required. The description must exist before CreateEngine fills its
                // levels and scans. The tender must exist before the factory receives it. The
                // calculator comes last, because ScanID needs the scan-time list that CreateEngine
                // fills.
                CreateInitialDescriptions();
                _tender = new DeepViewImageTender(this);
                CreateEngine(factory, timeScans);
                _viewableImageSiteCalculator = new DvViewableImageSiteCalculator(ScanVessel, ScanID, CurrentScanPattern());
            }

            // Runs on both paths, so a reused engine also picks up the new state's configuration.
            Configure();
        }

        void _uiState_ColorMapShown()
        {
            // Reconfiguring here also requests colormap scale values when ShowColorMapScale is
            // set.
            Configure();
        }

        void _uiState_ScanAdded(ScanDateTime sdt, ScanPattern sp)
        {
            // A scan without a pattern is ignored and gets no scan ID.
            if (sp == null)
            {
                return;
            }
            // The new time is appended, so its scan ID is the previous count. For example, with
            // three scans known, the added scan becomes ID 2 if it is the fourth.
            var nsd = CreateScanDescription(sp);

            //add scan to list
            _sortedScanDateTimes.Add(sdt);

            _engine.AddScan(nsd);
        }

        void _uiState_VesselChanged()
        {
            Bind();
        }

        void Bind()
        {
            // Rebuilt because the calculator captures the vessel, its scan ID and its pattern. The
            // views are then recomputed from the stored viewport and zoom, and the engine is
            // reconfigured.
            _viewableImageSiteCalculator = new DvViewableImageSiteCalculator(ScanVessel, ScanID, CurrentScanPattern());

            //recalculating views
            CalculateNewViews(_lastViewport, _lastZoom);
            Configure();
        }

        private ScanPattern CurrentScanPattern()
        {
            // When a job exists, its pattern at the vessel's scan time is used. Otherwise the
            // vessel's own pattern is used.
            if (Job != null)
            {
                return Job.ScanPattern(ScanVessel.ScanTime());
            }
            return ScanVessel.ScanPattern();
        }

        protected int ScanID {
            get {
                // This is -1 when the current scan time is not in the list. The spec builders that
                // pass it through Convert.ToUInt32 need it to be present, because that conversion
                // throws OverflowException for -1.
                return _sortedScanDateTimes.IndexOf(ScanVessel.ScanTime());
            }
        }

        protected int ScanIDFromScanDateTime(ScanDateTime sdt)
        {
            // Returns the same value as IndexOf, but makes the -1 for an unknown time explicit.
            if (_sortedScanDateTimes.Contains(sdt))
            {
                return _sortedScanDateTimes.IndexOf(sdt);
            }
            return -1;
        }

        void _configManager_ConfigsChanged()
        {
            // Every configuration change is pushed straight to the engine through Configure.
            Configure();//bind config manager at time of config creation or update
        }

        private void CreateEngine(IDvEngineFactory factory, TimeRangeScanPatternSet timeScans)
        {
            // The resource limits are fixed at 1024 MB and 20 threads for every engine created
            // here.
            _timeScans = timeScans;
            // Nothing runs yet. The ToList call below enumerates the iterator, which resets and
            // refills _sortedScanDateTimes.
            _scanDescriptions = CreateScanDescriptions(_timeScans);
            // One level description for each image pyramid level of the vessel, in the vessel's
            // order.
            var levelDescriptions = ScanVessel.ImagePyramidLevels.Select((l) => l.ToDvPyramidLevelDescription()).ToList();
            var limits = new DvResourceLimits { MemoryMB = 1024, Threads = 20 };
            VesselDescription.PryamidLevels = levelDescriptions;
            VesselDescription.BackgroundPyramidDecription = new DvPyramidLevelDescription();//not using a background image type.
            VesselDescription.Scans = _scanDescriptions.ToList();
            VesselDescription.OpticsConfig = _uiState.ScanVessel.OpticsConfig;
            // Any previous engine is disposed before the factory creates its replacement.
            _engine?.Dispose();
            _currentViews = new List<DvViewableImageSite>();//sites hold the engine they were made with
            _engine = factory.Create(VesselDescription, limits, _tender);
        }

        private void CreateInitialDescriptions()
        {
            // LoadContext sets VesselDescription to null first, so a rebuild always starts from a
            // freshly initialized description.
            if (VesselDescription == null)
            {
                InitializeVesselDiscription();
            }

            //Create ScanVesselImageTypes denoting what's on disc from ScanVessel.  Also create image types from jobs.
            //We then use these descripions for decision making in the future.
            foreach (var type in ScanVessel.ImageChannels.CreateScanVesselImageTypes())
            {
                // Chemotaxis pore mask types are skipped and never counted as DeepView channels.
                if(!IsNotADeepviewImageType(type))
                {
                    UpdateVesselDescriptionForImageType(type);
                }
            }

            if (Job != null)
            {
                var types = new List<IImageType>();
                // Job image types and key-value mask types are always added when a job exists.
                types.AddRange(Job.CreateJobImageTypes());
                types.AddRange(Job.CreateKeyValMaskTypes());

                foreach (var type in types)
                { 
                    UpdateVesselDescriptionForImageType(type);
                }

                // Background-subtracted types are added only when at least one of the C1, C2 or C3
                // channels is analyzed with background subtraction.
                if (Job.AnalyzesC1WithBackSub || Job.AnalyzesC2WithBackSub || Job.AnalyzesC3WithBackSub)
                {
                    foreach (var type in Job.CreateBsImageTypes())
                    {
                        UpdateVesselDescriptionForImageType(type);
                    }
                }
            }
            // Runs last, after all channel counts and descriptions have been added.
            UpdateColorHistogramSpecs();
        }

        //awkward way to deal with the ScanVesseImageChannels mapping 
        //color channels to both color images, and DISC based color channels,
        //which only matter once you do DvMedian requests.
        //it is in the field, so should not be removed right now.
        private bool IsNotADeepviewImageType(ScanVesselImageType t)
        {
            // Only chemotaxis pore mask types are excluded. Every other scan vessel image type
            // goes on to UpdateVesselDescriptionForImageType.
            return t is ChemoAcquisitionPoreMaskType;
        }

        private void UpdateColorHistogramSpecs()
        {
            //Channel partners
            var totalChannels = ScanVessel.ImageChannels.Colors.Collected.Count();
            // One partner entry is added for each visible, non-scaled color configuration, in
            // ascending ChannelID order, so list position follows channel ID order. The
            // collected-color count is passed to each spec builder.
            foreach (var color in ConfigManager.ColorConfigList.ChannelConfigs.Cast<DvEngineColorChannelConfiguration>().Where((c) => !c.Hidden).OrderBy(x => x.ChannelID))
            {
                if(color.ImageType.IsScaledImageType)
                {
                    continue;
                }
                var spec = color.ImageType.CreateHistogramSpec(totalChannels, ConfigManager.ColorConfigList);
                VesselDescription.ColorChannelPartners.Add(new DvColorChannelPartner { PartnerChannelIDs = spec.PartnerChannelIDs });
            }
            //Histogram Specs.  The way this is being implemented, if more than 3 specs are present at engine creation time,
            //histogram specs cannot be added after that point.
            var configs = ConfigManager.ColorConfigList.ChannelConfigs.Where((cr) => cr.ImageType is ColorImageType);
            // When no configuration has a ColorImageType, the empty histogram list from
            // initialization is kept.
            if(configs.Any())
            {
                VesselDescription.ColorHistogramspecs = _uiState.ScanVessel.CreateVesselHistogram(totalChannels, configs).ToList();
            }
        }

        private void InitializeVesselDiscription()
        {
            // All counts start at zero and every list starts empty, so the update methods can
            // increment and append without null checks.
            VesselDescription = new DvVesselDescription
            {
                NColorChannels = 0, NLabeledChannels = 0, NMaskChannels = 0, NPhaseChannels = 0,
                KeyValueMaskDescriptions = new List<DvKeyValueMaskDescription>(),
                BsColorDescriptions = new List<DvBsColorDescription>(),
                ScaledColorDescriptions = new List<DvScaledColorDescription>(),
                PryamidLevels = new List<DvPyramidLevelDescription>(),
                Scans = new List<DvScanDescription>(),
                SpriteLevels = new List<DvSpriteDescription>(),
                ColorChannelPartners = new List<DvColorChannelPartner>(),
                BackgroundPyramidDecription = new DvPyramidLevelDescription(),
                ColorHistogramspecs = new List<DvColorHistogramSpec>()
            };
        }

        private void UpdateVesselDescriptionForImageType(IImageType it)
        {
            // The first matching branch wins. The key-value mask test runs before the labeled,
            // mask and phase tests, and the ATP ratio-corrected test runs before IsColor, so those
            // types get their own descriptions instead of being counted. A type that matches no
            // branch throws UnexpectedCaseException.
            if (it is IDvKeyValueMaskImageType)
            {
                VesselDescription.KeyValueMaskDescriptions.Add(ConfigManager.CreateKeyValDescriptionForType(it as IDvKeyValueMaskImageType));
            }
            else if (it.FileTypeOnDisk.LabledImageOnDisk())
            {
                VesselDescription.NLabeledChannels += 1;
            }
            else if (it.IsMask)
            {
                VesselDescription.NMaskChannels += 1;
            }
            else if (it.IsPhase)
            {
                VesselDescription.NPhaseChannels += 1;
            }
            else if (it is AtpRatioCorrectedImageType)
            {
                VesselDescription.ScaledColorDescriptions.Add(ConfigManager.CreateScaledDescriptionForType(it as IDvScaledColorImageType));
            }
            else if (it.IsColor)
            {
                VesselDescription.NColorChannels += 1;
            }
            else if (it is ColorBackgroundImageType)
            {
                VesselDescription.BsColorDescriptions.Add(ConfigManager.CreateBsDescriptionForType(it as ColorBackgroundImageType));
            }
            else
            {
                throw new UnexpectedCaseException("image type was not label, mask color or phase.");
            }
        }

        //Takes current values in ConfigManager and updates both the view, and the configuration of the engine.
        public void Configure()
        {
            // Builds a new blend configuration from the current ConfigManager values on every
            // call. _uiState must already be set, because it is read even when no engine exists
            // yet.
            if (IsDisposed)
            {
                return;
            }
            var blendconfig = new DvBlendConfig(ConfigManager.MaskSetConfiguration.BlendWeight, 
                                                ConfigManager.MaskSetConfiguration.BlendMode, 
                                                ConfigManager.PhaseConfigsForEngine, 
                                                ConfigManager.ColorConfigsForEngine,  
                                                ConfigManager.BsConfigsForEngine, 
                                                ConfigManager.ScaledConfigsForEngine, 
                                                ConfigManager.LabeledConfigsForEngine, 
                                                ConfigManager.MaskConfigsForEngine, 
                                                ConfigManager.KeyValueConfigsForEngine);
            _engine?.Configure(blendconfig);

            // Scale values are requested for the current ScanID only while the colormap scale is
            // shown.
            if (_uiState.ShowColorMapScale)
            {
                ConfigManager.RequestScaleValuesForColormap(_engine, ScanID);
            }
        }

        //Recalculates new ViewableImageSites for a viewport
        public IEnumerable<DvViewableImageSite> CalculateNewViews(RectangleF viewPort, double zoom)
        {
            // Returns null when disposed or before any engine exists. The viewport and zoom are
            // still stored first, so Bind can use them later.
            if (IsDisposed)
            {
                return null;
            }
            _lastViewport = viewPort;
            _lastZoom = zoom;
            if (_engine == null) { return null; }
			        // The engine picks a pyramid level from zoom times microns per pixel times
			        // 0.001. For example, a zoom of 0.5 at 1.6 microns per pixel gives 0.5 × 1.6 ×
			        // 0.001 = 0.0008.
			        _lastPyramidLevel = _engine.GetPyramidLevelForScale((float)zoom * _viewableImageSiteCalculator.Vessel.ImageSize().MicronsPerPixel * 0.001f);
			        // The previous site list and the engine are passed in with the new level. The
			        // result becomes the current views, which are then handed to the engine.
			        _currentViews = _viewableImageSiteCalculator.GetImageSiteFovsInViewport(viewPort, _lastPyramidLevel, _currentViews, _engine);
            SetViews();
            return _currentViews;
        }

        //lets engine know about new viewable sites.  Keeps track of things that are done.
        protected void SetViews()
        {
            // Under _locker, this builds a completion map with every site false, replaces the
            // timeout manager sized to the number of views, and sends the desired views to the
            // engine. A final view for a site that is not in the new map no longer changes
            // completion.
            lock (_locker)
            {
                var vs = new List<DvImageView>();
                _completedViews = null;
                var site_results = new Dictionary<DvViewableImageSite, bool>();
                foreach (var site in _currentViews)
                {
                    site_results.Add(site, false);
                    vs.Add(site.DesiredImageView);
                }
                _completedViews = site_results;

                // The old manager's tick is stopped and its handler removed, so a timer from an
                // earlier view set cannot raise DoneLoading for this one.
                if (_timeoutManager != null)
                {
                    _timeoutManager.DisableTick();
                    _timeoutManager.TimeoutEllapsed -= _timeoutManager_TimeoutEllapsed;
                }
                _timeoutManager = new DvImageRequestTimeOutManager(vs.Count());
                _timeoutManager.TimeoutEllapsed += _timeoutManager_TimeoutEllapsed;

                // This runs while the lock is held, so a final view cannot be counted against a
                // half-built map.
                _engine.SetViewList(vs);
            }
        }

        private void _timeoutManager_TimeoutEllapsed()
        {
            // A timeout raises DoneLoading even if some sites never received a final view.
            DoDoneLoading();
        }

        private ImageStackIdentifier GetStackIdentifier(DvImageID id)
        {
            // Turns an engine image ID into a stack identifier using the scan-time list, which
            // maps scan IDs to times, and the job ID, which is 0 when there is no job.
            return ScanVessel.GetStackIdentifier(id, _sortedScanDateTimes, JobId);
        }

        //Lets us know about blended bitmaps.
        public void NoteBlendedDataAvailable(DvImageView view)
        {
            // Handles a blended image from the engine. Every matching update raises
            // ImageReadyForSite, including intermediate ones. Only a final view for the site's
            // desired view counts toward completion.
            if (IsDisposed || _currentViews == null)
            {
                return;
            }

            // The site is matched on zero-based row, column and site index, because
            // CreateScanDescription and CreateChannelSwellSpec send zero-based swell coordinates
            // to the engine.
            var imageSite = _currentViews.Where((s) => s.ImageSite.Swell.RowZeroBased == view.ImageID.ImageSite.Swell.Row &&
                                                       s.ImageSite.Swell.ColumnZeroBased == view.ImageID.ImageSite.Swell.Col &&
                                                       s.ImageSite.SwellSite.ValueZeroBased == view.ImageID.ImageSite.SwellSite
                                          ).FirstOrDefault();
            if (imageSite == null)
            {
                return;
            }

            // A view that no longer matches what the site wants is an outdated result and is
            // ignored.
            if (!imageSite.DesiredImageView.IsEqualImageView(view))
            {
                return;
            }
            imageSite.NoteNewDvEngineImageData();

            // Raised on the calling thread, outside _locker.
            ImageReadyForSite(imageSite);
            lock (_locker)
            {
                // Null before the first SetViews.
                if (_completedViews == null)
                {
                    return;
                }
                if (!imageSite.DesiredImageView.IsFinal(view))
                {
                    return;
                }
                // The timeout manager is updated each time a final view arrives.
                _timeoutManager.UpdateTimes();
                if (_completedViews.ContainsKey(imageSite))
                {
                    _completedViews[imageSite] = true;
                }

                // DoneLoading is raised once no false entry remains. For example, with three sites
                // it fires when the third one finishes. A further final view after that, for a
                // site still in the map, raises it again.
                if (!_completedViews.Values.Where((v) => (!v)).Any()) //if all items are done
                {
                    DoDoneLoading();
                }
            }

        }

        //tells us when we're done loading views.
        private void DoDoneLoading()
        {
            // Reached both from completion and from the timeout. It stops the tick before raising
            // the event.
            _timeoutManager.DisableTick();
            DoneLoading();
        }

        //Creates DvScanDescriptions from TimeRangeScanPatternSet, which correspond with scan, sweller and siteswelldescriptions.
        //Needs to know about both scans we want to display, but also the scan patterns of those scans
        private IEnumerable<DvScanDescription> CreateScanDescriptions(TimeRangeScanPatternSet timeScans)
        {
            // Because this is an iterator, the list below is reset only when enumeration starts.
            // With a job, only times the job contains are used, with the job's pattern. Skipped or
            // null-pattern times are not recorded, so scan-time indexes line up with description
            // positions.
            var dict = timeScans.ScanPatternsByTime;
            var scans = dict.Keys.OrderBy((x) => x).ToList();
            _sortedScanDateTimes = new List<ScanDateTime>();
            foreach (var time in scans)
            {
                if(Job != null)
                {
                    // For example, if the set has t1, t2 and t3 and the job contains only t1 and
                    // t3, the engine gets two scans, and t3 has scan ID 1.
                    if(Job.ScanDateTimes.Contains(time))
                    {
                        var pattern = Job.ScanPattern(time);
                        var dsd = CreateScanDescription(pattern);
                        if (dsd != null)
                        {
                            _sortedScanDateTimes.Add(time);
                            yield return dsd;
                        }
                    }
                }
                else
                {
                    var pattern = dict[time];
                    var dsd = CreateScanDescription(pattern);
                    if(dsd != null)
                    {
                        _sortedScanDateTimes.Add(time);
                        yield return dsd;
                    }
                }
            }
        }

        private DvScanDescription CreateScanDescription(ScanPattern sp)
        {
            // A null pattern gives a null description, which both callers skip.
            if (sp == null)
            {
                return null;
            }
            // Swell rows and columns are sent zero-based. Convert.ToUInt32 throws
            // OverflowException on a negative value.
            var dsd = new DvScanDescription
            {
                NumSwellSites = System.Convert.ToUInt32(sp.ImagesPerSwell),
                Swells = sp.Swells.Select((sw) => new DvSwell(System.Convert.ToUInt32(sw.RowZeroBased), System.Convert.ToUInt32(sw.ColumnZeroBased))).ToList()
            };
            return dsd;
        }


        private void TryShowExceptionMessageOneTime(Exception ex)
        {
            // The first, unlocked check skips the lock once a message has been shown. The second
            // check inside the lock stops concurrent callers from showing another one.
            if (_errorShown)
            {
                return;
            }
            lock (_exceptionMessageLock)
            {
                if (!_errorShown)
                {
                    // The flag is set only if the service reports that it showed the message.
                    // After a false return, a later error can try again.
                    if (_errorService.ShowErrorMessage(_errorView, ex))
                    {
                        _errorShown = true;
                    }
                }
            }
            // The exception is traced every time, even when no message is shown.
            SnTrace.WriteLine(ex);
        }

        private IDvPhaseImageType GetTypeForSpec(DvEnginePhaseChannelConfigList list, int channelId)
        {
            // Throws UnexpectedCaseException when no phase configuration has the requested channel
            // ID. Inside a fetch work item, that happens before any request is made.
            var pType = list.ChannelConfigs.Cast<DvEnginePhaseChannelConfiguration>().Where((p) => p.ChannelID == channelId).FirstOrDefault();
            if (pType == null)
            {
                throw new UnexpectedCaseException("Unknown image type associated with this fetch request");
            }
            return pType.ImageType;
        }

        private IDvColorImageImageType GetTypeForSpec(DvEngineColorChannelConfiguration config)
        {
            // Returns null once disposed or when no configuration was found. Callers pass that
            // null on to the spec builders.
            if (IsDisposed)
            {
                return null;
            }
            return config?.ImageType;
        }

        private JobImageType GetTypeForSpec(DvEngineMaskChannelConfigList list, int channelId)
        {
            // Throws UnexpectedCaseException when no mask configuration has the requested channel
            // ID.
            var mType = list.ChannelConfigs.Cast<DvEngineMaskChannelConfiguration>().Where((p) => p.ChannelID == channelId).FirstOrDefault();
            if (mType == null)
            {
                throw new UnexpectedCaseException("Unknown image type associated with this fetch request");
            }
            return mType.ImageType;
        }

        private JobImageType GetTypeForSpec(DvEngineMaskChannelConfiguration config)
        {
            if (IsDisposed)
            {
                return null;
            }
            return config?.ImageType;
        }

        public ColorBackgroundImageType GetTypeForSpec(DvEngineBsChannelConfiguration config)
        {
            // Returns null when disposed or when the configuration is missing, like the other
            // configuration-based lookups.
            if (IsDisposed)
            {
                return null;
            }
            return config?.ImageType;
        }

        //makes requests of DvDataFetcher and uses engine to get results.
        public void FetchPhaseSourceData(List<DvSourceDataSpec> dataSpecs)
        {
            // Work runs on a thread-pool thread. A request spec is built for each engine spec, in
            // the same order, so dataSpecs[i], specs[i] and dataList[i] refer to the same tile. A
            // null list marks every spec unavailable, and a null entry marks only its own.
            System.Threading.ThreadPool.QueueUserWorkItem(async (a) =>
            {
                var specs = dataSpecs.ConvertAll((x) => ScanVessel.CreateImageRequestSpec(x, GetTypeForSpec(ConfigManager.PhaseConfigList, (int)x.ChannelID), GetStackIdentifier(x.SourceTileSpec.ImageID), JobId));
                var dataList = await _fetcher.FetchPhaseSourceData(specs);
                if (dataList == null)
                {
                    dataSpecs.ForEach((x) =>
                    {
                        _engine?.NotePhaseSourceDataUnavailable(x);
                    });
                    SnTrace.WriteLine("Failed finding Phase data, List Level");
                    return;
                }

                // For example, three specs with results [a, null, c] set a, report the second as
                // unavailable, and set c.
                for (int i = 0; i < specs.Count; i++)
                {
                    if ( dataList[i] == null)
                    {
                        _engine?.NotePhaseSourceDataUnavailable(dataSpecs[i]);
                        SnTrace.WriteLine("Failed finding phase data for {0}".FormatSafe(specs[i].Identifier));
                        continue;
                    }
                    // Checked only before data is set. When disposal happens partway through, the
                    // remaining results are dropped.
                    if (IsDisposed)
                    {
                        return;
                    }
                    try
                    {
                        _engine?.SetPhaseSourceData(dataSpecs[i], dataList[i]);
                    }
                    catch (Exception ex)
                    {
                        // Engine failures are reported through the show-once path, and the loop
                        // continues with the next tile.
                        TryShowExceptionMessageOneTime(ex);
                    }
                }

            });
        }

        public void FetchColorSourceData(List<DvSourceDataSpec> dataSpecs)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(async (a) =>
            {
                // Same flow as the phase fetch. The color configuration is found by engine channel
                // ID, and the request is built with the numeric JobId.
                var specs = dataSpecs.ConvertAll((x) => ScanVessel.CreateImageRequestSpec(x, GetTypeForSpec(ConfigManager.GetColorConfigByEngineID((int)x.ChannelID)), GetStackIdentifier(x.SourceTileSpec.ImageID), JobId));
                var dataList = await _fetcher.FetchColorSourceData(specs);
                if (dataList == null)
                {
                    if (_engine != null)
                    {
                        dataSpecs.ForEach((x) =>
                        {
                            _engine?.NoteColorSourceDataUnavailable(x);
                        });
                    }
                    SnTrace.WriteLine("Failed finding Color data, List Level");
                    return;
                }

                for (int i = 0; i < specs.Count; i++)
                {
                    if ( dataList[i] == null)
                    {
                        _engine?.NoteColorSourceDataUnavailable(dataSpecs[i]);
                        SnTrace.WriteLine("Failed finding Color data for {0}".FormatSafe(specs[i].Identifier));
                        continue;
                    }
                    if (IsDisposed)
                    {
                        return;
                    }
                    try
                    {
                        _engine?.SetColorSourceData(dataSpecs[i], dataList[i]);
                    }
                    catch (Exception ex)
                    {
                        TryShowExceptionMessageOneTime(ex);
                    }
                }

            });
        }

        public void FetchColorBackgroundData(List<DvSourceDataSpec> dataSpecs)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(async (a) =>
            {
                // Requests are built with CreateJobImageRequestSpec and the Job object itself,
                // using the background-subtraction configuration for the channel.
                var specs = dataSpecs.ConvertAll((x) => ScanVessel.CreateJobImageRequestSpec(x, GetTypeForSpec(ConfigManager.GetBsConfigByEngineID((int)x.ChannelID)), GetStackIdentifier(x.SourceTileSpec.ImageID), Job));
                var dataList = await _fetcher.FetchColorBackgroundData(specs);
                if (dataList == null)
                {
                    if (_engine != null)
                    {
                        dataSpecs.ForEach((x) =>
                        {
                            _engine?.NoteColorBackgroundDataUnavailable(x);
                        });
                    }
                    SnTrace.WriteLine("Failed finding Color Background data, List Level");
                    return;
                }

                for (int i = 0; i < specs.Count; i++)
                {
                    if ( dataList[i] == null)
                    {
                        _engine?.NoteColorBackgroundDataUnavailable(dataSpecs[i]);
                        SnTrace.WriteLine("Failed finding Color Background data for {0}".FormatSafe(specs[i].Identifier));
                        continue;
                    }
                    if (IsDisposed)
                    {
                        return;
                    }
                    try
                    {
                        _engine?.SetColorBackgroundData(dataSpecs[i], dataList[i]);
                    }
                    catch (Exception ex)
                    {
                        TryShowExceptionMessageOneTime(ex);
                    }
                }

            });
        }

        public void FetchMaskSourceData(List<DvSourceDataSpec> dataSpecs)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(async (a) =>
            {
                // Mask configurations are found through the list overload, which throws for an
                // unknown channel ID instead of returning null.
                var specs = dataSpecs.ConvertAll((x) => ScanVessel.CreateJobImageRequestSpec(x, GetTypeForSpec(ConfigManager.MaskConfigList, (int)x.ChannelID), GetStackIdentifier(x.SourceTileSpec.ImageID), Job));
                var dataList = await _fetcher.FetchMaskSourceData(specs);
                if (dataList == null)
                {
                    if (_engine != null)
                    {
                        dataSpecs.ForEach((x) =>
                        {
                            _engine?.NoteMaskSourceDataUnavailable(x);
                        });
                    }
                    SnTrace.WriteLine("Failed finding Mask data, List Level");
                    return;
                }

                for (int i = 0; i < specs.Count; i++)
                {
                    if ( dataList[i] == null)
                    {
                        _engine?.NoteMaskSourceDataUnavailable(dataSpecs[i]);
                        SnTrace.WriteLine("Failed finding Mask data for {0}".FormatSafe(specs[i].Identifier));
                        continue;
                    }
                    if (IsDisposed)
                    {
                        return;
                    }
                    try
                    {
                        _engine?.SetMaskSourceData(dataSpecs[i], dataList[i]);
                    }
                    catch (Exception ex)
                    {
                        TryShowExceptionMessageOneTime(ex);
                    }
                }

            });
        }

        public void FetchLabeledSourceData(List<DvSourceDataSpec> dataSpecs)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(async (a) =>
            {
                // Same flow for labeled images, with the configuration looked up by engine channel
                // ID.
                var specs = dataSpecs.ConvertAll((x) => ScanVessel.CreateJobImageRequestSpec(x, GetTypeForSpec(ConfigManager.GetLabeledConfigByEngineID((int)x.ChannelID)), GetStackIdentifier(x.SourceTileSpec.ImageID), Job));
                var dataList = await _fetcher.FetchLabeledSourceData(specs);
                if (dataList == null)
                {
                    if (_engine != null)
                    {
                        dataSpecs.ForEach((x) =>
                        {
                            _engine?.NoteLabeledSourceDataUnavailable(x);
                        });
                    }
                    SnTrace.WriteLine("Failed finding Labeled data, List Level");
                    return;
                }

                for (int i = 0; i < specs.Count; i++)
                {
                    if ( dataList[i] == null)
                    {
                        _engine?.NoteLabeledSourceDataUnavailable(dataSpecs[i]);
                        SnTrace.WriteLine("Failed finding Labeled data for {0}".FormatSafe(specs[i].Identifier));
                        continue;
                    }
                    if (IsDisposed)
                    {
                        return;
                    }
                    try
                    {
                        _engine?.SetLabeledSourceData(dataSpecs[i], dataList[i]);
                    }
                    catch (Exception ex)
                    {
                        TryShowExceptionMessageOneTime(ex);
                    }
                }

            });
        }

        public void Fetch3DVesselColorHistogram(DvChannelScanSpec channelScanSpec)
        {
            // A null result, or one whose Bytes is null, is treated as unavailable.
            System.Threading.ThreadPool.QueueUserWorkItem(async (a) =>
            {
                var imageType = GetTypeForSpec(ConfigManager.GetColorConfigByEngineID((int)channelScanSpec.ChannelID));
                var spec = ScanVessel.Create3DHistogramRequestSpec(channelScanSpec, imageType);
                LockingByteArray bytes = await _fetcher.FetchVesselHistogram(spec);
                if (bytes == null || bytes.Bytes == null)
                {
                    _engine?.Note3DVesselColorHistogramUnavailable(channelScanSpec);
                    SnTrace.WriteLine("Failed finding histogram data for{0} {1}".FormatSafe(spec.VesselID, spec.ScanDateTime));
                    return;
                }

                try
                {
                    _engine?.Set3DVesselColorHistogram(channelScanSpec, bytes);
                }
                catch (Exception ex)
                {
                    TryShowExceptionMessageOneTime(ex);
                }
            });
        }

        public void Fetch3DSwellColorHistograms(DvChannelScanSpec channelScanSpec)
        {
            // For swell histograms only a null result counts as unavailable. The inner bytes are
            // not checked here.
            System.Threading.ThreadPool.QueueUserWorkItem(async (a) =>
            {
                var imageType = GetTypeForSpec(ConfigManager.GetColorConfigByEngineID((int)channelScanSpec.ChannelID));
                var spec = ScanVessel.Create3DHistogramRequestSpec(channelScanSpec, imageType);
                var bytes = await _fetcher.FetchSwellHistogram(spec);
                if (bytes == null)
                {
                    _engine?.Note3DSwellColorHistogramsUnavailable(channelScanSpec);
                    SnTrace.WriteLine("Failed finding histogram data for{0} {1}".FormatSafe(spec.VesselID, spec.ScanDateTime));
                    return;
                }

                try
                {
                    _engine?.Set3DSwellColorHistograms(channelScanSpec, bytes);
                }
                catch (Exception ex)
                {
                    TryShowExceptionMessageOneTime(ex);
                }
            });
        }

        public void Fetch2DVesselColorHistogram(DvChannelScanSpec channelScanSpec)
        {
            // Same flow as the 3D vessel histogram, but the spec comes from
            // Create2DHistogramRequestSpec.
            System.Threading.ThreadPool.QueueUserWorkItem(async (a) =>
            {
                var imageType = GetTypeForSpec(ConfigManager.GetColorConfigByEngineID((int)channelScanSpec.ChannelID));
                var spec = ScanVessel.Create2DHistogramRequestSpec(channelScanSpec, imageType);
                var bytes = await _fetcher.FetchVesselHistogram(spec);
                if (bytes == null || bytes.Bytes == null)
                {
                    _engine?.Note2DVesselColorHistogramUnavailable(channelScanSpec);
                    SnTrace.WriteLine("Failed finding histogram data for{0} {1}".FormatSafe(spec.VesselID, spec.ScanDateTime));
                    return;
                }

                try
                {
                    _engine?.Set2DVesselColorHistogram(channelScanSpec, bytes);
                }
                catch (Exception ex)
                {
                    TryShowExceptionMessageOneTime(ex);
                }
            });
        }

        public void Fetch2DSwellColorHistograms(DvChannelScanSpec channelScanSpec)
        {
            // Same flow as the 3D swell histograms, with a 2D request spec.
            System.Threading.ThreadPool.QueueUserWorkItem(async (a) =>
            {
                var imageType = GetTypeForSpec(ConfigManager.GetColorConfigByEngineID((int)channelScanSpec.ChannelID));
                var spec = ScanVessel.Create2DHistogramRequestSpec(channelScanSpec, imageType);
                var bytes = await _fetcher.FetchSwellHistogram(spec);
                if (bytes == null)
                {
                    _engine?.Note2DSwellColorHistogramsUnavailable(channelScanSpec);
                    SnTrace.WriteLine("Failed finding histogram data for{0} {1}".FormatSafe(spec.VesselID, spec.ScanDateTime));
                    return;
                }

                try
                {
                    _engine?.Set2DSwellColorHistograms(channelScanSpec, bytes);
                }
                catch (Exception ex)
                {
                    TryShowExceptionMessageOneTime(ex);
                }
            });
        }

        public void Fetch1DVesselColorHistogram(DvChannelScanSpec channelScanSpec)
        {
            // Unlike the 2D and 3D requests, the 1D spec also carries the JobId.
            System.Threading.ThreadPool.QueueUserWorkItem(async (a) =>
            {
                var imageType = GetTypeForSpec(ConfigManager.GetColorConfigByEngineID((int)channelScanSpec.ChannelID));
                var spec = ScanVessel.Create1DHistogramRequestSpec(channelScanSpec, JobId, imageType);
                var bytes = await _fetcher.FetchVesselHistogram(spec);
                if (bytes == null)
                {
                    _engine?.Note1DVesselColorHistogramUnavailable(channelScanSpec);
                    SnTrace.WriteLine("Failed finding histogram data for{0} {1}".FormatSafe(spec.VesselID, spec.ScanDateTime));
                    return;
                }

                try
                {
                    _engine?.Set1DVesselColorHistogram(channelScanSpec, bytes);
                }
                catch (Exception ex)
                {
                    TryShowExceptionMessageOneTime(ex);
                }
            });
        }

        public void Fetch1DSwellColorHistograms(DvChannelScanSpec channelScanSpec)
        {
            // Uses the same 1D spec as the vessel histogram, but asks the fetcher for per-swell
            // data.
            System.Threading.ThreadPool.QueueUserWorkItem(async (a) =>
            {
                var imageType = GetTypeForSpec(ConfigManager.GetColorConfigByEngineID((int)channelScanSpec.ChannelID));
                var spec = ScanVessel.Create1DHistogramRequestSpec(channelScanSpec, JobId, imageType);
                var bytes = await _fetcher.FetchSwellHistogram(spec);
                if (bytes == null)
                {
                    _engine?.Note1DSwellColorHistogramsUnavailable(channelScanSpec);
                    SnTrace.WriteLine("Failed finding histogram data for{0} {1}".FormatSafe(spec.VesselID,  spec.ScanDateTime));
                    return;
                }

                try
                {
                    _engine?.Set1DSwellColorHistograms(channelScanSpec, bytes);
                }
                catch (Exception ex)
                {
                    TryShowExceptionMessageOneTime(ex);
                }
            });
        }

        public void Fetch1DVesselBsColorHistogram(DvChannelScanSpec channelScanSpec)
        {
            // Background-subtracted histograms use the background configuration and the Job object
            // to build the spec.
            System.Threading.ThreadPool.QueueUserWorkItem(async (a) =>
            {
                var imageType = GetTypeForSpec(ConfigManager.GetBsConfigByEngineID((int)channelScanSpec.ChannelID));
                var spec = ScanVessel.CreateBacksubHistogramRequestSpec(channelScanSpec, Job, imageType);
                var bytes = await _fetcher.FetchVesselHistogram(spec);
                if (bytes == null)
                {
                    _engine?.Note1DVesselBsColorHistogramUnavailable(channelScanSpec);
                    SnTrace.WriteLine("Failed finding bs histogram data for{0} {1}".FormatSafe(spec.VesselID, spec.ScanDateTime));
                    return;
                }

                try
                {
                    _engine?.Set1DVesselBsColorHistogram(channelScanSpec, bytes);
                }
                catch (Exception ex)
                {
                    TryShowExceptionMessageOneTime(ex);
                }
            });
        }

        public void Fetch1DSwellBsColorHistograms(DvChannelScanSpec channelScanSpec)
        {
            // Same spec as the vessel background histogram, fetched per swell.
            System.Threading.ThreadPool.QueueUserWorkItem(async (a) =>
            {
                var imageType = GetTypeForSpec(ConfigManager.GetBsConfigByEngineID((int)channelScanSpec.ChannelID));
                var spec = ScanVessel.CreateBacksubHistogramRequestSpec(channelScanSpec, Job, imageType);
                var bytes = await _fetcher.FetchSwellHistogram(spec);
                if (bytes == null)
                {
                    _engine?.Note1DSwellBsColorHistogramsUnavailable(channelScanSpec);
                    SnTrace.WriteLine("Failed finding bs histogram data for{0} {1}".FormatSafe(spec.VesselID, spec.ScanDateTime));
                    return;
                }

                try
                {
                    _engine?.Set1DSwellBsColorHistograms(channelScanSpec, bytes);
                }
                catch (Exception ex)
                {
                    TryShowExceptionMessageOneTime(ex);
                }
            });
        }

        public void FetchScaledColorImageMetadata(DvChannelSwellSpec swellSpec)
        {
            lock(_fetchScaledColorImageMetadataLock)
            { 
                // For ATP jobs, this first calls GetMetrics on the calling thread for every site
                // index of the current scan pattern on channel C2. For example, four images per
                // swell gives SwellSite 0 through 3.
                if(Job is AtpJob atpJob)
                {
                    var siteCount = _uiState.ScanVessel.ScanPattern().ImagesPerSwell;
                    var swells = _uiState.ScanVessel.ScanPattern().Swells.ToList();
                    for(int i = 0; i < siteCount; i++)
                    {
                        var site = new SwellSite(i);
                        atpJob.GetMetrics<IATPMetrics>(_uiState.ScanVessel.ID(), AlysChannelTypeCode.C2.ToAlysChannelType(), 
                                                       _uiState.ScanVessel.ScanTime(), swells, site);
                    }
                    
                }
            }

            // This work item is synchronous. Metadata is unavailable when the job is not a Job,
            // the image type is not a scaled color type, or the metadata is null.
            System.Threading.ThreadPool.QueueUserWorkItem((a) =>
            {
                var imageType = GetTypeForSpec(ConfigManager.GetScaledColorConfigByEngineID((int)swellSpec.ChannelID));
                var job = Job as Job;
                if(job == null)
                {
                    _engine?.noteScaledColorMetadataUnavailable(swellSpec);
                    return;
                }
                var scaledImageType = imageType as IDvScaledColorImageType;
                if(scaledImageType == null)
                {
                    _engine?.noteScaledColorMetadataUnavailable(swellSpec);
                    return;
                }
                var metadata = scaledImageType.GetScaledColorMetaData(job, _uiState.ScanVessel.ScanTime(),new Swell((int)swellSpec.SwellScan.Swell.Row, (int)swellSpec.SwellScan.Swell.Col));
                // A NaN normalization scale is treated the same as missing metadata.
                if (metadata == null || float.IsNaN(metadata.NormalizationScale))
                {
                    _engine?.noteScaledColorMetadataUnavailable(swellSpec);
                    SnTrace.WriteLine("Failed finding metadata for{0} {1}".FormatSafe(_uiState.ScanVessel.ID(), _uiState.ScanVessel.ScanTime()));
                    return;
                }

                try
                {
                    _engine?.setScaledColorMetadata(swellSpec, metadata);
                }
                catch (Exception ex)
                {
                    TryShowExceptionMessageOneTime(ex);
                }
            });
        }

        public void FetchColorMetaData(DvChannelScanSpec channelScanSpec)
        {
            // Job?.ID passes null when there is no job. A returned Scale of 0 is treated as
            // unavailable, the same as null.
            System.Threading.ThreadPool.QueueUserWorkItem(async (a) =>
            {
                var imageType = GetTypeForSpec(ConfigManager.GetColorConfigByEngineID((int)channelScanSpec.ChannelID));
                var spec = ScanVessel.CreateColorMetaDataRequestSpec(channelScanSpec.ChannelID, imageType, Job?.ID);
                var metadata = await _fetcher.FetchColorMetaData(spec, imageType);
                if (metadata == null || metadata.Scale == 0)
                {
                    _engine?.NoteColorMetadataUnavailable(channelScanSpec);
                    SnTrace.WriteLine("Failed finding metadata for{0} {1}".FormatSafe(spec.VesselID, spec.ScanDateTime));
                    return;
                }

                try
                {
                    _engine?.SetColorMetadata(channelScanSpec, metadata);
                }
                catch (Exception ex)
                {
                    TryShowExceptionMessageOneTime(ex);
                }
            });
        }

        public void FetchNPassing(DvSourceImageSpec imageSpec)
        {
            if (IsDisposed)
            {
                return;
            }
            // Runs on the calling thread. Any exception from the lookup or from SetNPassing marks
            // the count unavailable, is reported once, and is traced.
            lock (_nPassingLock)
            {
                var type = GetTypeForSpec(ConfigManager.GetLabeledConfigByEngineID((int)imageSpec.ChannelID));
                var id = GetStackIdentifier(imageSpec.ImageID).ScanVesselIdentifier;
                try
                {
                    var p = Job.GetPassingObjectCount(type, id);
                    // The passing count is cast to uint before it is given to the engine.
                    _engine?.SetNPassing(imageSpec, (uint)p);
                }
                catch (Exception ex)
                {
                    _engine?.NoteNPassingUnavailable(imageSpec);
                    TryShowExceptionMessageOneTime(ex);
                    SnTrace.WriteLine(ex);
                    SnTrace.WriteLine("Npassing not found for {0}".FormatSafe(id));
                }
            }
        }

        //Fetches median values for DVEngine requests
        public void FetchMedian(DvSourceImageSpec imageSpec)
        {
            // Runs on the calling thread. The fetcher returns a nullable value, and no value is
            // reported to the engine as unavailable.
            if (IsDisposed)
            {
                return;
            }
            var imageType = GetTypeForSpec(ConfigManager.GetColorConfigByEngineID((int)imageSpec.ChannelID));
            var spec = ScanVessel.CreateMedianRequestSpec(imageSpec.ChannelID, imageType, GetStackIdentifier(imageSpec.ImageID));
            var m = _fetcher.FetchMedian(imageType, spec, ScanVessel.ImageInfos());
            if (!m.HasValue)
            {
                _engine?.NoteMedianUnavailable(imageSpec);
                SnTrace.WriteLine("No median found for {0}".FormatSafe(spec.Identifier));
                return;
            }

            try
            {
                _engine?.SetMedian(imageSpec, m.Value);
            }
            catch (Exception ex)
            {
                TryShowExceptionMessageOneTime(ex);
            }
        }

        public void SetAutoscaleRange(DvChannelScanSpec channelScanSpec, DvColorRange range)
        {
            //We do nothing if the engine has already disposed
            if (IsDisposed)
            {
                return;
            }
            // Only the ConfigManager is updated here. An unknown channel ID, or the absence of an
            // engine, makes the call do nothing.
            var config = ConfigManager.ColorConfigList.ChannelConfigs.Cast<DvEngineColorChannelConfiguration>().Where((c) => c.ChannelID == (int)channelScanSpec.ChannelID).FirstOrDefault();
            if (config == null || _engine == null)
            { 
                return; 
            }
            ConfigManager.UpdateColorAutoscale(config, range);
        }

        public void SetBsAutoscaleRange(DvChannelScanSpec channelScanSpec, DvColorRange range)
        {
            //We do nothing if the engine has already disposed
            if (IsDisposed)
            {
                return;
            }
            // Same as SetAutoscaleRange, but searches the background-subtraction configurations.
            var config = ConfigManager.BsConfigList.ChannelConfigs.Cast<DvEngineBsChannelConfiguration>().Where((c) => c.ChannelID == (int)channelScanSpec.ChannelID).FirstOrDefault();
            if (config == null || _engine == null)
            {
                return;
            }
            ConfigManager.UpdateColorAutoscale(config, range);
        }

        public void SetScaledAutoscaleRange(DvChannelSwellSpec channelSwellSpec, DvColorRange range)
        {
            //We do nothing if the engine has already disposed
            if (IsDisposed)
            {
                return;
            }
            // Searches the scaled color configurations, comparing the swell spec's channel ID as a
            // long.
            var config = ConfigManager.ScaledColorConfigList.ChannelConfigs.Cast<DvEngineColorChannelConfiguration>().Where((c) => c.ChannelID == (long)channelSwellSpec.ChannelID).FirstOrDefault();
            if (config == null || _engine == null)
            {
                return;
            }
            ConfigManager.UpdateColorAutoscale(config, range);
        }

        public void SetScaledAutoscaleRange(DvChannelScanSpec channelScanSpec, DvColorRange range)
        {
            //We do nothing if the engine has already disposed
            if (IsDisposed)
            {
                return;
            }
            // Same as the swell overload, but takes a scan-wide spec.
            var config = ConfigManager.ScaledColorConfigList.ChannelConfigs.Cast<DvEngineColorChannelConfiguration>().Where((c) => c.ChannelID == (int)channelScanSpec.ChannelID).FirstOrDefault();
            if (config == null || _engine == null)
            {
                return;
            }
            ConfigManager.UpdateColorAutoscale(config, range);
        }

        public void RequestAutoScaleRange(IImageType iType)
        {
            // Throws for an image type with no configuration. Otherwise it requests a scan-wide
            // range for the current ScanID.
            var cs = ConfigManager.GetConfigurationForImageType(iType);
            if (cs == null)
            {
                throw new UnexpectedCaseException("unknown configuration for image type");
            }

          
            var sdSpec = new DvChannelScanSpec(new DvScanID(System.Convert.ToUInt32(ScanID)), 
                                               System.Convert.ToUInt32(cs.ChannelID));
            _engine?.RequestAutoscaleRange(sdSpec);
        }

        //Used in movies, where we don't want to see the color bar changing during playback.  This will be the color range
        //applied to every image in a movie playback.
        public void RequestAutoScaleRangeForMovies(Swell swellClosestToCenter, IImageType iType, Action<DvColorRange> OnAutoScaleRangesAvailable)
        {
            // When autoscaling is off, the callback receives the configured range right away on
            // the calling thread. Otherwise it is stored on the tender until it is cleared or
            // replaced, and a range is requested for the given swell.
            SnAssert.NotNull(OnAutoScaleRangesAvailable);
            var cs = ConfigManager.GetConfigurationForImageType(iType) as DvEngineColorChannelBaseConfiguration;

            if (cs == null)
            {
                throw new UnexpectedCaseException("unknown configuration for image type");
            }
            if(cs.DvAutoScaleMode == DvAutoScaleModeCode.None)
            {
                OnAutoScaleRangesAvailable(cs.ColorConfig.Range);
                return;
            }
            _tender.OnAutoScaleRangesAvailable = OnAutoScaleRangesAvailable;
            _engine?.RequestAutoscaleRange(CreateChannelSwellSpec(swellClosestToCenter, cs.ChannelID));
        }

        public void RequestAutoScaleRange(Swell swellClosestToCenter, IImageType iType)
        {
            var config = ConfigManager.GetConfigurationForImageType(iType);
            if (config == null)
            {
                throw new UnexpectedCaseException("unknown configuration for image type");
            }
            // Clears any movie callback, so this non-movie request's result is not handed to a
            // movie handler.
            _tender.OnAutoScaleRangesAvailable = null;
            _engine?.RequestAutoscaleRange(CreateChannelSwellSpec(swellClosestToCenter, config.ChannelID));
        }

        public void ClearMovieAutoscaleCallback()
        {
            // After this, autoscale results reach only the normal handling, until another movie
            // request stores a callback.
            _tender.OnAutoScaleRangesAvailable = null;
        }

        public void RequestScaledAutoScaleRange(IImageType iType)
        {
            var config = ConfigManager.GetConfigurationForImageType(iType);
            if (config == null)
            {
                throw new UnexpectedCaseException("unknown configuration for image type");
            }
            // Converting ScanID throws OverflowException if the current scan time is not in the
            // scan-time list.
            var sdSpec = new DvChannelScanSpec(new DvScanID(System.Convert.ToUInt32(ScanID)),
                                              System.Convert.ToUInt32(config.ChannelID));
            _engine?.RequestScaledAutoscaleRange(sdSpec);
        }

        public void RequestScaledAutoScaleRange(Swell swellClosestToCenter, IImageType iType)
        {
            var config = ConfigManager.GetConfigurationForImageType(iType);
            if (config == null)
            {
                throw new UnexpectedCaseException("unknown configuration for image type");
            }
            // Same request limited to one swell of the current scan.
            _engine?.RequestScaledAutoscaleRange(CreateChannelSwellSpec(swellClosestToCenter, config.ChannelID));
        }

        public void RequestBsAutoScaleRange(IImageType iType)
        { 
            var config = ConfigManager.GetConfigurationForImageType(iType);
            if (config == null)
            {
                throw new UnexpectedCaseException("unknown configuration for image type");
            }
            var sdSpec = new DvChannelScanSpec(new DvScanID(System.Convert.ToUInt32(ScanID)),
                                               System.Convert.ToUInt32(config.ChannelID));
            // Background-subtracted range for the whole current scan.
            _engine?.RequestBsAutoscaleRange(sdSpec);
        }

        public void RequestBsAutoScaleRange(Swell swellClosestToCenter, IImageType iType)
        {
            var config = ConfigManager.GetConfigurationForImageType(iType);
            if (config == null)
            {
                throw new UnexpectedCaseException("unknown configuration for image type");
            }
            // Background-subtracted range for one swell of the current scan.
            _engine?.RequestBsAutoscaleRange(CreateChannelSwellSpec(swellClosestToCenter, config.ChannelID));
        }

        public void SetAutoscaleRange(DvChannelSwellSpec channelSwellSpec, DvColorRange range)
        {
            //We do nothing if the engine has already disposed
            if (IsDisposed)
            {
                return;
            }
            // Swell-spec version of SetAutoscaleRange. It compares channel IDs as long and only
            // updates the ConfigManager.
            var config = ConfigManager.ColorConfigList.ChannelConfigs.Cast<DvEngineColorChannelConfiguration>().Where((c) => c.ChannelID == (long)channelSwellSpec.ChannelID).FirstOrDefault();
            if (config == null || _engine == null)
            {
                return;
            }
            ConfigManager.UpdateColorAutoscale(config, range);
        }

        public void SetBsAutoscaleRange(DvChannelSwellSpec channelSwellSpec, DvColorRange range)
        {
            //We do nothing if the engine has already disposed
            if (IsDisposed)
            {
                return;
            }
            // Swell-spec version for background-subtraction configurations.
            var config = ConfigManager.BsConfigList.ChannelConfigs.Cast<DvEngineBsChannelConfiguration>().Where((c) => c.ChannelID == (long)channelSwellSpec.ChannelID).FirstOrDefault();
            if (config == null || _engine == null)
            {
                return;
            }
            ConfigManager.UpdateColorAutoscale(config, range);
        }

        private DvChannelSwellSpec CreateChannelSwellSpec(Swell swell, int channelID)
        {
            // Builds the spec from the swell's zero-based row and column and the current ScanID.
            // Convert.ToUInt32 throws OverflowException if any of them is negative.
            return new DvChannelSwellSpec(new DvSwellScan(new DvSwell(System.Convert.ToUInt32(swell.RowZeroBased), System.Convert.ToUInt32(swell.ColumnZeroBased)), new DvScanID(System.Convert.ToUInt32(ScanID))), System.Convert.ToUInt32(channelID));
        }
    }
}
