/*
 * Models one vessel in a schedule with its imaging setup: optics rules, image channels, scan
 * pattern, wide mode, cell-by-cell flags and a scan job. CreateScheduleVessel picks the scanned or
 * unscanned subclass from the state, and the constructor builds channels, job and rules from that
 * state. The objective, acquisition type, wide mode and cell-by-cell setters first check the
 * immutables flag; the objective and acquisition type setters then rebuild the rules and run a
 * shared follow-up that adjusts wide mode, image size, the phase channel and the scan pattern. The
 * vessel can be turned into apply, copy-paste and search forms.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Schedules.Channels;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Schedules.Rules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using Solletra.IncuCyte.Models.Domain;


namespace Solletra.IncuCyte.Models.Domain.Schedules {
    /// <summary>
    /// Subclasses decide ImmutablesOn, which gates the objective, acquisition type, wide mode and
    /// cell-by-cell setters through AssertImmutablesOff.
    /// </summary>
    public abstract class ScheduleVessel : Vessel, IScheduleImageChannelVessel, IScheduleSelectionContext {

        #region CreateScheduleVessel
        /// <summary>
        /// A null state gives a null vessel rather than an exception, so callers must check the
        /// result.
        /// </summary>
        public static ScheduleVessel CreateScheduleVessel(ScheduleVesselState aState) {
            if (aState == null) {
                return null;
                }
            if (aState.Scanned) {
                return new ScannedScheduleVessel(aState);
                }
            else {
                return new UnScannedScheduleVessel(aState);
                }
            }
        #endregion




        #region Construction
        public abstract bool ImmutablesOn { get; }

        /// <summary>
        /// The channel set is built with this vessel as its owner, and the job is created with the
        /// current ImmutablesOn value. The rules are built from the state's objective and cube, and
        /// their config points back at this vessel.
        /// </summary>
        public ScheduleVessel(ImpliedTypeScheduleVesselState aState) : base(aState) {
            _ID = aState.ID;
            _ImageChannels=aState.Channels.ToScheduleImageChannelSet(aState, this);
            Job=ScheduleJob.Create(aState.ScheduleJob, this.ImmutablesOn);

            var objective = new Objective(aState.OpticsConfig.Objective);
            var cube      = new Cube(aState.OpticsConfig.Cube);
            var oc = new OpticsConfig(objective, cube);

            _rules = new ScheduleImageRules(oc);
            _rules.Config = new ScheduleImageRulesConfig(this);

            // Scan count and first scan time are set only here; the private setters keep them
            // read-only afterwards.
            NumberOfScansCompleted = aState.NumberOfScansCompleted;
            FirstScanTime = aState.FirstScanTime;
            }
        #endregion


        #region Dispose
        /// <summary>
        /// A second call returns before reaching the base dispose.
        /// </summary>
        protected override void Dispose(Boolean userCalled) {
            if (this.IsDisposed) {
                return;
                }

            base.Dispose(userCalled);
            }
        #endregion




        #region Optics
        private ScheduleImageRules _rules;

        public IScheduleImageRules Rules {
            get { return _rules; }
            }

        /// <summary>
        /// OpticsConfig always comes from the current rules, so replacing the rules in SetNewRules
        /// changes it too.
        /// </summary>
        override public OpticsConfig OpticsConfig {
            get { return this.Rules.OpticsConfig; }
            }
        #endregion



        #region ID
        private Int32? _ID;

        public Int32? ID() {
            return _ID;
            }
        #endregion




        #region ColorUnmixesCollected
        /// <summary>
        /// Keeps only unmix pairs whose contributor and recipient color channels are both
        /// collected. Example: with channels A and B collected, a pair from A to B stays and a pair
        /// from A to C is dropped.
        /// </summary>
        public IEnumerable<VesselUnmixPair> ColorUnmixesCollected {
            get {
                var channelsCollected = ImageChannels.Colors.All.Where(color => color.GetCollected()).Select(f => f.ChannelType.Code).ToList();

                return ColorUnmixes.Where(p => channelsCollected.Contains(p.Contributor.Code)).Where(p => channelsCollected.Contains(p.Recipient.Code)).ToList();
                }
            }
        #endregion




        #region Scans Completed
        public int NumberOfScansCompleted { get; private set; }

        public DateTime? FirstScanTime { get; private set; }
        #endregion




        #region SetObjective

        /// <summary>
        /// Builds construction rules for the new objective with the current cube and rejects the
        /// objective if the current acquisition type is not valid for this vessel type under them.
        /// The check runs before any state changes. On success the rules are rebuilt and the shared
        /// follow-up runs, keeping the current scan pattern if it is still valid.
        /// </summary>
        public void SetObjective(Objective o, ScanPatternDictionary allScanPatterns) {
            AssertImmutablesOff();

            var vt = this.VesselType();
            var at = this.AcquisitionType();

            var oc = new OpticsConfig(o, Rules.OpticsConfig.Cube);
            var constructionRules = new ScheduleVesselConstructionRules(oc);

            if (!constructionRules.GetValidAcquisitionTypes(vt).Contains(at)) {
                throw new IncuCyteException("The objective being set '{0}' invalidates the current scan type '{1}' which is not allowed.", o, this.AcquisitionType());
                }

            SetNewRules(oc);

            AfterSetObjectiveOrAcquisitionType(allScanPatterns, /* useSampleScanPattern */ false);
            }

        /// <summary>
        /// Replaces the rules and rebinds their config to this vessel; OpticsConfig, wide mode
        /// availability and image density checks all read from these rules.
        /// </summary>
        void SetNewRules(OpticsConfig oc) {
            _rules = new ScheduleImageRules(oc);
            _rules.Config = new ScheduleImageRulesConfig(this);
            }


        /// <summary>
        /// Sets the acquisition type first, then checks the current objective against those valid
        /// for the vessel type, cube and new type. If it is not valid and reset is not allowed, the
        /// exception leaves the new acquisition type in place. If reset is allowed, the first valid
        /// objective goes through SetObjective, which runs the follow-up itself; the follow-up then
        /// runs again at the end. An empty list of valid objectives makes First throw.
        /// </summary>
        public void AcquisitionType(AcquisitionType acqT, ScanPatternDictionary allScanPatterns, Boolean allowsObjectiveReset, IEnumerable<Objective> allObjectives) {
            AssertImmutablesOff();

            this.SetAcquisitionType(acqT);

            var validObjectives = ScheduleVesselConstructionRules.GetValidObjectives(this.VesselType(), allObjectives, this.Rules.OpticsConfig.Cube, acqT).ToArray();

            if (!validObjectives.Contains(this.Rules.OpticsConfig.Objective)) {
                if (!allowsObjectiveReset) {
                    throw new IncuCyteException("The current objective '{0}' is not valid for the scan type {1} being set but this vessel does not allow its objective to be reset.", this.Rules.OpticsConfig.Objective, acqT);
                    }

                var newObjective = validObjectives.First();
                this.SetObjective(newObjective, allScanPatterns);

                var oc = new OpticsConfig(newObjective, Rules.OpticsConfig.Cube);
                SetNewRules(oc);
                }

            AfterSetObjectiveOrAcquisitionType(allScanPatterns, /* useSampleScanPattern */ false);
            }

        /// <summary>
        /// Brings dependent settings in line with the current optics and acquisition type. Wide
        /// mode is switched on whenever it is available and off when it is not. The image size is
        /// recalculated, the phase channel is forced on when the type requires it, and the scan
        /// pattern is replaced by the sample pattern when requested, missing or no longer valid.
        /// Both callers shown here pass false, so replacement depends only on the current pattern.
        /// </summary>
        void AfterSetObjectiveOrAcquisitionType(ScanPatternDictionary allScanPatterns, Boolean useSamplScanPattern) {
            #region WideMode
            if (this.WideMode()) {
                if (this.WideModeAvailable) {
                    // still ok for new objective/cube/scanType
                    }
                else {
                    // wide no longer avail, turn it off
                    SetWideMode(false);
                    }
                }
            else {
                if (WideModeAvailable) {
                    // now we can do wide mode 
                    this.SetWideMode(true);
                    }
                }

            // The size is recalculated after wide mode settles because the calculation takes wide
            // mode as an input.
            this.SetCalculatedSize();
            #endregion


            #region phase channel
            // This only forces collection on; a type without the requirement leaves the phase
            // setting as it was.
            if (this.AcquisitionType().RequiresPhaseChannelCollection) {
                this.ImageChannels.Phase.SetCollected(true);
                }
            #endregion



            #region scan pattern
            var allWellSelected = this.AcquisitionType().AllWell;

            // set to sample pattern
            if (useSamplScanPattern || this.ScanPattern() == null || !IsValidScanPattern(this.ScanPattern())) {
                // The sample pattern is chosen by vessel type ID, current magnification and the
                // all-well flag.
                var newScanPattern = allScanPatterns.GetSamplePatternByVesselTypeID(this.VesselType().ID, this.OpticsConfig.Objective.Magnification, allWellSelected);
                SetScanPattern(newScanPattern);
                }
            #endregion
            }


        #region wide mode, not an option when all well selected...
        /// <summary>
        /// A request that changes nothing, or that turns wide mode on while it is unavailable,
        /// returns without error. Otherwise the image size is recalculated to match.
        /// </summary>
        public void WideMode(Boolean b) {
            AssertImmutablesOff();

            if (this.WideMode() == b) {
                return;
                }

            if (b && !WideModeAvailable) {
                return;
                }

            SetWideMode(b);
            SetCalculatedSize();
            }
        #endregion

        /// <summary>
        /// Adherent and non-adherent cell-by-cell exclude each other: enabling one clears the
        /// other, while disabling one leaves the other alone.
        /// </summary>
        public void AdherentCellByCell(Boolean isEnabled) {
            AssertImmutablesOff();
            if (this.AdherentCellByCell() == isEnabled) {
                return;
            }
            this.SetAdherentCelByCell(isEnabled);
            if (this.AdherentCellByCell()) {
                this.SetNonAdherentCelByCell(false);
            }
        }

        /// <summary>
        /// Mirrors AdherentCellByCell: enabling this clears adherent cell-by-cell.
        /// </summary>
        public void NonAdherentCellByCell(Boolean isEnabled) {
            AssertImmutablesOff();
            if (this.NonAdherentCellByCell() == isEnabled) {
               return;
            }
            this.SetNonAdherentCelByCell(isEnabled);
            if (this.NonAdherentCellByCell()) {
                this.SetAdherentCelByCell(false);
            }
        }
        #endregion



        /// <summary>
        /// Uses a separate rules object in manual config mode, fed the vessel type, the acquisition
        /// type code and wide mode, so the vessel's own rules are not touched.
        /// </summary>
        public void SetCalculatedSize() {
            var imageRules = new ScheduleImageRules(OpticsConfig);
            imageRules.SetManualConfig(VesselType(), AcquisitionType().TypeCode, WideMode( ));
            SetImageSize(imageRules.GetImageSize( ));
            }


        #region WideModeAvailable
        public Boolean WideModeAvailable {
            get { return this.Rules.IsWideModeAvailable; }
            }
        #endregion

        #region Image Channels
        protected override IImageChannelSet GetImageChannels() {
            return _ImageChannels;
            }

        private ScheduleImageChannelSet _ImageChannels;

        public IScheduleImageChannelSet ImageChannels {
            get { return _ImageChannels; }
            }
        #endregion

        #region ScanPattern
        /// <summary>
        /// Sets the pattern as given, with no immutables check and no validation against
        /// IsValidScanPattern.
        /// </summary>
        public void ScanPattern(Solletra.IncuCyte.Models.Domain.VesselWares.ScanPattern value) {
            this.SetScanPattern(value);
            }
        #endregion


        public Boolean IsValidImageDensity(int imageDensity) {
            return this.Rules.IsValidImageDensity(imageDensity);
            }


        #region DrawingOrientedImageSize_mm
        /// <summary>
        /// The rules supply both the size and its orientation, so the result follows the current
        /// objective and cube.
        /// </summary>
        public override SizeF DrawingOrientedImageSize_mm {
            get {
                var normalSize = this.Rules.ImageSize.Size_mm;
                var rotated = this.Rules.OrientForDrawing(normalSize);
                return rotated;
                }
            }
        #endregion

        #region ImageSize
        /// <summary>
        /// No scan pattern means no image sites; otherwise the rules lay out sites for the
        /// pattern's ImagesPerSwell count.
        /// </summary>
        public override IEnumerable<PointF> ImageSites {
            get {
                if (this.ScanPattern() == null) {
                    return new PointF[0];
                    }
                return this.Rules.GetImageSites(this.ScanPattern().ImagesPerSwell);
                }
            }
        #endregion

        #region ScanOrderIndex
        public void ScanOrderIndex(int value) {
            this.SetScanOrderIndex(value);
            }
        #endregion

        #region PostScanDelaySeconds
        public void PostScanDelaySeconds(int value) {
            this.SetPostScanDelaySeconds(value);
            }
        #endregion

        #region Job
        private ScheduleJob _Job;
        public ScheduleJob Job {
            get { return _Job; }
            set { _Job = value; }
            }
        #endregion



        #region ToString
        public override string ToString() {
            return "{0} vt'{1}' st'{2}' sp'{3}'".FormatSafe(
                this.ID(), 
                this.VesselType().Name, 
                this.AcquisitionType().CompactDebugName, 
                this.ScanPattern().Name);
            }
        #endregion




        #region Apply State
        /// <summary>
        /// Builds the apply form. The objective is sent by ID only, rotation and mirroring come
        /// from the rules, and the job state is paired with the scan pattern. The nested Channels
        /// initializer sets Phase on the Channels object the state already holds, and the colors
        /// are added to it afterwards.
        /// </summary>
        public ApplyScheduleVesselState ToApplyState() {
            #region vs
            var vs = new ApplyScheduleVesselState {
                AcquisitionType=this.AcquisitionType().TypeCode,
                ColorUnmixes = this.ColorUnmixes.Select(c => new VesselUnmixPairState(c)).ToArray(),
                Documentation = new VesselDocumentationState(this.Documentation( )),
                ID = this.ID(),
                ObjectiveID = this.Rules.OpticsConfig.Objective.ID,
                Channels = {
                    Phase = new PhaseImageChannelState(this.ImageChannels.Phase) },
                PostScanDelaySeconds = this.PostScanDelaySeconds(),
                SavedImageClockwiseRotation = _rules.SavedImageClockwiseRotation,
                SavedImageMirrored = _rules.SavedImageMirrored,
                ScanOrderIndex = this.ScanOrderIndex(),
                ScanPattern = new ScanPatternState(this.ScanPattern()),
                ScheduleJob = ScheduleJobState.Create(this.Job, this.ScanPattern()),
                VesselTypeID = this.VesselType().ID,
                WideMode = this.WideMode(),
                AdherentCellByCell = this.AdherentCellByCell(),
                NonAdherentCellByCell = this.NonAdherentCellByCell(),
                IsRestored = this.IsRestored,
                ImageSize= new ImageSizeState( this.ImageSize()),
                ScheduleDurationModeCode = this.ScheduleDurationMode.Code,                              
                StopAfterScanCount = this.StopAfterScanCount,
                StopAfterDateTime = this.StopAfterDateTime,
                StopAfterHours = this.StopAfterHours,
                IsScheduleDurationExpired = this.IsScheduleDurationExpired,
                };
            #endregion

            #region vs.Channels.Colors
            // Each color channel is written under its channel type's color code, whether collected
            // or not.
            foreach (var cic in this.ImageChannels.Colors.All) {
                vs.Channels.Colors[cic.ChannelType.CodeColor] = cic?.ToColorImageChannelState();
                }
            #endregion

            return vs;
            }
        #endregion



        #region CopyState
        /// <summary>
        /// Produces state for a pasted copy. IDs are cleared and the documentation is reassigned to
        /// the given user. Scan order, post-scan delay, scan count and first scan time are reset,
        /// and duration expiry is cleared. Optics, vessel type and other settings are deep-copied
        /// or carried over. ImmutablesOn and Scanned are copied, so CreateScheduleVessel picks the
        /// same subclass for the copy.
        /// </summary>
        public ScheduleVesselState ToCopyPasteState(int newUserID, string newUserName) {
            // Unmix pairs are stored by recipient and contributor color code together with the
            // ratio.
            var colorState = this.ColorUnmixes.Select(u => new VesselUnmixPairState(u.Recipient.CodeColor, u.Contributor.CodeColor, u.ValueRatio));

            var docState = new VesselDocumentationState(this.Documentation( ));
            docState.ID = null;
            docState.UserID = newUserID;
            docState.UserName = newUserName;

            var opticsState = new OpticsConfigState();
            opticsState.Cube = this.OpticsConfig.Cube.StateDeepCopy();
            opticsState.Objective = this.OpticsConfig.Objective.StateDeepCopy();

            var state = new ScheduleVesselState {
                AcquisitionType=this.AcquisitionType().TypeCode,
                Channels = new ImageChannelStateSet(this.ImageChannels),
                ColorUnmixes = colorState.ToArray(),
                FocusOffsets = new FocusOffsetSetState(this.FocusOffsets()),                
                Documentation = docState,
                ID = null,
                OpticsConfig = opticsState, 
                PostScanDelaySeconds = 0,
                ImageSize = new ImageSizeState(this.ImageSize()),
                ImmutablesOn = this.ImmutablesOn,
                Scanned = this.HasBeenScanned,
                ScanOrderIndex = 0,
                ScanPattern = new ScanPatternState(this.ScanPattern()),
                WideMode = this.WideMode(),
                AdherentCellByCell = this.AdherentCellByCell(),
                NonAdherentCellByCell = this.NonAdherentCellByCell(),
                VesselType = this.VesselType().StateDeepCopy(),
                NumberOfScansCompleted = 0,
                FirstScanTime = null,
                ScheduleDurationMode = ScheduleDurationMode.Code,               
                StopAfterScanCount = this.StopAfterScanCount,
                StopAfterDateTime = this.StopAfterDateTime,
                StopAfterHours = this.StopAfterHours,
                IsScheduleDurationExpired = false,
                };

            return state;
            }
        #endregion



        #region ToSearchVessel
        /// <summary>
        /// An unset ID becomes 0, the started and completed times are left null, and a missing
        /// color channel gives a null color name.
        /// </summary>
        public SearchVessel ToSearchVessel() {
            var imgChans = new ImageChannelOnSet(this.ImageChannels);
            var ics = imgChans.ToImageChannelOnStateSet();

            var cuses = new List<VesselUnmixPairState>();
            foreach (var cu in this.ColorUnmixes) {
                var cus = new VesselUnmixPairState(cu);
                cuses.Add(cus);
                }

            var acqT = this.AcquisitionType();

            var r = new SearchVessel(
                this.ID().GetValueOrDefault(),
                this.VesselType().ID, this.VesselType().Name,
                ics,
                this.WideMode(),
                cuses.ToArray(),
                null, /* started */
                null, /* completed */
                new VesselDocumentationState(this.Documentation( )),
                acqT.TypeCode,
                this.ImageChannels.Colors.Color1?.ColorName, this.ImageChannels.Colors.Color2?.ColorName, this.ImageChannels.Colors.Color3?.ColorName,
                this.OpticsConfig.Objective.Magnification.Description, this.OpticsConfig.Cube.Name,
                this.ImageSize( ),
                this.ScanTypeDisplayText); 
            return r;
            }
        #endregion

        #region DevDescription
        /// <summary>
        /// A vessel without an ID reports "nullID" instead of a number.
        /// </summary>
        public override string DevDescription() {
            if (!this.ID().HasValue) {
                return "nullID";
                }
            return this.ID().Value.ToString();
            }
        #endregion



        #region ScanPattern
        public IEnumerable<ScanPattern> ValidScanPatterns(IEnumerable<ScanPattern> all) {
            return all.Where(sp=>IsValidScanPattern(sp));
            }

        /// <summary>
        /// A pattern must first match the vessel type and the current objective magnification. A
        /// sample pattern then needs its all-well flag to equal the acquisition type's. Other
        /// patterns are rejected for all-well scans on sector vessel types and are otherwise
        /// checked against the rules' image density for ImagesPerSwell. Example: an all-well type
        /// with a non-sample pattern on a non-sector vessel passes only if that density is valid.
        /// </summary>
        public bool IsValidScanPattern(ScanPattern sp) {
            if (sp.VesselTypeID != this.VesselType().ID || !sp.Magnification.Equals(Rules.OpticsConfig.Objective.Magnification)) {
                return false;
                }

            if (sp.SamplePattern) {
                return (AcquisitionType().AllWell ? sp.IsAllWellSamplePattern : !sp.IsAllWellSamplePattern);
                }

            if (this.AcquisitionType().AllWell && this.VesselType().IsSectorVesselType) {
                return false;
                }
            else {
                return this.IsValidImageDensity(sp.ImagesPerSwell);
                }
            }
        #endregion



        #region Immutables
        /// <summary>
        /// Called first in each guarded setter, so nothing has changed when it throws.
        /// </summary>
        private void AssertImmutablesOff() {
            if (ImmutablesOn) {
                throw new InvalidOperationException("Immutables are on preventing action.");
                }
            }
        #endregion



        #region IScheduleSelectionVessel
        /// <summary>
        /// The base reports not restored; the value is copied into the apply state.
        /// </summary>
        protected virtual Boolean IsRestored { get { return false; } }
        #endregion

        /// <summary>
        /// Geometry is read from the vessel type.
        /// </summary>
        public override IVesselGeometryProvider GeometryProvider {
            get { return this.VesselType(); }
            }

        public  string GetDurationModeDescription(DateTime currentServerTime) {
            return ScheduleDurationMode.GetDescription(this, currentServerTime);
            }
        } ///~ScheduleVessel
}
