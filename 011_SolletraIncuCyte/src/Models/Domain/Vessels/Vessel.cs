/*
 * Holds the settings that every kind of scanned vessel shares: geometry type, image size,
 * acquisition type, scan pattern, documentation, tray location, schedule limits and colour unmix
 * pairs. It is built either from a VesselState or by Newtonsoft.Json through the private fields
 * marked for it. Subclasses supply scan state, image sites, geometry and optics. The drawing
 * methods pass these to a VesselTypePainter, choosing whole-well or scan-pattern drawing from the
 * acquisition type. Setting ColorUnmixes raises UnmixChanged, but only for ScanVessel instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public abstract class Vessel : DisposableBase, IVesselDrawingSpec
    {
        /// <summary>
        /// Zero marks a vessel with no ID. IsValid treats every other value, negatives included, as
        /// valid.
        /// </summary>
        public const int InvalidID = 0;    

        public static bool IsValid(int vesselID)
        {
            return vesselID != InvalidID;
        }

        /// <summary>
        /// The parameterless constructor leaves every field at its default; the serializer fills
        /// the JsonProperty fields afterwards.
        /// </summary>
        [JsonConstructor]
        // For custom deserialization using Newtonsoft.Json library.
        protected Vessel() { }

        protected Vessel(VesselState aState)
        {
            // The state and its members are checked up front, since every following line reads
            // from them.
            SnAssert.NotNull(aState);

            aState.AssertNotNull();

            _ImageSize = new ImageSize(aState.ImageSize);
            _AcquisitionType = aState.AcquisitionType.ToAcquisitionType();

            _CutoutName = aState.CutoutName;
            _CutoutPositionIndex = aState.CutoutPositionIndex;
            _Documentation = new VesselDocumentation(aState.Documentation);
            _PostScanDelaySeconds = aState.PostScanDelaySeconds;
            _ScanOrderIndex = aState.ScanOrderIndex;
            _ScanPattern = Solletra.IncuCyte.Models.Domain.VesselWares.ScanPattern.Create(aState.ScanPattern);

            _TrayPositionIndex = aState.TrayPositionIndex;
            _TotalTrayCount = aState.TotalTrayCount;

            // The vessel type is adjusted before it is created, because whole-well acquisition on
            // a sector vessel replaces its swell layout with a single swell.
            var vesselType = AdjustVesselTypeForWholeWell(aState);
            _VesselType = aState.VesselType.TypeCode.CreateVesselType(vesselType);

            _WideMode = aState.WideMode;
            _AdherentCellByCell = aState.AdherentCellByCell;
            _NonAdherentCellByCell = aState.NonAdherentCellByCell;
            _FocusOffset = new FocusOffsetSet(aState.FocusOffsets);

            // The schedule limits are copied as given; GetScheduleDurationSettings later turns
            // unset ones into "no limit".
            ScheduleDurationMode = aState.ScheduleDurationMode.ToMode();
            StopAfterScanCount = aState.StopAfterScanCount;
            StopAfterDateTime = aState.StopAfterDateTime;
            StopAfterHours = aState.StopAfterHours;
            IsScheduleDurationExpired = aState.IsScheduleDurationExpired;

            var colorUnmixes = aState.ColorUnmixes.Select(x => new VesselUnmixPair(x));
            // Going through SetColorUnmixes rather than the ColorUnmixes setter stores the pairs
            // without raising UnmixChanged while the object is still being built.
            SetColorUnmixes(colorUnmixes != null ? colorUnmixes.ToList() : null);
        }

        /// <summary>
        /// Fields marked JsonProperty are written and read by Newtonsoft.Json even though they are
        /// private; _colorUnmixes below carries no such attribute.
        /// </summary>
        [JsonProperty]
        VesselType _VesselType;

        [JsonProperty]
        ImageSize _ImageSize;

        [JsonProperty]
        AcquisitionType _AcquisitionType;

        [JsonProperty]
        FocusOffsetSet _FocusOffset;

        [JsonProperty]
        bool _WideMode;

        [JsonProperty]
        bool _AdherentCellByCell;

        [JsonProperty]
        bool _NonAdherentCellByCell;

        [JsonProperty]
        ScanPattern _ScanPattern;

        [JsonProperty]
        VesselDocumentation _Documentation;

        [JsonProperty]
        int _ScanOrderIndex;

        [JsonProperty]
        int _PostScanDelaySeconds;

        [JsonProperty]
        int _TrayPositionIndex;

        [JsonProperty]
        int _TotalTrayCount;

        [JsonProperty]
        int _CutoutPositionIndex;

        [JsonProperty]
        string _CutoutName;

        IEnumerable<VesselUnmixPair> _colorUnmixes;

        /// <summary>
        /// For whole-well acquisition on a sector vessel type, collapses the layout to one swell at
        /// row 0, column 0 that covers the bounds of the inner vertices. Every other case returns
        /// the state's vessel type as it is. The method is virtual, so subclasses can change the
        /// rule.
        /// </summary>
        protected virtual VesselTypeState AdjustVesselTypeForWholeWell(VesselState vState)
        {
            var vesselType = vState.VesselType;
            var acqType = vState.AcquisitionType.ToAcquisitionType();

            if (!acqType.AllWell)
                return vesselType;

            // A VesselType is built here only to ask whether it is a sector type; the object is
            // then discarded.
            if (!vesselType.TypeCode.CreateVesselType(vesselType).IsSectorVesselType)
                return vesselType;

            vesselType.SizeInSwells = new Size(1, 1);
            vesselType.SwellSize = vesselType.InnerVertices.ToGraphicsPath().GetBounds().Size;
            vesselType.ValidSwells = new List<SwellState>() { new SwellState(0, 0) };
            vesselType.SwellSeparation = SizeF.Empty;
            // An offset of minus half the size centres the swell on the origin, e.g. bounds of 10
            // by 6 give an offset of (-5, -3).
            vesselType.Offset = new PointF(-vesselType.SwellSize.Width / 2, -vesselType.SwellSize.Height / 2);

            return vesselType;
        }

        public VesselType VesselType() { return _VesselType; }

        protected void SetVesselType(VesselType vt) { _VesselType = vt; }

        public ImageSize ImageSize() { return _ImageSize; }

        protected void SetImageSize(ImageSize imageSize) { _ImageSize = imageSize; }

        public AcquisitionType AcquisitionType() { return _AcquisitionType; }

        protected void SetAcquisitionType(AcquisitionType at) { _AcquisitionType = at; }

        public FocusOffsetSet FocusOffsets() { return _FocusOffset; }

        public bool WideMode() { return _WideMode; }

        public void SetWideMode(bool value) { _WideMode = value; }

        public bool AdherentCellByCell() { return _AdherentCellByCell; }

        public void SetAdherentCelByCell(bool value) { _AdherentCellByCell = value; }

        public bool NonAdherentCellByCell() { return _NonAdherentCellByCell; }

        public void SetNonAdherentCelByCell(bool value) { _NonAdherentCellByCell = value; }

        public ScanPattern ScanPattern() { return _ScanPattern; }

        protected void SetScanPattern(ScanPattern sp)
        {
            // Unlike the other setters in this class, this one requires a value.
            SnAssert.NotNull(sp);

            _ScanPattern = sp;
        }

        public abstract bool HasBeenScanned { get; }

        public abstract SizeF DrawingOrientedImageSize_mm { get; }

        public abstract IEnumerable<PointF> ImageSites { get; }

        public abstract string DevDescription();

        /// <summary>
        /// Calls the subclass on every read; nothing is cached here.
        /// </summary>
        public IImageChannelSet ImageChannels { get { return GetImageChannels(); } }

        protected abstract IImageChannelSet GetImageChannels();
     
        public VesselDocumentation Documentation() { return _Documentation; }

        /// <summary>
        /// The given object itself is stored, so later edits made through the caller's reference
        /// show through this vessel.
        /// </summary>
        public void UpdateDocumentation(VesselDocumentation documentation)
        {
            SnAssert.NotNull(documentation);
            SnAssert.Equals(_Documentation.ID, documentation.ID);

            _Documentation = documentation;
        }

        public int ScanOrderIndex() { return _ScanOrderIndex; }

        protected void SetScanOrderIndex(int value) { _ScanOrderIndex = value; }

        public int PostScanDelaySeconds() { return _PostScanDelaySeconds; }

        protected void SetPostScanDelaySeconds(int value) { _PostScanDelaySeconds = value; }

        // ScheduleDuration.
        public ScheduleDurationMode ScheduleDurationMode { get; set; }
        public int? StopAfterScanCount { get; set; }
        public DateTime? StopAfterDateTime { get; set; }
        public int? StopAfterHours { get; set; }
        public bool IsScheduleDurationExpired { get; set; }

        /// <summary>
        /// Each unset limit becomes its type's maximum, so it never ends the schedule. For example,
        /// a null StopAfterHours gives TimeSpan.MaxValue, while 48 gives a span of 48 hours.
        /// </summary>
        public IScheduleDurationSettings GetScheduleDurationSettings()
        {
            return new ScheduleDurationSettings
            {
                AbsoluteScanEndTime =  StopAfterDateTime ?? DateTime.MaxValue,
                NumberOfScans = StopAfterScanCount ?? int.MaxValue,
                RelativeTimeSpan = !StopAfterHours.HasValue ? TimeSpan.MaxValue : TimeSpan.FromHours(StopAfterHours.Value)
            };
        }

        /// <summary>
        /// The vessel outline is always drawn. The pattern is added only when one exists, and in
        /// whole-well mode it is drawn opaque with no available-swell filter.
        /// </summary>
        public void Draw(Graphics g, Color color, VesselTypePainter painter)
        {
            painter.Draw(g, color, GeometryProvider);
            if (ScanPattern() == null) return;

            if (AcquisitionType().AllWell)
                painter.DrawForWholeWellAcquisitionType(g, ScanPattern(), availableSwells: null, drawTransparent: false, geometryProvider: GeometryProvider);
            else
                painter.DrawScanPattern(g, ScanPattern(), null, DrawingOrientedImageSize_mm, ImageSites, GeometryProvider);
        }

        /// <summary>
        /// Uses the vessel's current scan pattern and image sites.
        /// </summary>
        public void DrawScanPattern(Graphics g, IEnumerable<Swell> availableSwells, bool drawTransparent, VesselTypePainter painter)
        {
            DrawScanPattern(g, ScanPattern(), availableSwells, drawTransparent, painter);
        }

        /// <summary>
        /// Lets a caller supply both the pattern and the image sites, so something other than the
        /// vessel's own settings can be drawn.
        /// </summary>
        public void DrawScanPatternFullOverride(Graphics g,
                                                ScanPattern sp,
                                                IEnumerable<Swell> availableSwells,
                                                bool drawTransparent,
                                                IEnumerable<PointF> imageSites,
                                                VesselTypePainter painter
                                               )
        {
            DrawScanPattern(g, sp, availableSwells, drawTransparent, imageSites, painter);
        }

        public void DrawScanPattern(Graphics g,
                                    ScanPattern sp,
                                    IEnumerable<Swell> availableSwells,
                                    bool drawTransparent,
                                    VesselTypePainter painter
                                   )
        {
            DrawScanPattern(g, sp, availableSwells, drawTransparent, ImageSites, painter);
        }

        /// <summary>
        /// All DrawScanPattern overloads end here. Nothing is drawn when there is no vessel type,
        /// and any failure from the painter is traced and then rethrown unchanged.
        /// </summary>
        public void DrawScanPattern(Graphics g,
                                    ScanPattern sp,
                                    IEnumerable<Swell> availableSwells,
                                    bool drawTransparent,
                                    IEnumerable<PointF> imageSites,
                                    VesselTypePainter painter
                                   )
        {
            try
            {
                if (VesselType() == null) return;
                if (AcquisitionType().AllWell)
                    painter.DrawForWholeWellAcquisitionType(g, sp, availableSwells, drawTransparent, GeometryProvider);
                else
                    painter.DrawScanPattern(g, sp, availableSwells, DrawingOrientedImageSize_mm, imageSites, GeometryProvider);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// Virtual. Combines tray and cutout location, e.g. "&lt;tray description&gt; Tray,
        /// &lt;cutout name&gt; Position".
        /// </summary>
        public virtual string Description()
        {
            return GetDescription(TrayPositionIndex(), TotalTrayCount(), CutoutName());
        }

        public static string GetDescription(int trayPositionIndex, int totalTrayCount, string cutoutName)
        {
            return string.Format("{0} Tray, {1} Position", 
                Drawer.GetTrayPositionDescription(trayPositionIndex, totalTrayCount), cutoutName);
        }

        public int TrayPositionIndex() { return _TrayPositionIndex; }

        public int TotalTrayCount() { return _TotalTrayCount; }

        public int CutoutPositionIndex() { return _CutoutPositionIndex; }

        public string CutoutName() { return _CutoutName; }

        /// <summary>
        /// Sets all four location values together, so Description never mixes an old and a new
        /// location.
        /// </summary>
        protected void SetLocationInfoProtected(int totalTrayCount, int trayIndex0, int cutoutIndex0, string cutoutName)
        {
            _TotalTrayCount = totalTrayCount;
            _TrayPositionIndex = trayIndex0;
            _CutoutPositionIndex = cutoutIndex0;
            _CutoutName = cutoutName;
        }

        public IEnumerable<JobType> GetValidJobTypes(IEnumerable<JobType> allowedJobTypes)
        {
            return GetValidJobTypes(allowedJobTypes, false);
        }

        /// <summary>
        /// The result is a deferred LINQ query. The collected channels and the supported job types
        /// are read now, while the acquisition type code, scan pattern and cell-by-cell flag are
        /// read each time the result is enumerated. A job type passes only if all of these hold:
        /// the acquisition type supports it for this device kind, its required channels were
        /// collected, it is in allowedJobTypes, and it accepts the scan pattern's magnification.
        /// The adherent subpopulation type also needs adherent cell-by-cell to be on.
        /// </summary>
        public IEnumerable<JobType> GetValidJobTypes(IEnumerable<JobType> allowedJobTypes, bool isInternalDevice)
        {
            var channels = ImageChannels.Collected;
            var validJobTypes = AcquisitionType().GetSupportedJobTypes(isInternalDevice)
                                                 .Where(acqJt => acqJt.HasRequiredImageChannels(channels, AcquisitionType().TypeCode) &&
                                                                    allowedJobTypes.Contains(acqJt) &&
                                                                    acqJt.ValidMagTypes.Contains(ScanPattern().Magnification.TypeCode) &&
                                                                    (AdherentCellByCell() || acqJt.TypeCode != JobTypeCode.AdherentSubPopulation)
                                                       )
                                                 ;
            return validJobTypes;
        }

        public bool IsPackedView { get; set; }

        public string ScanTypeDisplayText
        {
            get
            {
                // The display text depends on both cell-by-cell flags as well as the acquisition
                // type.
                return AcquisitionType().GetScanTypeDisplayText(AdherentCellByCell(), NonAdherentCellByCell());
            }
        }

        public abstract Solletra.IncuCyte.Models.Domain.VesselWares.Drawing.IVesselGeometryProvider GeometryProvider { get; }

        public abstract OpticsConfig OpticsConfig { get; }

        public IEnumerable<VesselUnmixPair> ColorUnmixes
        {
            get { return _colorUnmixes; }
            set
            {
                // UnmixChanged is raised only when SetColorUnmixes reports a change.
                if (SetColorUnmixes(value))
                    OnUnmixChanged();
            }
        }

        /// <summary>Colour 2's signal taken out of colour 1, from the unmix pairs.</summary>
        [JsonIgnore]
        public Color1SpectralUnmixingCoefficient Color1Unmix => new Color1SpectralUnmixingCoefficient(VesselUnmixPair.RatioOf(ColorUnmixes, Images.ChannelTypes.ImageChannelTypeCode.C1, Images.ChannelTypes.ImageChannelTypeCode.C2));

        /// <summary>Colour 1's signal taken out of colour 2, from the unmix pairs.</summary>
        [JsonIgnore]
        public Color2SpectralUnmixingCoefficient Color2Unmix => new Color2SpectralUnmixingCoefficient(VesselUnmixPair.RatioOf(ColorUnmixes, Images.ChannelTypes.ImageChannelTypeCode.C2, Images.ChannelTypes.ImageChannelTypeCode.C1));

        /// <summary>
        /// Returns false and stores nothing when Object.Equals finds the value equal to the current
        /// pairs. That is true for the same instance or for both null; otherwise the current
        /// collection's Equals decides. A null value is stored as an empty list. As a result,
        /// setting null over an existing empty list still counts as a change.
        /// </summary>
        public bool SetColorUnmixes(IEnumerable<VesselUnmixPair> value)
        {
            if (Object.Equals(ColorUnmixes, value))
                return false;

            if (value != null)
                _colorUnmixes = value;
            else
                _colorUnmixes = new List<VesselUnmixPair>();

            return true;
        }

        public event EventHandler<UnmixChangedEventArgs> UnmixChanged;

        protected void OnUnmixChanged()
        {
            // Fires only when a handler is attached and this vessel is a ScanVessel, which is
            // passed in the event arguments; other subclasses never raise it.
            if (UnmixChanged != null && (this is ScanVessel))
                UnmixChanged(this, new UnmixChangedEventArgs(this as ScanVessel));
        }
    }
}
