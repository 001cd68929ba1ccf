/*
 * Describes one kind of image acquisition: each concrete subclass sets a TypeCode, names and
 * pictures, and overrides virtual defaults for channels, objectives, movies, licensing, preview
 * types and display preferences. Identity rests on TypeCode alone, so Equals, GetHashCode,
 * IsSpheroid and IsQcType compare codes, not references. The static All list is rebuilt from the
 * AcquisitionTypeCode enum on each read, and SpheroidTypes and QcTypes filter it by base class.
 * Several defaults feed one another: ValidObjectives filters through ValidMagTypes,
 * GetSupportedJobTypes picks between SupportedJobTypes and InternalDeviceJobTypes, and
 * ShowInLicensesReport follows RequiresLicense.
 */
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition.Constraints;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Acquisition {
    public abstract class AcquisitionType {


        public abstract AcquisitionTypeCode TypeCode { get; }
        public abstract bool AllWell { get; }
        public abstract string FriendlyName { get; }
        public abstract string CompactDebugName { get; }
        public abstract string Description { get; }
        public abstract Image Image1 { get; }
        public abstract Image Image2 { get; }
        public abstract Image Image3 { get; }
        public abstract IEnumerable<JobType> SupportedJobTypes { get; }
        public abstract IEnumerable<JobType> SupportedJobTypesRequiringExplicitLicenses { get; }


        /// <summary>
        /// Picks the scan-time estimator: adherent cell-by-cell scans get SubPopEstimateScanTime
        /// and all others get StandardEstimateScanTime. Subclasses may replace the choice.
        /// </summary>
        public virtual IEstimateScanTime BuildEstimateScanTime(bool adherentCellByCell) {
            if (adherentCellByCell) { return new SubPopEstimateScanTime(); }
            return new StandardEstimateScanTime();
        }

        /// <summary>
        /// Rebuilt from the enum on every access. Each AcquisitionTypeCode value but FocusCalibration
        /// (which has no AcquisitionType) goes through ToAcquisitionType.
        /// </summary>
        public static IEnumerable<AcquisitionType> All => Enum.GetValues(typeof(AcquisitionTypeCode)).Cast<AcquisitionTypeCode>().Where(acqTc => acqTc != AcquisitionTypeCode.FocusCalibration).Select(acqTc => acqTc.ToAcquisitionType());
        public static IEnumerable<AcquisitionType> SpheroidTypes => All.Where(x => x is BaseTypes.BaseSpheroidAcquisition);
        public static IEnumerable<AcquisitionType> QcTypes => All.Where(x => x is BaseTypes.QCAcquisitionType);



        /// <summary>
        /// Matches by TypeCode against a freshly built SpheroidTypes list. Each call therefore
        /// enumerates the whole enum and resolves every code to its instance; IsQcType below works
        /// the same way.
        /// </summary>
        public bool IsSpheroid() => SpheroidTypes.Any(at => at.TypeCode == TypeCode);
        public bool IsQcType() => QcTypes.Any(at => at.TypeCode == TypeCode);

        public virtual bool ShowInAddVesselWizard => true;

        public virtual bool RequiresAtpSensorsInPlateMaps => false;

        public virtual bool RequiresSingleColor(bool anyColorSna) => false; // Note this is NOT an !RequiresPhase method. It can have both!

        public virtual bool RequiresPhase => false;
        public virtual bool RequiresColor1(Cube c, bool anyColorSna, bool isInternal) => false;
        public virtual bool RequiresColor2(Cube c, bool anyColorSna, bool isInternal) => false;

        public virtual bool SupportsWideMode => false;

        public virtual bool SupportsAdherentCellByCell => false;

        public virtual int? DefaultColor1AcqTime => null;
        public virtual int? DefaultColor1MinAcqTime => null;

        public virtual int? DefaultColor2AcqTime => null;
        public virtual int? DefaultColor2MinAcqTime => null;

        public virtual bool RequiresColor3(Cube c, bool anyColorSna, bool isInternal) => false;

        public virtual int? DefaultColor3AcqTime => null;
        public virtual int? DefaultColor3MinAcqTime => null;

        public virtual bool HACK_ShowAllVesselsInAddVessel => false;

        public virtual bool RequiresPhaseChannelCollection => false;
        public virtual bool SupportsSpectralUnmixing => true;

        public virtual string PhaseChannelDescription => "Phase";

        public virtual bool CollectsBrightfield => false;

        public override string ToString() => FriendlyName;

        /// <summary>
        /// Two instances are equal when their TypeCode matches, whatever their concrete class or
        /// reference. Any object that is not an AcquisitionType, null included, is unequal.
        /// </summary>
        public override bool Equals(object obj) {
            AcquisitionType a = obj as AcquisitionType;
            if (a == null) { return false; }
            return TypeCode == a.TypeCode;
        }

        public override int GetHashCode() => TypeCode.GetHashCode();

        public virtual IEnumerable<JobType> InternalDeviceJobTypes => SupportedJobTypes;

        /// <summary>
        /// Internal devices get InternalDeviceJobTypes, which defaults to SupportedJobTypes. The
        /// two lists differ only where a subclass overrides InternalDeviceJobTypes.
        /// </summary>
        public virtual IEnumerable<JobType> GetSupportedJobTypes(bool isInternalDevice) {
            if (isInternalDevice) { return InternalDeviceJobTypes; } else { return SupportedJobTypes; }
        }

        /// <summary>
        /// The == here is reference equality. Two nulls or the same instance give true, and a null
        /// left side with a non-null right side gives false. Otherwise the instance Equals decides
        /// by TypeCode, and a null right side then gives false.
        /// </summary>
        public static bool Equals(AcquisitionType lhs, AcquisitionType rhs) {
            if (lhs == rhs) { return true; }
            if (lhs == null && rhs != null) { return false; }
            return lhs.Equals(rhs);
        }

        public virtual bool RequiresLicense => true;
        public virtual bool ShowInLicensesReport => RequiresLicense; // Most are equal of course.

        /// <summary> If false then show this even if unlicensed </summary>
        public virtual bool HideEverywhereIfUnlicensed => false;

        public virtual bool IsDualPlane => false;

        /// <summary>
        /// The base version yields exactly one image type, the single-plane type of the given
        /// channel. Subclasses may override it to yield several.
        /// </summary>
        public virtual IEnumerable<ScanVesselImageType> GetImageTypes(ImageChannelType val) {
            yield return val.GetSinglePlaneImageType();
        }

        public virtual ImageStackTypeProper GetImageStackTypeProper() => new CommonImageStackType();

        public virtual bool SupportsPrintingMarks => false;

        public ImageSiteDescription ImageSiteDescription(ImageSite imageSite) => new ImageSiteDescription(imageSite, AllWell);


        /// <summary> Used to determine whether an image is not done but should be, Highlighted with star in VAM </summary>
        public virtual bool HasScannedImageInfos(bool collectsPhase, bool collectsCol1, bool collectsCol2, bool collectsCol3, IEnumerable<ScanVesselImageInfo> availableInfos) {

            // Each requested channel must have at least one single-plane info; the first requested
            // channel without one returns false. For example, collectsPhase and collectsCol1 both
            // true with only a PhaseSinglePlane info gives false, while all four flags false gives
            // true even for an empty list.
            if (collectsPhase && !availableInfos.Where(a => a.ImageType == ScanVesselImageTypeCode.PhaseSinglePlane).Any()) return false;
            if (collectsCol1 && !availableInfos.Where(a => a.ImageType == ScanVesselImageTypeCode.Color1SinglePlane).Any()) return false;
            if (collectsCol2 && !availableInfos.Where(a => a.ImageType == ScanVesselImageTypeCode.Color2SinglePlane).Any()) return false;
            if (collectsCol3 && !availableInfos.Where(a => a.ImageType == ScanVesselImageTypeCode.Color3SinglePlane).Any()) return false;
            return true;
        }


        /// <summary>
        /// Keeps objectives whose magnification code is in ValidMagTypes for this device kind, and
        /// ValidMagTypes is re-enumerated for each objective. With the base list, any magnification
        /// other than x04, x10 and x20 is dropped.
        /// </summary>
        public IEnumerable<Objective> ValidObjectives(IEnumerable<Objective> objectives, bool isInternalDevice) {
            return objectives.Where(o => ValidMagTypes(isInternalDevice).Contains(o.Magnification.TypeCode));
        }

        public virtual IEnumerable<ObjectiveMagnificationCode> ValidMagTypes(bool isInternalDevice) {
            yield return ObjectiveMagnificationCode.x04;
            yield return ObjectiveMagnificationCode.x10;
            yield return ObjectiveMagnificationCode.x20;
        }

        public virtual bool CollectsMovies => false;
        public virtual int AcquisitionMovieFrameInterval_ms => 0;
        public virtual bool AllowsViewingMovies => false;
        /// <summary>
        /// These defaults describe a type without movies: zero frame interval, and zero frames
        /// whatever the stare time.
        /// </summary>
        public virtual int CalcFrameCount(int stareTime_sec) => 0;

        /// <summary>
        /// Throws UnexpectedCaseException in the base type, so only subclasses that override it can
        /// be asked for a playback scaling type.
        /// </summary>
        public virtual ColorImageType GetImageTypeForMoviePlaybackScaling(ScanVessel sv, bool anyColorSna) {
            throw new UnexpectedCaseException("This base method should never be called. It is expected that the UI will properly filter the ability to access movies for acq types that do not support movie playback. Acq types that support movie playback need to override this method.");
        }

        /// <summary>
        /// Switches channels on or off to match what the ProcDef analyzes. The first phase config
        /// follows AnalyzesPhase, and the first color config of each of Color1, Color2 and Color3
        /// follows the matching flag. A channel the manager lacks is skipped, and further configs
        /// of the same color keep their state.
        /// </summary>
        public virtual void AlignChannelConfigsWithProcdef(DvEngineChannelConfigManager configManager, ProcDef pdef) {
            DvEnginePhaseChannelConfiguration p = configManager.PhaseConfigList.ChannelConfigs.FirstOrDefault();
            if (p != null) {
                p.On = pdef.AnalyzesPhase;
            }
            DvEngineColorChannelConfiguration c1 = configManager.ColorConfigList.ChannelConfigs.Where(c => c.ImageType.ColorTypeCode == ScanVesselColorImageTypeCode.Color1).FirstOrDefault();
            if (c1 != null) {
                c1.On = pdef.AnalyzesColor1;
            }
            DvEngineColorChannelConfiguration c2 = configManager.ColorConfigList.ChannelConfigs.Where(c => c.ImageType.ColorTypeCode == ScanVesselColorImageTypeCode.Color2).FirstOrDefault();
            if (c2 != null) {
                c2.On = pdef.AnalyzesColor2;
            }
            DvEngineColorChannelConfiguration c3 = configManager.ColorConfigList.ChannelConfigs.Where(c => c.ImageType.ColorTypeCode == ScanVesselColorImageTypeCode.Color3).FirstOrDefault();
            if (c3 != null) {
                c3.On = pdef.AnalyzesColor3;
            }

        }

        /// <summary>
        /// True only when the list is empty or every listed code equals this TypeCode. Example:
        /// with TypeCode A, [A, A] counts 2 matches of 2 and passes, while [A, B] counts 1 of 2 and
        /// fails.
        /// </summary>
        public virtual bool IsCompatibleInProcDefImageStackSetWith(IEnumerable<AcquisitionTypeCode> typecodes) {
            if (!typecodes.Any()) { return true; } // Not sure when one can be zero but ... whatever.
            return typecodes.Where(t => t == TypeCode).Count() == typecodes.Count();
        }


        /// <summary>
        /// Returns a subset of the given list of imageTypes, filtered by the rules returned by GetPreviewImageTypes.  
        /// It is up to the caller to supply imageTypes that make sense for the device they are interested in.  
        /// The return list should contain at least one item, if the input list of imageTypes was non-null and sensible.
        /// </summary>
        public List<ScanVesselImageType> GetPreviewImageTypes(List<ScanVesselImageType> imageTypes) {
            // A null list throws ArgumentNullException; an empty list returns an empty list.
            if (imageTypes == null) {
                throw new ArgumentNullException(nameof(imageTypes));
            }
            // Keeps the input order and filters by the codes from the protected overload, which is
            // re-evaluated for each element. The base overload allows every
            // ScanVesselImageTypeCode, so the base result equals the input.
            return imageTypes.Where(imageType => GetPreviewImageTypes().Contains(imageType.TypeCode)).ToList();
        }

        
        protected virtual IEnumerable<ScanVesselImageTypeCode> GetPreviewImageTypes() => Enum.GetValues(typeof(ScanVesselImageTypeCode)).Cast<ScanVesselImageTypeCode>();


        /// <summary>
        /// Adherent cell-by-cell wins when both flags are set. With neither flag set, the
        /// FriendlyName is shown.
        /// </summary>
        public string GetScanTypeDisplayText(bool isAdherentCellByCell, bool isNonAdherentCellByCell) {
            if (isAdherentCellByCell) { return "Adherent Cell-by-Cell"; }
            if (isNonAdherentCellByCell) { return "Non-Adherent Cell-by-Cell"; }  // This is not an acq type ... dah.
            return FriendlyName;
        }

        public bool SupportsVesselType(VesselType vesselType, bool isSolletraOwnedDevice, bool isAdherentCellByCell) {
            return true; // “if we don't specifically tell it otherwise the algorithms support it".
        }

        /// <summary>
        /// Builds a single histogram spec whose pairings are the color channel IDs sorted
        /// ascending, e.g. configs with IDs 3, 1, 2 give [1, 2, 3].
        /// </summary>
        public virtual IEnumerable<DvColorHistogramSpec> CreateDvVesselHistogram(int colorChannelCount, IEnumerable<DvEngineColorChannelConfiguration> colorConfigList) {
            DvColorHistogramSpec vesselHistogram = new DvColorHistogramSpec();
            vesselHistogram.HistogramIndexPairings = new List<uint>();
            foreach (DvEngineColorChannelConfiguration configType in colorConfigList.OrderBy(x => x.ChannelID)) {
                vesselHistogram.HistogramIndexPairings.Add(Convert.ToUInt32(configType.ChannelID));
            }
            yield return vesselHistogram;
        }
        public virtual bool ImageRequiresChipping(ImageSize size) => size.IsBigImageSize;

        /// <summary>
        /// The base load and save use the global phase-contrast brightness and contrast preferences
        /// for every image type. The two methods mirror each other, so a saved value is what the
        /// next load reads.
        /// </summary>
        public virtual void LoadPhaseConfigFromUserPrefs(IImageType iType, IncuCyteUserPreferences userPrefs, DvPhaseChannelConfig config) {
            config.Brightness = userPrefs.PhaseContrastImageBrightness;
            config.Contrast = userPrefs.PhaseContrastImageContrast;
        }

        public virtual void SavePhaseConfigToUserPrefs(IImageType iType, IncuCyteUserPreferences userPrefs, DvPhaseChannelConfig config) {
            userPrefs.PhaseContrastImageBrightness = config.Brightness;
            userPrefs.PhaseContrastImageContrast = config.Contrast;

        }

        public virtual void SetAutoScaleModePref(IncuCyteUserPreferences userPrefs, DvAutoScaleModeCode value) {
            // Casts between the two enums by numeric value, so their members have to keep matching
            // values.
            userPrefs.SetAutoScaleMode((UserPrefAutoScaleModeCode)value);
        }

        public virtual DvAutoScaleModeCode GetAutoScaleModePref(IncuCyteUserPreferences userPrefs, DvAutoScaleModeCode autoScaleMode) {
            // Reads the preference stored under the Vessel mode code and casts it back to the
            // engine enum.
            return (DvAutoScaleModeCode)userPrefs.GetAutoScaleMode(UserPrefAutoScaleModeCode.Vessel);
        }

        public virtual bool ColorChannelAcquiresMovies(Cube c, ColorChannelTypeCode colorChannelType, bool anyColorSna, bool isInternal) => false;


        protected virtual bool OverrideAtpCubeColor2NameAndUnits => true; // This one is the default, even neoananlysis. Needed for NONE too to allow them to get the cube name and units

        /// <summary>
        /// A null cube color gives a null name. Otherwise the cube color formats the name using
        /// this type's OverrideAtpCubeColor2NameAndUnits choice, and the units and color variants
        /// below pass the same flag.
        /// </summary>
        public string GetCubeColorDisplayName(CubeColor cc) {
            if (cc == null) { return null; }
            return cc.GetDisplayName(OverrideAtpCubeColor2NameAndUnits);
        }

        public string GetCubeColorDisplayName(string defaultName, bool isColor2, CubeTypeCode ctc) {
            return CubeColor.GetDisplayName(defaultName, OverrideAtpCubeColor2NameAndUnits, isColor2, ctc);
        }
        public string GetCubeColorDisplayUnits(CubeColor cc) {
            if (cc == null) { return null; }
            return cc.GetDisplayUnits(OverrideAtpCubeColor2NameAndUnits);
        }
        public Color GetCubeColorDisplayColor(CubeColor cc) {
            return cc.GetDisplayColor(OverrideAtpCubeColor2NameAndUnits);
        }

    }

}
