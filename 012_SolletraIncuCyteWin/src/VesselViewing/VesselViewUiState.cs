/*
 * Holds the view state for one vessel view: the active image identifier, the selected metric, the
 * mode and the open job. The constructor subscribes to the identifier's scan date, swell, swell
 * site, load and unmix events. Each of these except unmix is relayed through a Notify method: the
 * ChangeHandler's Before hook may cancel, then the public event fires, then the After hook runs.
 * Setting Job switches the mode between standard and job. Switching to standard mode clears the
 * job, and in job mode each identifier change re-announces the metric. Viewport, navigation, key
 * and zoom calls are passed straight on as Action events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricProviders;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.Win.PictureShowing;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls;


namespace Solletra.IncuCyte.Win.VesselViewing
{
    public class VesselViewUiState : IVesselViewUiState, IVesselViewModeProvider
    {
        /// <summary>
        /// Chains to the main constructor with no metric selected.
        /// </summary>
        public VesselViewUiState(
            IVesselViewContext context,
            ScanVesselImageStackActiveIdentifier imageIdentifier,
            VesselViewMode mode
        ) : this(context, imageIdentifier, null, mode) { }

        public VesselViewUiState(
            IVesselViewContext context,
            ScanVesselImageStackActiveIdentifier imageIdentifier,
            ITimePlotMetric metric,
            VesselViewMode mode
        ) {
            // Context, identifier and mode are passed to SnAssert.NotNull; metric is the one
            // argument that may be null.
            Solletra.SnAssert.NotNull(context, imageIdentifier, mode);

            _context = context;
            _imageIdentifier = imageIdentifier;
            _metric = metric;
            _mode = mode;

            StartObservingImageIdentifier();
        }

        /// <summary>
        /// Only the change handler is dropped; the identifier subscriptions and event listeners
        /// stay in place.
        /// </summary>
        public void ClearContext() {
            ChangeHandler = null;
        }


        /// <summary>
        /// Set true by the Job setter only while a non-null job is being applied, and reset in its
        /// finally block.
        /// </summary>
        public bool IsTransitioningToJobMode { get; set; }

        public bool SlideShowRunning { get; set; }

        #region Serious stuff

        public event EventHandler ScanVesselLoaded;
        public event EventHandler ScanDateTimeChanged;
        public event EventHandler SwellChanged;
        public event EventHandler SwellSiteChanged;
        public event EventHandler<UnmixChangedEventArgs> UnmixChanged;
        public event EventHandler MetricChanged;
        public event EventHandler ModeChanged;

        /// <summary>
        /// These Action events start with empty delegates, so the relay methods below invoke them
        /// without a null check, unlike the EventHandler events above.
        /// </summary>
        public event Action ImageViewportChanged = () => { };
        public event Action<WholeWellNavigationToolDirection, bool, float> WholeWellNavigationRequested = delegate { };
        public event Action<KeyEventArgs> KeyPressed = delegate { };
        public event Action UserPictureboxInteractionOccured = delegate { };
        public event Action<int> ImageZoomLevelChanged = delegate { };

        public ScanVesselImageStackActiveIdentifier ImageStackActiveIdentifier {
            get { return _imageIdentifier; }
        }

        private void StartObservingImageIdentifier() {
            if (ImageStackActiveIdentifier == null) {
                return;
            }

            ImageStackActiveIdentifier.ScanDateTimeChanged += ImageStackActiveIdentifier_ScanDateTimeChanged;
            ImageStackActiveIdentifier.SwellChanged += ImageStackActiveIdentifier_SwellChanged;
            ImageStackActiveIdentifier.SwellSiteChanged += ImageStackActiveIdentifier_SwellSiteChanged;
            ImageStackActiveIdentifier.ScanVesselLoaded += ImageStackActiveIdentifier_ScanVesselLoaded;
            ImageStackActiveIdentifier.ScanVesselUnmixChanged += ImageStackActiveIdentifier_UnmixChanged;
        }

        /// <summary>
        /// Order matters: the job is first moved to a scan date it contains, which may reload the
        /// vessel. Job-mode metrics are then re-announced, listeners hear of the new date, and last
        /// the metric is reselected from the new date's list.
        /// </summary>
        void ImageStackActiveIdentifier_ScanDateTimeChanged(object sender, EventArgs e) {
            using (new Solletra.Win.Forms.CursorChangeRestorer()) {
                UpdateJobToCurrentScanDateTime();
                ManageModeForNewIdentifier();
                NotifyNewImageScanDateTime();
                ImageScanDateTimeChangedPreviouslyHandledByContext();
            }
        }

        /// <summary>
        /// Keeps a metric selected across date changes. Nothing happens if none was selected. An
        /// empty list clears it. Otherwise the same-text metric is picked, e.g. "Confluence" again
        /// if the new list has it, or else the first in the list. Each assignment notifies.
        /// </summary>
        private void ImageScanDateTimeChangedPreviouslyHandledByContext() {
            ITimePlotMetric oldMetric = this.Metric;
            if (oldMetric == null) {
                return;
            }

            List<ITimePlotMetric> newlyAvailableMetrics = Metrics.ToList();
            if (!newlyAvailableMetrics.Any()) {
                this.Metric = null;
                return;
            }

            var newMatch = newlyAvailableMetrics.Where(
                metric => metric.Text == oldMetric.Text).FirstOrDefault();
            this.Metric = newMatch == null ? newlyAvailableMetrics[0] : newMatch;
        }

        /// <summary>
        /// If the shown scan date is not one of the job's dates, the job's first date is loaded
        /// with the lowest swell in the job's scope, as ordered by Swell's own comparison.
        /// </summary>
        private void UpdateJobToCurrentScanDateTime() {
            if (this.Job == null) {
                return;
            }
            if (!this.Job.ScanDateTimes.Contains(_imageIdentifier.ScanVessel.ScanDateTime)) {
                ScanDateTime first = this.Job.ScanDateTimes.FirstOrDefault();
                // FirstOrDefault gives null when the job has no scan dates, which the assertion
                // flags.
                Solletra.SnAssert.NotNull(first);
                // This is not a big deal... It is just better to match swell and swell site, if possble.
                List<Swell> swells = this.Job.Scope.Swells.ToList();
                swells.Sort();
                SwellEditable swell = new SwellEditable(swells.First());
                _imageIdentifier.LoadScanVessel(first, true, swell);
            }
        }

        private void TaskResultForSwellOrSwellSiteChange() {
        }

        /// <summary>
        /// A Before hook that sets Cancel suppresses both the public event and the After hook; the
        /// same pattern is used by every Notify method here.
        /// </summary>
        private void NotifyNewImageScanDateTime() {
            CancelEventArgs e = new CancelEventArgs();

            if (ChangeHandler != null) {
                ChangeHandler.HandleNewImageScanDateTimeBeforeEvents(ImageStackActiveIdentifier, e);
            }

            if (e.Cancel) {
                return;
            }

            if (ScanDateTimeChanged != null) {
                ScanDateTimeChanged(this, new EventArgs());
            }

            if (ChangeHandler != null) {
                ChangeHandler.HandleNewImageScanDateTimeAfterEvents(ImageStackActiveIdentifier);
            }
        }




        /// <summary>
        /// A swell change skips the job date check and only syncs job metrics before notifying.
        /// </summary>
        void ImageStackActiveIdentifier_SwellChanged(object sender, EventArgs e) {
            using (new Solletra.Win.Forms.CursorChangeRestorer()) {
                ManageModeForNewIdentifier();
                NotifyNewSwell();
            }
        }

        private void NotifyNewSwell() {
            CancelEventArgs e = new CancelEventArgs();

            if (ChangeHandler != null) {
                ChangeHandler.HandleNewSwellBeforeEvents(ImageStackActiveIdentifier, e);
            }

            if (e.Cancel) {
                return;
            }

            if (SwellChanged != null) {
                SwellChanged(this, new EventArgs());
            }

            if (ChangeHandler != null) {
                ChangeHandler.HandleNewSwellAfterEvents(ImageStackActiveIdentifier);
            }
        }


        void ImageStackActiveIdentifier_SwellSiteChanged(object sender, EventArgs e) {
            using (new Solletra.Win.Forms.CursorChangeRestorer()) {
                ManageModeForNewIdentifier();
                NotifyNewSwellSite();
            }
        }

        private void NotifyNewSwellSite() {
            CancelEventArgs e = new CancelEventArgs();

            if (ChangeHandler != null) {
                ChangeHandler.HandleNewSwellSiteBeforeEvents(ImageStackActiveIdentifier, e);
            }

            if (e.Cancel) {
                return;
            }

            if (SwellSiteChanged != null) {
                SwellSiteChanged(this, new EventArgs());
            }

            if (ChangeHandler != null) {
                ChangeHandler.HandleNewSwellSiteAfterEvents(ImageStackActiveIdentifier);
            }
        }

        /// <summary>
        /// A vessel load only notifies; it does no mode or metric sync.
        /// </summary>
        void ImageStackActiveIdentifier_ScanVesselLoaded(object sender, EventArgs e) {
            using (new Solletra.Win.Forms.CursorChangeRestorer()) {
                NotifyScanVesselLoaded();
            }
        }

        private void NotifyScanVesselLoaded() {
            CancelEventArgs e = new CancelEventArgs();

            if (ChangeHandler != null) {
                ChangeHandler.HandleNewImageScanVesselLoadedBeforeEvents(ImageStackActiveIdentifier, e);
            }

            if (e.Cancel) {
                return;
            }

            if (ScanVesselLoaded != null) {
                ScanVesselLoaded(this, new EventArgs());
            }

            if (ChangeHandler != null) {
                ChangeHandler.HandleNewImageScanVesselLoadedAfterEvents(ImageStackActiveIdentifier);
            }
        }


        /// <summary>
        /// Unmix changes are passed through with their arguments, with no handler hooks and no
        /// cursor change.
        /// </summary>
        void ImageStackActiveIdentifier_UnmixChanged(object sender, UnmixChangedEventArgs e) {
            if (UnmixChanged != null) {
                UnmixChanged(this, e);
            }
        }

        #endregion


        #region Metric

        /// <summary>
        /// The provider chain is rebuilt on each read: vessel metrics and image-mark metrics are
        /// combined, the job's provider is added when a job is open (otherwise null is passed as
        /// is), and the result is wrapped in BakedDownMetricProvider. Metrics are read for the
        /// identifier's current scan date.
        /// </summary>
        public IEnumerable<ITimePlotMetric> Metrics {
            get {
                ScanVesselMetricProvider vesselMetricProvider = new
                    ScanVesselMetricProvider(_context.State.ImageStackActiveIdentifier.ScanVessel.Vessel, _context.User);

                ScanVesselImageMarkMetricProvider imageMarkMetricProvider = new
                    ScanVesselImageMarkMetricProvider(_context.State.ImageStackActiveIdentifier.ScanVessel.Vessel);

                CombinedMetricSource vesselPlotableMetricSource = new CombinedMetricSource(
                    vesselMetricProvider, imageMarkMetricProvider);

                IMetricProvider metricProvider = null;
                if (Job != null) {
                    metricProvider = Job.CreateMetricProvider(_context.UserPrefs);
                }

                IMetricProvider majorProvider = new BakedDownMetricProvider(
                    new CombinedMetricSource(metricProvider, vesselPlotableMetricSource));

                return majorProvider.GetTimePlotMetrics(ImageStackActiveIdentifier.ScanVessel.ScanDateTime);
            }
        }

        public ITimePlotMetric Metric {
            get { return _metric; }
            // Every assignment notifies, even when the value is unchanged.
            set { SetMetric(value, false); }
        }

        private void SetMetric(ITimePlotMetric m, bool suppressNotification) {
            _metric = m;
            if (!suppressNotification) {
                NotifyNewMetric();
            }
        }

        private void NotifyNewMetric() {
            CancelEventArgs e = new CancelEventArgs();

            if (ChangeHandler != null) {
                ChangeHandler.HandleNewMetricBeforeEvents(Metric, e);
            }

            if (e.Cancel) {
                return;
            }

            if (MetricChanged != null) {
                MetricChanged(this, new EventArgs());
            }

            if (ChangeHandler != null) {
                ChangeHandler.HandleNewMetricAfterEvents(Metric);
            }
        }

        #endregion


        #region Mode

        public VesselViewMode Mode {
            get { return _mode; }
            private set { SetNewMode(value, false); }
        }

        private void SetNewMode(VesselViewMode newMode, bool suppressChangeNotification) {
            // VesselViewMode equality compares runtime types, so setting Standard while already
            // standard, or one chipping instance over another, returns early without any
            // notification.
            if (Mode.Equals(newMode)) {
                return;
            }

            VesselViewMode oldMode = _mode;
            _mode = newMode;

            // Clearing the job re-enters the Job setter, whose own SetNewMode(Standard) returns at
            // once because _mode is already standard.
            if (newMode.IsStandardMode && Job != null) {
                Job = null; // This is hokey because it is the same as saying they explicitly requested this action because they clicked a "close" button.
            }

            if (!suppressChangeNotification) {
                NotifyNewMode(oldMode);
            }

            // Runs even when a Before hook cancelled the mode notification.
            KeepJobMetricsInSyncWithIdentifier();
        }

        private void KeepJobMetricsInSyncWithIdentifier() {
            if (!Mode.IsJobMode) {
                return;
            }

            // This is not "IsTransitioningForJobMode", because switching from one job mode to another does not have
            // the same restriction: swell and swell site won't conflict between jobs.
            // These metrics are generated from the identifier, rendering the need to notify immediately.

            NotifyNewMetric();
        }

        /// <summary>
        /// Called for date, swell and swell site changes; the metrics depend on the identifier, so
        /// in job mode they are re-announced.
        /// </summary>
        private void ManageModeForNewIdentifier() {
            if (Mode.IsJobMode) {
                KeepJobMetricsInSyncWithIdentifier();
            }
        }

        private void NotifyNewMode(VesselViewMode oldMode) {
            CancelEventArgs e = new CancelEventArgs();

            if (ChangeHandler != null) {
                ChangeHandler.HandleNewModeBeforeEvents(Mode, oldMode, e);
            }

            if (e.Cancel) {
                return;
            }

            if (ModeChanged != null) {
                ModeChanged(this, new EventArgs());
            }

            if (ChangeHandler != null) {
                ChangeHandler.HandleNewModeAfterEvents(Mode, oldMode);
            }
        }

        #endregion


        #region Chipping

        /// <summary>
        /// A second call while chipping returns early, so _previousMode keeps the mode from before
        /// chipping began.
        /// </summary>
        public void BeginImageChipping() {
            if (_mode is Solletra.IncuCyte.Win.Imaging.ImageCollections.ImageChipping.ChippingVesselViewMode) {
                return;
            }

            _previousMode = _mode;
            this.SetNewMode(
                new Solletra.IncuCyte.Win.Imaging.ImageCollections.ImageChipping.ChippingVesselViewMode(), false);
        }

        /// <summary>
        /// Restores the mode saved when chipping began; outside chipping mode it does nothing.
        /// </summary>
        public void EndImageChipping() {
            if (!(_mode is Solletra.IncuCyte.Win.Imaging.ImageCollections.ImageChipping.ChippingVesselViewMode)) {
                return;
            }

            this.SetNewMode(_previousMode, false);
            _previousMode = _mode;
        }

        #endregion


        #region Job

        /// <summary>
        /// Null to null is ignored. Otherwise the job is stored, the scan date is aligned
        /// (identifier events may fire while the transition flag is set), and the mode becomes
        /// standard or job. Replacing one job with another while in job mode leaves the mode equal,
        /// so SetNewMode returns early and raises no mode or metric notification.
        /// </summary>
        public Job Job {
            get { return _Job; }
            set {
                if (this.Job == null && value == null) {
                    return;
                }

                _Job = value;

                try {
                    IsTransitioningToJobMode = (this.Job != null);

                    UpdateJobToCurrentScanDateTime();

                    if (this.Job == null) {
                        SetNewMode(VesselViewMode.Standard, false);
                        return;
                    }

                    SetNewMode(VesselViewMode.Job, false);
                }
                finally {
                    IsTransitioningToJobMode = false;
                }
            }
        }

        public int JobID {
            // 0 stands for no open job.
            get { return (this.Job == null) ? 0 : this.Job.ID; }
        }


        #endregion


        #region Unmixing

        /// <summary>
        /// Job coefficients take precedence over the vessel's own; the same preference is used for
        /// Color2Unmix and CreateUnmixEditorDataSource.
        /// </summary>
        public Color1SpectralUnmixingCoefficient Color1Unmix {
            get {
                Solletra.SnAssert.IsTrue(ImageStackActiveIdentifier.ScanVessel.IsScanVesselLoaded);
                return (this.Job != null) ? this.Job.Color1Unmix : ImageStackActiveIdentifier.ScanVessel.Vessel.Color1Unmix;
            }
        }

        public Color2SpectralUnmixingCoefficient Color2Unmix {
            get {
                Solletra.SnAssert.IsTrue(ImageStackActiveIdentifier.ScanVessel.IsScanVesselLoaded);
                return (this.Job != null) ? this.Job.Color2Unmix : ImageStackActiveIdentifier.ScanVessel.Vessel.Color2Unmix;
            }
        }

        #endregion


        #region Unit change handling

        /// <summary>
        ///     In the GOTI solution, we come upon situations where the ui is in a confused state, due to old information being
        ///     carried
        ///     along in the ui state, and case in and out of new displays. Therefore, it is necessary to explicitly declare when
        ///     transitions
        ///     are about to occur, any other change might result in displays being inconsistent with the data. It shoudl be noted that
        ///     the use of this
        ///     iface in vv state may clone that of presence control, which effectively shadows the containing user control, acting as
        ///     a model for
        ///     its view, this much more general (but gotcha prone) vv state. However, as of now, the new use is for messy "revert"-
        ///     like updating, where
        ///     the ui is in serious transition.
        ///     See JobEditingClassesvb.GotiMinorDisplayChangeFacilatator, for its reference counterpart.
        /// </summary>
        public IVesselViewStateChangeHandler ChangeHandler {
            get { return _changeHandler; }
            set { _changeHandler = value; }
        }

        #endregion


        #region override: Object

        public override string ToString() {
            StringBuilder s = new StringBuilder();
            // Produces, for example, "ImageId=[...] Metric=[...] Mode=[JobVesselViewMode]", since
            // a mode prints its type name.
            s.AppendFormat("ImageId=[{0}]", this.ImageStackActiveIdentifier);
            s.AppendFormat(" Metric=[{0}]", this.Metric);
            s.AppendFormat(" Mode=[{0}]", this.Mode);

            return s.ToString();
        }

        #endregion

        private IVesselViewContext _context;
        private ScanVesselImageStackActiveIdentifier _imageIdentifier;
        private ITimePlotMetric _metric;
        private VesselViewMode _mode;
        private IVesselViewStateChangeHandler _changeHandler;
        private VesselViewMode _previousMode;
        Job _Job;

        #region IVesselViewUiState Members

        public IMetricProvider MetricProvider { get; private set; }

        #endregion

        #region IVesselViewUiState Members

        /// <summary>
        /// An open job yields a job-based editor source for the job's vessel; otherwise the source
        /// uses the identifier's scan vessel.
        /// </summary>
        public UnmixEditorDataSource CreateUnmixEditorDataSource() {
            Job job = Job;
            if (job != null) {
                return new JobUnmixEditorDataSource(job.Vessel, job);
            }
            return new ScanVesselUnmixEditorDataSource(this.ImageStackActiveIdentifier.ScanVessel.Vessel);
        }

        #endregion

        #region IVesselViewUiState Members


        public RectangleF Birdseye {
            get { return _birdsEye; }
            // Every assignment raises ImageViewportChanged, even if the rectangle is unchanged.
            set {
                _birdsEye = value;
                this.ImageViewportChanged();
            }
        }
        RectangleF _birdsEye;

        /// <summary>
        /// These methods only raise the matching Action event, so the effect depends entirely on
        /// whoever is subscribed.
        /// </summary>
        public void RequestWholeWellNavigation(WholeWellNavigationToolDirection direction, bool shiftHeld, float overlap) {
            this.WholeWellNavigationRequested(direction, shiftHeld, overlap);
        }

        #endregion

        public void HandleKeyPress(KeyEventArgs e) {
            KeyPressed(e);
        }

        public void DeclareUserPictureboxInteraction() {
            UserPictureboxInteractionOccured();
        }

        public void DeclareImageZoomLevelChanged(int zoomLevel) {
            ImageZoomLevelChanged(zoomLevel);
        }
    }
}
