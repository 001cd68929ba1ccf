/*
 * Defines plain data records and numeric codes for the web-service client; the classes hold only
 * auto-properties and run no logic. Image results share one pattern: a Lite base carries image
 * info and a stage position, and a derived payload adds a TaskResult with encoded label or mask
 * bytes, per-object records and metrics. A matching MetricSetState class then pairs the same
 * metrics type with a swell-site pair. Several enums reuse each other's numbers, so a cast between
 * them keeps matching names, while others with similar names do not line up. Every property holds
 * its type's default until it is set.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
using System;
using System.Drawing;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    public partial class AboutDeviceDetails
    {
        /// <summary>
        /// All three values are plain strings, so no version text is parsed or compared here, and
        /// each is null until assigned.
        /// </summary>
        public string IncuCyteBuild { get; set; }
        public string WebServiceVersion { get; set; }
        public string DeviceDetails { get; set; }
    }

    /// <summary>
    /// Numbers are explicit and skip 4. A cast such as (AcquisitionTypeCode)4 compiles and gives an
    /// unnamed value without throwing, and Enum.IsDefined returns false for it. The default, 0, is
    /// also unnamed.
    /// </summary>
    public enum AcquisitionTypeCode
    {
        Standard = 1,
        ImageLock = 2,
        ScratchWound = 3,
        Chemotaxis = 5,
        WholeWell = 6,
        DilutionCloning = 7,
        Spheroid = 8,
        SpontaneousSynapticActivity = 9,
        MultiSpheroid = 10,
        /// <summary>
        /// Atp (11) and OrganoidQC (14) have the same numbers as in JobTypeCode, but other shared
        /// names do not: ScratchWound is 3 here and 6 there, and Spheroid is 8 here and 7 there.
        /// </summary>
        Atp = 11,
        ImageLockQC = 12,
        FLRCalibrationSlideQC = 13,
        OrganoidQC = 14
    }

    public partial class AngNucleusMaskPayload : JobImagePayloadLite
    {
        public AngNucleusTaskResultState TaskResult { get; set; }
    }

    public partial class JobImagePayloadLite
    {
        /// <summary>
        /// Base of the job mask payloads. It holds no image bytes itself: those sit in each
        /// subclass's TaskResult (Labels or Mask), or for SwInitialWoundMaskImagePayload directly
        /// in its Mask.
        /// </summary>
        public JobImageInfoState ImageInfo { get; set; }
        public string StagePosition { get; set; }
    }

    public partial class AngNucleusTaskResultState : AngImageChannelTaskResultState
    {
        /// <summary>
        /// Nucleus metrics and objects are added next to the inherited Labels bytes and
        /// LabelsFileType.
        /// </summary>
        public AngNucleusMetrics Metrics { get; set; }
        public BasicColorObject[] Objects { get; set; }
    }

    public partial class AngImageChannelTaskResultState
    {
        /// <summary>
        /// Shared by the nucleus, skeleton and tube results, with LabelsFileType naming the
        /// ImageFileTypeCode that goes with these bytes. The Ba, Nt, Sph and Sw results declare
        /// their own copy of this pair instead of inheriting it, so code typed to this class
        /// accepts only the Ang results.
        /// </summary>
        public byte[] Labels { get; set; }
        public ImageFileTypeCode LabelsFileType { get; set; }
    }

    /// <summary>
    /// Only Jpeg is numbered; the rest count up implicitly, Png 2 through TiffLabeled32 7.
    /// Inserting or reordering a member therefore renumbers every member after it.
    /// </summary>
    public enum ImageFileTypeCode
    {
        Jpeg=1,
        Png,
        Bmp,
        TiffGray8,
        TiffGray16,
        TiffFloat32,
        TiffLabeled32
    }

    public partial class AngNucleusMetrics
    {
    }

    public partial class BasicColorObject
    {
        /// <summary>
        /// Per-object record shared by the Ba colour, Ang nucleus, Nt and Sph colour results.
        /// Passed is stored beside the measurements, not computed from them here.
        /// </summary>
        public int Index { get; set; }
        public bool Passed { get; set; }
        public float CentroidX { get; set; }
        public float CentroidY { get; set; }
        public float Area { get; set; }
        public float Eccentricity { get; set; }
        public float IntegratedIntensity { get; set; }
    }

    public partial class AngNucleusMetricSetState
    {
        /// <summary>
        /// Same shape as the other MetricSetState classes: one swell-site pair keyed to one metrics
        /// object.
        /// </summary>
        public SwellSitePairState SwellSitePair { get; set; }
        public AngNucleusMetrics Metrics { get; set; }
    }

    public partial class SwellSitePairState
    {
        /// <summary>
        /// Both parts are references and may be null independently of each other.
        /// </summary>
        public SwellState Swell { get; set; }
        public SwellSiteState SwellSite { get; set; }
    }

    public partial class AngSkeletonMaskPayload : JobImagePayloadLite
    {
        /// <summary>
        /// AngSkeletonTaskResultState adds nothing to its base, so this result carries only the
        /// label bytes and their file type.
        /// </summary>
        public AngSkeletonTaskResultState TaskResult { get; set; }
        /// <summary>
        /// Int32 is the same type as int. The count is held on the payload, not in the result, and
        /// is not derived from the labels here.
        /// </summary>
        public Int32 PassFilterObjectCount { get; set; }
    }

    public partial class AngSkeletonTaskResultState : AngImageChannelTaskResultState
    {
    }

    public partial class AngTubeMaskPayload : JobImagePayloadLite
    {
        public AngTubeTaskResultState TaskResult { get; set; }
    }

    public partial class AngTubeTaskResultState : AngImageChannelTaskResultState
    {
        /// <summary>
        /// Tube objects and metrics sit beside the inherited Labels and LabelsFileType.
        /// </summary>
        public AngTubeObject[] Objects { get; set; }
        public AngTubeMetrics Metrics { get; set; }
    }

    public partial class AngTubeObject
    {
        public int Index { get; set; }
        public bool Passed { get; set; }
        public bool IsCluster { get; set; }
        public float Area { get; set; }
        public float Length { get; set; }
        public float MeanIntensity { get; set; }
        public int BranchPointCount { get; set; }
        public float WidthUniformity { get; set; }
        /// <summary>
        /// Nullable, unlike the other tube fields, so null (no count) stays distinct from zero.
        /// LengthPerNucleus and AreaPerNucleus are plain floats that default to 0, and nothing here
        /// computes them from this count.
        /// </summary>
        public int? NucleusCount { get; set; }
        public float Width { get; set; }
        public float LengthPerNucleus { get; set; }
        public float AreaPerNucleus { get; set; }
    }

    public partial class AngTubeMetrics
    {
    }

    public partial class AngTubeMetricSetState
    {
        public SwellSitePairState SwellSitePair { get; set; }
        public AngTubeMetrics Metrics { get; set; }
    }

    public partial class BaColorChannelTaskResultState
    {
        /// <summary>
        /// Repeats the Labels and LabelsFileType pair without a shared base. It names its lists
        /// ColorObjects and ColorMetrics, where the Ang results use Objects and Metrics.
        /// </summary>
        public byte[] Labels { get; set; }
        public ImageFileTypeCode LabelsFileType { get; set; }
        public BasicColorObject[] ColorObjects { get; set; }
        public BasicColorMetrics ColorMetrics { get; set; }
    }

    public partial class BasicColorMetrics : ChannelMetrics
    {
        /// <summary>
        /// Inherits Count from ChannelMetrics. ChemoColorMetricSetState reuses this same class for
        /// its metrics.
        /// </summary>
        public float Confluence_Percent { get; set; }
        public float ProcessedArea_umSq { get; set; }
        public float MeanEccentricity { get; set; }
        public float MeanIntensity { get; set; }
        public float TotalIntegratedIntensity_au { get; set; }
    }

    public partial class ChannelMetrics
    {
        /// <summary>
        /// Base shared by BasicColorMetrics, PhaseMetrics, SwColorMetrics and SwPhaseMetrics.
        /// SphColorMetrics, SphBfMetrics, SsaMetrics and SubPopMetrics declare their own Count
        /// instead, so code typed to ChannelMetrics reaches only the first four.
        /// </summary>
        public int Count { get; set; }
    }

    public partial class BaColorImagePayload : JobImagePayloadLite
    {
        public BaColorChannelTaskResultState TaskResult { get; set; }
    }

    public partial class BaPhaseChannelTaskResultState
    {
        /// <summary>
        /// Parallels BaColorChannelTaskResultState, holding PhaseObject records and PhaseMetrics in
        /// place of the colour ones.
        /// </summary>
        public byte[] Labels { get; set; }
        public ImageFileTypeCode LabelsFileType { get; set; }
        public PhaseObject[] PhaseObjects { get; set; }
        public PhaseMetrics PhaseMetrics { get; set; }
    }

    public partial class PhaseMetrics : ChannelMetrics
    {
        /// <summary>
        /// ChemoPhaseMetricSetState reuses this class. ProcessedArea here has no unit suffix,
        /// unlike ProcessedArea_umSq in BasicColorMetrics.
        /// </summary>
        public float FitScore { get; set; }
        public float Confluence_Percent { get; set; }
        public float ProcessedArea { get; set; }
        public float MeanEccentricity { get; set; }
        public float MeanEntropy { get; set; }
        public float MeanBrightness { get; set; }
    }

    public partial class BaPhaseImagePayload : JobImagePayloadLite
    {
        public BaPhaseChannelTaskResultState TaskResult { get; set; }
    }

    public partial class BackgroundImageInfoState
    {
        public ImageSizePixelsState Size { get; set; }
        public ImageFileTypeCode FileType { get; set; }
        /// <summary>
        /// Refers to a ScanVesselImageInfoState through a separate reference, which may be null.
        /// </summary>
        public ScanVesselImageInfoState SourceInfo { get; set; }
    }

    public partial class BackgroundImagePayload : BackgroundImagePayloadLite
    {
        /// <summary>
        /// The Lite base carries only ImageInfo; this subclass adds the encoded bytes, with
        /// ImageInfo.FileType naming the ImageFileTypeCode beside them.
        /// </summary>
        public byte[] ImageBytes { get; set; }
    }

    public partial class BackgroundImagePayloadLite
    {
        public BackgroundImageInfoState ImageInfo { get; set; }
    }

    public partial class BasicColorObjectTransport
    {
        /// <summary>
        /// Groups an object list under one Row0, Column0 and Site0 triple. The Nt transports share
        /// this shape with the fields declared in another order, and SphBfObjectTransport uses
        /// SphBfObject elements.
        /// </summary>
        public int Row0 { get; set; }
        public int Column0 { get; set; }
        public int Site0 { get; set; }
        public BasicColorObject[] Objects { get; set; }
    }

    public partial class BrightFieldImageChannelState : ImageChannelState
    {
    }

    public partial class ImageChannelState
    {
        /// <summary>
        /// Base for the phase, bright-field and colour channel states; only ColorImageChannelState
        /// adds fields.
        /// </summary>
        public bool Collected { get; set; }
    }

    public enum CalTestImageTypeCode
    {
        /// <summary>
        /// Both cal-test enums start at 1, so an unset property (0) matches no member.
        /// </summary>
        CalTestPhase = 1,
        CalTestColor = 2
    }

    public enum CalTestTypeCode
    {
        OpticsCalTest = 1,
        FlrCalTest = 2,
        SpatialCalTest = 3
    }

    /// <summary>
    /// Values equal the same-named JobImageTypeCode members (405, 407, 409, 411), so a cast between
    /// the two keeps the name. They interleave with the PreProc codes 404 to 410 of
    /// ChemoGrayImageTypeCode.
    /// </summary>
    public enum ChemoColorMaskTypeCode
    {
        ChemoColor1TopMask = 405,
        ChemoColor1BottomMask = 407,
        ChemoColor2TopMask = 409,
        ChemoColor2BottomMask = 411
    }

    public partial class ChemoColorMetricSetState
    {
        public SwellSitePairState SwellSitePair { get; set; }
        public BasicColorMetrics Metrics { get; set; }
    }

    /// <summary>
    /// Also equal to the JobImageTypeCode PreProc members. For example,
    /// (JobImageTypeCode)ChemoGrayImageTypeCode.ChemoColor2TopPreProc is 408, which is
    /// JobImageTypeCode.ChemoColor2TopPreProc.
    /// </summary>
    public enum ChemoGrayImageTypeCode
    {
        ChemoColor1TopPreProc = 404,
        ChemoColor1BottomPreProc = 406,
        ChemoColor2TopPreProc = 408,
        ChemoColor2BottomPreProc = 410
    }

    /// <summary>
    /// Each member takes its number from the phase or colour mask enum, so this combined enum
    /// follows them if they change: ChemoPhaseTopMask is 401 and ChemoColor1TopMask is 405.
    /// Converting from either source enum needs an explicit cast, and the result has the same name.
    /// </summary>
    public enum ChemoMaskTypeCode
    {
        ChemoPhaseTopMask = ChemoPhaseMaskTypeCode.ChemoPhaseTopMask,
        ChemoPhaseBottomMask = ChemoPhaseMaskTypeCode.ChemoPhaseBottomMask,
        ChemoColor1TopMask = ChemoColorMaskTypeCode.ChemoColor1TopMask,
        ChemoColor1BottomMask = ChemoColorMaskTypeCode.ChemoColor1BottomMask,
        ChemoColor2TopMask = ChemoColorMaskTypeCode.ChemoColor2TopMask,
        ChemoColor2BottomMask = ChemoColorMaskTypeCode.ChemoColor2BottomMask
    }

    public partial class ChemoMetricSetState
    {
        public SwellSitePairState SwellSitePair { get; set; }
        public ChemoMetrics Metrics { get; set; }
    }

    public partial class ChemoMetrics
    {
    }

    public enum ChemoPhaseMaskTypeCode
    {
        ChemoPhaseTopMask = 401,
        ChemoPhaseBottomMask = 402
    }

    public partial class ChemoPhaseMetricSetState
    {
        public SwellSitePairState SwellSitePair { get; set; }
        public PhaseMetrics Metrics { get; set; }
    }

    public partial class ColorImageChannelState : ImageChannelState
    {
        public string ColorName { get; set; }
        public int AcquisitionTime { get; set; }
        public int StareTime { get; set; }
        public int FrameCount { get; set; }
    }

    public partial class CubeAcquisitionTypeColorExclusionState
    {
        /// <summary>
        /// A raw int, not AcquisitionTypeCode, so a value such as 4 is accepted with no enum check.
        /// </summary>
        public int AcquisitionTypeID { get; set; }
        public bool IsInternalOnly { get; set; }
    }

    public partial class CubeState
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public CubeColorStateSet Colors { get; set; }
    }

    public partial class CubeColorStateSet
    {
        /// <summary>
        /// Has2Colors and Has3Colors are stored flags, set independently of whether Color2 and
        /// Color3 are null, so the flags and the slots can disagree.
        /// </summary>
        public CubeColorState Color1 { get; set; }
        public CubeColorState Color2 { get; set; }
        public CubeColorState Color3 { get; set; }
        public bool Has2Colors { get; set; }
        public bool Has3Colors { get; set; }
    }

    public partial class DateTimeScanPatternPair
    {
        /// <summary>
        /// Time is a DateTime struct, so an unset pair holds DateTime.MinValue rather than null.
        /// State is a reference and may be null.
        /// </summary>
        public DateTime Time { get; set; }
        public ScanPatternState State { get; set; }
    }

    public partial class ScanPatternState
    {
        public int ID { get; set; }
        public int ImagesPerSwell { get; set; }
        /// <summary>
        /// Defaults to 0, which is not a named ObjectiveMagnificationCode.
        /// </summary>
        public ObjectiveMagnificationCode Magnification { get; set; }
        public string Name { get; set; }
        public bool SamplePattern { get; set; }
        public SwellState[] Swells { get; set; }
        public int VesselTypeID { get; set; }
        /// <summary>
        /// Stored separately from SamplePattern; neither flag is derived from the other.
        /// </summary>
        public bool IsWholeWellSamplePattern { get; set; }
    }

    /// <summary>
    /// Codes run opposite to magnification: x20 is 1 and x04 is 3. Ordering by code therefore goes
    /// from highest to lowest power.
    /// </summary>
    public enum ObjectiveMagnificationCode
    {
        x20 = 1,
        x10 = 2,
        x04 = 3
    }

    /// <summary>
    /// Consecutive from 1 to 32 with no gaps, so every int in that range maps to a member. Any
    /// other int, including the default 0, casts to an unnamed value.
    /// </summary>
    public enum DeviceActivityTypeCode
    {
        Idle = 1,
        Scanning = 2,
        GatheringMetrics = 3,
        DeviceError = 4,
        FluorescenceCalibration = 5,
        ActivityPaused = 6,
        WarmingUp = 7,
        OpticsTest = 8,
        Restarting = 9,
        DiskNearlyFull = 10,
        DiskFull = 11,
        SelfTest = 12,
        Updating = 13,
        DatabaseNearlyFull = 14,
        DatabaseFull = 15,
        OpticsMismatchError = 16,
        FrontPanelOpen = 17,
        BadControllerFan = 18,
        HighCpuTemp = 19,
        HighPchTemp = 20,
        RaidDegraded = 21,
        RaidOffline = 22,
        RaidRebuilding = 23,
        PrintingVesselMarks = 24,
        StitchingImages = 25,
        FrontSpatialCalibration = 26,
        MiddleSpatialCalibration = 27,
        RearSpatialCalibration = 28,
        FrontSpatialConfirmTest = 29,
        MiddleSpatialConfirmTest = 30,
        RearSpatialConfirmTest = 31,
        LampHouseMismatchError = 32
    }

    public partial class DeviceTemperature
    {
        public DateTime DeviceDateTime { get; set; }
        public DeviceActivityTypeCode DeviceActivity { get; set; }
        /// <summary>
        /// Gantry temperature and PredictedTemp are plain floats that read 0 when unset. The
        /// optics, cube and camera values are nullable, so null there stays distinct from 0
        /// degrees.
        /// </summary>
        public float GantryBoardDegreesCelcius { get; set; }
        public Nullable<float> OpticsBoardDegreesCelcius { get; set; }
        public Nullable<float> CubeBoardDegreesCelcius { get; set; }
        public float PredictedTemp { get; set; }
        /// <summary>
        /// A plain int rather than AcquisitionTypeCode.
        /// </summary>
        public int AcquisitionTypeID { get; set; }
        public Nullable<float> CameraDegreesCelcius { get; set; }
    }

    /// <summary>
    /// DrawerTrayPositionCode below has the same names and numbers, so a cast between the two keeps
    /// Front, Middle and Rear. PrintingMarkEstimationInfo.DrawerPosition holds a string instead of
    /// either enum.
    /// </summary>
    public enum DrawerPositionCode
    {
        Front=1,
        Middle=2,
        Rear=3
    }

    public enum DrawerTrayPositionCode
    {
        Front = 1,
        Middle = 2,
        Rear = 3
    }

    public partial class Gen1ServerMetric
    {
        public MetricTypeState MetricType { get; set; }
        /// <summary>
        /// The DateTime property shares its name with the System.DateTime type it holds, which C#
        /// resolves by context. It is stored apart from ScanDateTime.
        /// </summary>
        public DateTime DateTime { get; set; }
        public DateTime ScanDateTime { get; set; }
        public Gen1ServerMetricDataSet MetricDataSet { get; set; }
    }

    public partial class MetricTypeState
    {
        public Int32 ID { get; set; }
        public Boolean Diagnostic { get; set; }
        public String Name { get; set; }
        public String Units { get; set; }
        /// <summary>
        /// MinRangeValue and MaxRangeValue are stored whatever FixedRange holds, and nothing here
        /// checks that the minimum is at most the maximum.
        /// </summary>
        public Boolean FixedRange { get; set; }
        public float MinRangeValue { get; set; }
        public float MaxRangeValue { get; set; }
    }

    public partial class Gen1ServerMetricDataSet
    {
        public int ImagesPerSwell { get; set; }
    }

    public partial class ImageChannelOnStateSet
    {
        /// <summary>
        /// Phase and the colour set are separate references. Each colour's On flag is independent
        /// of the others and of Phase.
        /// </summary>
        public ImageChannelColorOnStateSet Colors { get; set; }
        public ImageChannelOnState Phase { get; set; }
    }

    public partial class ImageChannelColorOnStateSet : ChannelTypeSetState
    {
        public ImageChannelColorOnState Color1 { get; set; }
        public ImageChannelColorOnState Color2 { get; set; }
        public ImageChannelColorOnState Color3 { get; set; }
    }

    public partial class ChannelTypeSetState
    {
    }

    public partial class ImageChannelColorOnState : ImageChannelOnState
    {
        /// <summary>
        /// Stored per state, so the slot a state sits in and its ChannelType are set separately. An
        /// unset value reads Uninitialized.
        /// </summary>
        public ColorChannelTypeCode ChannelType { get; set; }
    }

    public partial class ImageChannelOnState
    {
        public bool On { get; set; }
    }

    public enum ColorChannelTypeCode
    {
        /// <summary>
        /// Uninitialized is 0, the default of any enum field, so a freshly created state reads
        /// Uninitialized.
        /// </summary>
        Uninitialized = 0,
        C1 = 1,
        C2 = 2,
        C3 = 3
    }

    public partial class ImageMarkMetricState
    {
        public string MetricGroupName { get; set; }
        public MetricState Metric { get; set; }
    }

    public partial class MetricState
    {
        public DateTime ScanDateTime { get; set; }
        public DateTime DateTime { get; set; }
        public MetricTypeState MetricType { get; set; }
        /// <summary>
        /// Each entry carries its own Row, Column and Site. Columns is stored beside the array and
        /// is not derived from the entries here.
        /// </summary>
        public SwellMetricValuesState[] SwellValues { get; set; }
        public int Columns { get; set; }
    }

    public partial class SwellMetricValuesState
    {
        public int Row { get; set; }
        public int Column { get; set; }
        public int Site { get; set; }
        public float Value { get; set; }
    }

    public partial class ImagePyramidLevelState
    {
        public int Level0 { get; set; }
        /// <summary>
        /// SnSizeState is a class, so this can be null. ImageSize.Size_pixels, by contrast, is a
        /// System.Drawing.Size struct that defaults to 0 by 0.
        /// </summary>
        public SnSizeState Size_pixels { get; set; }
    }

    public partial class SnSizeState
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public partial class ImageSize
    {
        public Size Size_pixels { get; set; }
        public float MicronsPerPixel { get; set; }
    }

    public partial class ImageStackIdentifierState
    {
        public ScanVesselImageStackIdentifierState ScanVesselIdentifier { get; set; }
        public int JobID { get; set; }
    }

    public partial class ImageStackSetRemovalResultState
    {
        public bool Success { get; set; }
        public int ImageStackSetID { get; set; }
        /// <summary>
        /// Success and this array are separate fields. The array may be null or empty, and nothing
        /// here ties its contents to Success.
        /// </summary>
        public SearchProcDef[] OffendingProcDefs { get; set; }
        public JobTypeCode JobType { get; set; }
    }

    public partial class SearchProcDef
    {
        public string Name { get; set; }
        /// <summary>
        /// Magnification and Cube are plain strings, while JobType is typed as JobTypeCode.
        /// </summary>
        public string Magnification { get; set; }
        public JobTypeCode JobType { get; set; }
        public string Cube { get; set; }
        public int ID { get; set; }
        public string Creator { get; set; }
        /// <summary>
        /// The four channel flags are independent bools.
        /// </summary>
        public bool Color1On { get; set; }
        public bool Color2On { get; set; }
        public bool Color3On { get; set; }
        public bool PhaseOn { get; set; }
        public int CreatorID { get; set; }
        public ProcDefUsageTypeCode ProcDefUsageType { get; set; }
        public bool ReadOnly { get; set; }
        public DateTime LastModified { get; set; }
    }

    /// <summary>
    /// Consecutive from 1 to 14, so any value in that range names a member; 0 is unnamed.
    /// </summary>
    public enum JobTypeCode
    {
        Angiogenesis = 1,
        BasicAnalyzer = 2,
        ChemotaxisTop = 3,
        ChemotaxisTopBot = 4,
        NeuroTrack = 5,
        ScratchWound = 6,
        Spheroid = 7,
        Ssa = 8,
        SubPopulation = 9,
        SubPopGating = 10,
        Atp = 11,
        AdherentSubPopulation = 12,
        SpheroidInvasion = 13,
        OrganoidQC = 14
    }

    /// <summary>
    /// Standard is 1 and the rest count up implicitly (Demo 2, UserSealed 3, Imported 4), so
    /// declaration order fixes their numbers.
    /// </summary>
    public enum ProcDefUsageTypeCode
    {
        Standard = 1,
        Demo,
        UserSealed,
        Imported
    }

    /// <summary>
    /// Numbers are grouped by prefix in blocks of one hundred: Ang 201 to 203, Ba 301 to 308, Chemo
    /// 401 to 416, Nog 501 to 505, Sw 601 to 606, Sph 801 to 806, Ssa 901 to 903, and backgrounds
    /// 101 to 113. Members are declared out of numeric order, so their listing order says nothing
    /// about their values.
    /// </summary>
    public enum JobImageTypeCode
    {
        Color1BackgroundSinglePlane = 101,
        Color2BackgroundSinglePlane = 102,
        /// <summary>
        /// The Color3 background is 104, not 103, so the three backgrounds are not 100 plus a
        /// colour index.
        /// </summary>
        Color3BackgroundSinglePlane = 104,
        SwPhaseMask = 601,
        SwInitialWoundMask = 602,
        SwWoundMask = 603,
        BaPhaseMask = 301,
        BaColor1Mask = 302,
        BaColor2Mask = 303,
        /// <summary>
        /// The overlap masks are numbered in declaration order among the colour masks, so Color3 is
        /// 305, after Overlap12 at 304.
        /// </summary>
        BaOverlap12Mask = 304,
        BaColor3Mask = 305,
        BaOverlap123Mask = 306,
        BaOverlap13Mask = 307,
        BaOverlap23Mask = 308,
        AngTubeMask = 201,
        AngSkeletonMask = 202,
        AngNucleusMask = 203,
        NogPhaseNeuriteMask = 501,
        NogPhaseCellMask = 502,
        NogNucleusMask = 503,
        NogColorNeuriteMask = 504,
        NogColorCellMask = 505,
        ChemoPhaseTopMask = 401,
        ChemoPhaseBottomMask = 402,
        ChemoColor1TopPreProc = 404,
        /// <summary>
        /// Chemo backgrounds sit in the 1xx block (111 to 113), even though their PreProc and Mask
        /// neighbours are in 4xx.
        /// </summary>
        ChemoColor1TopBackground = 111,
        ChemoColor1TopMask = 405,
        ChemoColor1BottomPreProc = 406,
        ChemoColor1BottomMask = 407,
        ChemoColor2TopPreProc = 408,
        ChemoColor2TopBackground = 112,
        ChemoColor2TopMask = 409,
        ChemoColor2BottomPreProc = 410,
        ChemoColor2BottomMask = 411,
        /// <summary>
        /// Colour-3 chemo codes run 413 to 416 and skip 412. ChemoGrayImageTypeCode and
        /// ChemoColorMaskTypeCode have no colour-3 members, so none of them casts back to a named
        /// value there.
        /// </summary>
        ChemoColor3TopPreProc = 413,
        ChemoColor3TopBackground = 113,
        ChemoColor3TopMask = 414,
        ChemoColor3BottomPreProc = 415,
        ChemoColor3BottomMask = 416,
        SwColor1Mask = 604,
        SwColor2Mask = 605,
        SwColor3Mask = 606,
        SphBrightFieldMask = 801,
        SphColor1Mask = 802,
        SphColor2Mask = 803,
        /// <summary>
        /// SphColor3Mask is 806, declared before 804 and 805, so the Sph numbers do not follow
        /// declaration order.
        /// </summary>
        SphColor3Mask = 806,
        SphWholeObjectMask = 804,
        SphInvadingCellObjectMask = 805,
        SsaColor1Mask = 901,
        SsaColor2Mask = 902,
        SsaColor3Mask = 903,
        SubPopPhaseMask = 1001,
        SubPopGatingPhaseMask = 1002,
        AdherentSeedMask = 1051,
        AdherentConfluenceMask = 1052,
        SubPopGatingMask = 1101,
        AtpPhaseMask = 1201,
        AtpColorMask = 1202,
        AtpRatioImage = 1203,
        AtpRatioCorrectedImage = 1204,
        OqcBrightFieldMask = 1401,
        CorrectedBrightFieldImage = 1402
    }

    public enum JobStatusTypeCode
    {
        Incomplete = 1,
        Complete = 2,
        CompleteWithErrors = 3,
        Continuing = 4,
        CompleteCantDo = 5,
        LicenseExpired = 6
    }

    public partial class NtCellObjectTransport
    {
        /// <summary>
        /// Holds PhaseObject records, where the other Nt transports hold BasicColorObject.
        /// </summary>
        public int Column0 { get; set; }
        public PhaseObject[] Objects { get; set; }
        public int Row0 { get; set; }
        public int Site0 { get; set; }
    }

    public partial class NtColorCellMaskPayload : JobImagePayloadLite
    {
        public NtColorCellMaskTaskResultState TaskResult { get; set; }
        /// <summary>
        /// Typed as ScanVesselImageTypeCode, not JobImageTypeCode, so its numbers come from that
        /// enum: Color1SinglePlane is 2 there.
        /// </summary>
        public ScanVesselImageTypeCode ImageTypeCode { get; set; }
        public int PassFilterObjectCount { get; set; }
    }

    public partial class NtColorCellMaskTaskResultState : NtCellMaskTaskResultState
    {
        /// <summary>
        /// Labels come from NtCellMaskTaskResultState. The colour and phase cell results differ
        /// only in the element type of Objects.
        /// </summary>
        public BasicColorObject[] Objects { get; set; }
    }

    public partial class NtCellMaskTaskResultState
    {
        public byte[] Labels { get; set; }
        public ImageFileTypeCode LabelsFileType { get; set; }
    }

    /// <summary>
    /// Numbers are not in declaration order and skip 11, 12 and 14. Color3SinglePlane is 17 and the
    /// chemo colour-3 images are 18 and 19, so a cast from a gap value gives an unnamed member.
    /// </summary>
    public enum ScanVesselImageTypeCode
    {
        PhaseSinglePlane = 1,
        Color1SinglePlane = 2,
        Color2SinglePlane = 3,
        Color3SinglePlane = 17,
        BrightFieldSinglePlane = 13,
        BrightFieldZStandardDeviation = 15,
        BrightFieldZMax = 20,
        AdherentSubPopSeed = 16,
        ChemoPhaseTop = 4,
        ChemoPhaseBottom = 5,
        ChemoColor1Top = 6,
        ChemoColor1Bottom = 7,
        ChemoColor2Top = 8,
        ChemoColor2Bottom = 9,
        ChemoColor3Top = 18,
        ChemoColor3Bottom = 19,
        ChemoAcquisitionPoreMask = 10
    }

    public partial class NtColorCellObjectTransport
    {
        public int Column0 { get; set; }
        public BasicColorObject[] Objects { get; set; }
        public int Row0 { get; set; }
        public int Site0 { get; set; }
    }

    public partial class NtMetricSetState
    {
        public SwellSitePairState SwellSitePair { get; set; }
        public NtMetrics Metrics { get; set; }
    }

    public partial class NtNeuriteMaskPayload : JobImagePayloadLite
    {
        public NtNeuriteMaskTaskResultState TaskResult { get; set; }
    }

    public partial class NtNeuriteMaskTaskResultState
    {
        /// <summary>
        /// Only mask bytes, with no file-type code beside them, unlike the Labels results.
        /// </summary>
        public byte[] Mask { get; set; }
    }

    public partial class NtNucleusMaskPayload : JobImagePayloadLite
    {
        /// <summary>
        /// Same shape as NtColorCellMaskPayload, but its result type does not derive from
        /// NtCellMaskTaskResultState and declares its own Labels pair.
        /// </summary>
        public NtNucleusMaskTaskResultState TaskResult { get; set; }
        public ScanVesselImageTypeCode ImageTypeCode { get; set; }
        public int PassFilterObjectCount { get; set; }
    }

    public partial class NtNucleusMaskTaskResultState
    {
        public byte[] Labels { get; set; }
        public ImageFileTypeCode LabelsFileType { get; set; }
        public BasicColorObject[] Objects { get; set; }
    }

    public partial class NtNucleusObjectTransport
    {
        public int Column0 { get; set; }
        public BasicColorObject[] Objects { get; set; }
        public int Row0 { get; set; }
        public int Site0 { get; set; }
    }

    public partial class NtPhaseCellMaskPayload : JobImagePayloadLite
    {
        /// <summary>
        /// Unlike the colour cell payload, this one has no ImageTypeCode.
        /// </summary>
        public NtPhaseCellMaskTaskResultState TaskResult { get; set; }
        public int PassFilterObjectCount { get; set; }
    }

    public partial class NtPhaseCellMaskTaskResultState : NtCellMaskTaskResultState
    {
        public PhaseObject[] Objects { get; set; }
    }

    public partial class PhaseImageChannelState : ImageChannelState
    {
    }

    public partial class PrintingMarkEstimationInfo
    {
        /// <summary>
        /// CanMark and IsDeviceReady are separately stored flags. Both durations are doubles in
        /// seconds, and nothing here compares them.
        /// </summary>
        public bool CanMark { get; set; }
        public bool IsDeviceReady { get; set; }
        public double MarkingDuration_sec { get; set; }
        public double TimeTillNextScan_sec { get; set; }
        /// <summary>
        /// A string rather than DrawerPositionCode, so comparing it with that enum needs parsing
        /// first.
        /// </summary>
        public string DrawerPosition { get; set; }
        public DeviceActivityTypeCode DeviceActivity { get; set; }
    }

    public enum PrintingMarkTypeCode
    {
        Square = 1,
        Circle = 2
    }

    public partial class ProcDefImageStackState
    {
        /// <summary>
        /// ID and ImageStackSetID are distinct ints. ColorUnmixes may be null or empty.
        /// </summary>
        public int ID { get; set; }
        public int ImageStackSetID { get; set; }
        public ScanVesselImageStackIdentifierState Identifier { get; set; }
        public VesselUnmixPairState[] ColorUnmixes { get; set; }
        public ProcDefImageStackVesselState StackVessel { get; set; }
        public ProcDefImageStackChipState ChipInfo { get; set; }
    }

    public partial class VesselUnmixPairState
    {
        /// <summary>
        /// Recipient and Contributor are both colour channel codes, and nothing here stops them
        /// being equal or Uninitialized. ValueRatio has no range check.
        /// </summary>
        public ColorChannelTypeCode Recipient { get; set; }
        public ColorChannelTypeCode Contributor { get; set; }
        public float ValueRatio { get; set; }
    }

    public partial class ProcDefImageStackVesselState
    {
        public VesselDataRow Vessel { get; set; }
        public ImageSiteVesselType VesselType { get; set; }
        public VesselDocumentationDataRow VesselDocumentation { get; set; }
    }

    public partial class VesselDataRow
    {
        /// <summary>
        /// A byte, where other records use int for this ID, so it holds 0 to 255. Every
        /// AcquisitionTypeCode number (up to 14) fits, but an int above 255 cast in an unchecked
        /// context wraps: 300 becomes 44.
        /// </summary>
        public byte AcquisitionTypeID { get; set; }
        public int Height_pixels { get; set; }
        public float MicronsPerPixel { get; set; }
        public int Width_pixels { get; set; }
        /// <summary>
        /// DeletedAt and IsDeleted are stored separately, as are the two scan times and
        /// HasFirstAndLastScanDateTime. Setting one does not update the other.
        /// </summary>
        public DateTime? DeletedAt { get; set; }
        public DateTime? FirstScanDateTime { get; set; }
        public bool ImageMirrored { get; set; }
        public short ImageRotation { get; set; }
        public DateTime? LastScanDateTime { get; set; }
        public bool ImmutablesOn { get; set; }
        public int VesselDocumentationID { get; set; }
        public int VesselID { get; set; }
        public int VesselTypeID { get; set; }
        public bool WideMode { get; set; }
        /// <summary>
        /// The On flags and the Collects flags are two separate sets of four. ChannelCount is
        /// stored, not counted from either set.
        /// </summary>
        public bool PhaseOn { get; set; }
        public bool Color1On { get; set; }
        public bool Color2On { get; set; }
        public bool Color3On { get; set; }
        public bool CollectsPhase { get; set; }
        public bool CollectsColor1 { get; set; }
        public bool CollectsColor2 { get; set; }
        public bool CollectsColor3 { get; set; }
        public int ChannelCount { get; set; }
        public bool HasFirstAndLastScanDateTime { get; set; }
        public bool IsDeleted { get; set; }
    }

    public partial class ScanUltraLight
    {
        public DateTime ScanTime { get; set; }
        /// <summary>
        /// May be null or empty; only the scan time and these IDs are carried.
        /// </summary>
        public Int32[] VesselIDs { get; set; }
    }

    /// <summary>
    /// Each number equals the matching ScanVesselImageTypeCode member (Color1 2 to
    /// Color1SinglePlane 2, Color3 17 to Color3SinglePlane 17, chemo 6 to 9 and 18, 19), so a cast
    /// to that enum keeps the image kind. Casting a phase or bright-field code the other way gives
    /// an unnamed value.
    /// </summary>
    public enum ScanVesselColorImageTypeCode
    {
        Color1 = 2,
        Color2 = 3,
        Color3 = 17,
        ChemoColor1Top = 6,
        ChemoColor1Bottom = 7,
        ChemoColor2Top = 8,
        ChemoColor2Bottom = 9,
        ChemoColor3Top = 18,
        ChemoColor3Bottom = 19
    }

    public partial class ScanVesselImagePayloadState
    {
        /// <summary>
        /// Carries image info and a stage position like JobImagePayloadLite but does not derive
        /// from it, and adds the optics configuration.
        /// </summary>
        public ScanOpticsConfigState OpticsConfig { get; set; }
        public ScanVesselImageInfoState ImageInfo { get; set; }
        public string StagePosition { get; set; }
    }

    public partial class ScanOpticsConfigState : OpticsConfigState
    {
        /// <summary>
        /// Adds ID and CubeCreatedAt to OpticsConfigState, whereas ScheduleOpticsConfigState adds
        /// ID and UserName to the same base.
        /// </summary>
        public int ID { get; set; }
        public DateTime CubeCreatedAt { get; set; }
    }

    public partial class ScanVesselState : VesselState
    {
        public int ID { get; set; }
        public DateTime ScanTime { get; set; }
        public ScanVesselImageInfoState[] ImageInfos { get; set; }
        public ImagePyramidLevelState[] ImagePyramidLevels { get; set; }
        public Gen1ServerMetric[] Metrics { get; set; }
        public ImageMarkMetricState[] ImageMarkMetrics { get; set; }
        /// <summary>
        /// This and HasSvMetricsForCurrentScanDateTime are stored flags, not computed from Metrics
        /// or ImageMarkMetrics.
        /// </summary>
        public bool HasScanVesselMetrics { get; set; }
        public HardwareConfigState HardwareConfig { get; set; }
        public ScanOpticsConfigState OpticsConfig { get; set; }
        /// <summary>
        /// An int, while VesselDataRow.ImageRotation is a short.
        /// </summary>
        public int ImagePreSaveClockwiseRotation { get; set; }
        public bool HasSvMetricsForCurrentScanDateTime { get; set; }
    }

    public partial class ScheduleJobState
    {
        public int ID { get; set; }
        /// <summary>
        /// Typed, but a value outside 1 to 14 still casts in without error. ProcDefID and UserID
        /// are plain ints.
        /// </summary>
        public JobTypeCode JobType { get; set; }
        public int ProcDefID { get; set; }
        public string Notes { get; set; }
        public string Name { get; set; }
        public SwellState[] Swells { get; set; }
        public int UserID { get; set; }
    }

    public partial class ScheduleOpticsConfigState : OpticsConfigState
    {
        public int ID { get; set; }
        public string UserName { get; set; }
    }

    public partial class SearchProcDefImageStackSet
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public bool Phase { get; set; }
        /// <summary>
        /// The colour names are strings, while Color1On to Color3On are separate flags. Phase is a
        /// bool with no name string.
        /// </summary>
        public string Color1 { get; set; }
        public string Color2 { get; set; }
        public string Color3 { get; set; }
        public string Magnification { get; set; }
        public JobTypeCode JobType { get; set; }
        /// <summary>
        /// Stored, not derived from any list here.
        /// </summary>
        public int StackCount { get; set; }
        public bool Color1On { get; set; }
        public bool Color2On { get; set; }
        public bool Color3On { get; set; }
        public string Cube { get; set; }
        public string Creator { get; set; }
        public int CreatorID { get; set; }
        public bool AllChips { get; set; }
    }

    public partial class SearchVessel
    {
        public int VesselID { get; set; }
        public int VesselTypeID { get; set; }
        public string VesselTypeName { get; set; }
        public bool WideMode { get; set; }
        public ImageSize ImageSize { get; set; }
        /// <summary>
        /// Typed channel state and AcquisitionType sit beside the string colour names,
        /// Magnification, Cube and ScanTypeDisplayText; each is set separately.
        /// </summary>
        public ImageChannelOnStateSet Channels { get; set; }
        public VesselUnmixPairState[] ColorUnmixes { get; set; }
        /// <summary>
        /// Nullable, so a vessel with no scan time reads null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? FirstScanDateTime { get; set; }
        public DateTime? LastScanDateTime { get; set; }
        public VesselDocumentationState VesselDocumentation { get; set; }
        public AcquisitionTypeCode AcquisitionType { get; set; }
        public string Color1Name { get; set; }
        public string Color2Name { get; set; }
        public string Color3Name { get; set; }
        public string Magnification { get; set; }
        public string Cube { get; set; }
        public string ScanTypeDisplayText { get; set; }
    }

    public partial class VesselDocumentationState
    {
        /// <summary>
        /// Nullable, so null and 0 are distinct. Passage and UserID are not nullable and read 0
        /// when unset.
        /// </summary>
        public int? ID { get; set; }
        public string Label { get; set; }
        public string Notes { get; set; }
        public string CellType { get; set; }
        public int Passage { get; set; }
        public int UserID { get; set; }
        public string UserName { get; set; }
        public PlateMapState PlateMap { get; set; }
        public byte[] Version { get; set; }
    }

    public partial class PlateMapState
    {
        /// <summary>
        /// Raw bytes sit beside Info, and nothing here computes MapHash or MapHasCellType from
        /// them.
        /// </summary>
        public byte[] Bytes { get; set; }
        public PlateMapInfoState Info { get; set; }
    }

    public partial class PlateMapInfoState
    {
        public int ID { get; set; }
        public string MapHash { get; set; }
        public bool MapHasCellType { get; set; }
    }

    public partial class SphBfMetrics
    {
        /// <summary>
        /// Declares its own Count rather than deriving from ChannelMetrics. Colour values come in
        /// fixed Color1 to Color3 sets, both for the whole set and for the largest object.
        /// </summary>
        public float Color1MeanIntensity { get; set; }
        public float Color1TotalIntegratedIntensity { get; set; }
        public float Color2MeanIntensity { get; set; }
        public float Color2TotalIntegratedIntensity { get; set; }
        public float Color3MeanIntensity { get; set; }
        public float Color3TotalIntegratedIntensity { get; set; }
        public int Count { get; set; }
        public float LargestObjectArea { get; set; }
        public float LargestObjectColor1MeanIntensity { get; set; }
        public float LargestObjectColor1TotalIntegratedIntensity { get; set; }
        public float LargestObjectColor2MeanIntensity { get; set; }
        public float LargestObjectColor2TotalIntegratedIntensity { get; set; }
        public float LargestObjectColor3MeanIntensity { get; set; }
        public float LargestObjectColor3TotalIntegratedIntensity { get; set; }
        public float MeanEccentricity { get; set; }
        public float ProcessedArea_umSq { get; set; }
        public float TotalArea_umSq { get; set; }
        public float BrightfieldIntensity { get; set; }
    }

    public partial class SphBfObject
    {
        /// <summary>
        /// One integrated intensity per colour plus BrightfieldIntensity, stored per object.
        /// </summary>
        public float Area { get; set; }
        public float Color1IntegratedIntensity { get; set; }
        public float Color2IntegratedIntensity { get; set; }
        public float Color3IntegratedIntensity { get; set; }
        public float Eccentricity { get; set; }
        public int Index { get; set; }
        public bool Passed { get; set; }
        public float BrightfieldIntensity { get; set; }
    }

    public partial class SphBfObjectTransport
    {
        public int Row0 { get; set; }
        public int Column0 { get; set; }
        public int Site0 { get; set; }
        public SphBfObject[] Objects { get; set; }
    }

    public partial class SphBrightFieldChannelTaskResultState
    {
        public byte[] Labels { get; set; }
        public ImageFileTypeCode LabelsFileType { get; set; }
        public SphBfObject[] Objects { get; set; }
        public SphBfMetrics Metrics { get; set; }
    }

    public partial class SphBrightFieldMaskPayload : JobImagePayloadLite
    {
        public SphBrightFieldChannelTaskResultState TaskResult { get; set; }
    }

    public partial class SphBrightFieldMetricSetState
    {
        public SwellSitePairState SwellSitePair { get; set; }
        public SphBfMetrics Metrics { get; set; }
    }

    public partial class SphColorChannelTaskResultState
    {
        /// <summary>
        /// Uses BasicColorObject records with SphColorMetrics, which has no base class.
        /// </summary>
        public byte[] Labels { get; set; }
        public ImageFileTypeCode LabelsFileType { get; set; }
        public BasicColorObject[] Objects { get; set; }
        public SphColorMetrics Metrics { get; set; }
    }

    public partial class SphColorMetrics
    {
        public float MeanIntensity { get; set; }
        public float TotalIntegratedIntensity { get; set; }
        public int Count { get; set; }
        public float LargestObjectArea { get; set; }
        public float MeanEccentricity { get; set; }
        public float ProcessedArea_umSq { get; set; }
        public float TotalArea_umSq { get; set; }
    }

    public partial class SphColorMaskPayload : JobImagePayloadLite
    {
        public SphColorChannelTaskResultState TaskResult { get; set; }
    }

    public partial class SphColorMetricSetState
    {
        public SwellSitePairState SwellSitePair { get; set; }
        public SphColorMetrics Metrics { get; set; }
    }

    public partial class SsaColorChannelTaskResultState
    {
        /// <summary>
        /// Carries only this trace: no labels and no objects. A null array and an empty one are
        /// distinct.
        /// </summary>
        public float[] MeanIntensityTrace { get; set; }
    }

    public partial class SsaColorMaskPayload : JobImagePayloadLite
    {
        public SsaColorChannelTaskResultState TaskResult { get; set; }
    }

    public partial class SsaMetrics
    {
        /// <summary>
        /// Count is its own field here. MeanIntensities is an array beside the scalar
        /// MeanIntensity_au, and nothing here keeps the two consistent.
        /// </summary>
        public int Count { get; set; }
        public float TotalArea_umSq { get; set; }
        public float MeanArea { get; set; }
        public float MeanEccentricity { get; set; }
        public float MeanIntensity_au { get; set; }
        public float[] MeanIntensities { get; set; }
        public float MeanBurstRate_min { get; set; }
        public float MeanBurstDuration_sec { get; set; }
        public float MeanBurstStrength_au { get; set; }
        public float MeanCorrelation { get; set; }
        public float PercentageActiveCount { get; set; }
        public float ProcessedArea_umSq { get; set; }
    }

    public partial class SsaObject
    {
        public int Index { get; set; }
        public bool Passed { get; set; }
        public float Area { get; set; }
        public float Eccentricity { get; set; }
        /// <summary>
        /// An array per object, while MeanIntensity and the burst values are scalars stored next to
        /// it.
        /// </summary>
        public float[] Intensity { get; set; }
        public float MeanIntensity { get; set; }
        public float MaxBurstIntensity { get; set; }
        public float BurstRate { get; set; }
        public float BurstDuration { get; set; }
        public float BurstStrength { get; set; }
    }

    public partial class SubPopPhaseChannelTaskResultState
    {
        public byte[] Labels { get; set; }
        public ImageFileTypeCode LabelsFileType { get; set; }
        public SubPopObject[] SubPopObjects { get; set; }
        public SubPopMetrics SubPopMetrics { get; set; }
    }

    public partial class SubPopObject
    {
        public int Index { get; set; }
        public bool Passed { get; set; }
        public float Area { get; set; }
        /// <summary>
        /// A reference and may be null.
        /// </summary>
        public SubPopGate Gate { get; set; }
        public float Eccentricity { get; set; }
        public float Texture { get; set; }
        public float FLR1MeanIntensity { get; set; }
        public float FLR1IntegratedIntensity { get; set; }
        public float FLR2MeanIntensity { get; set; }
        public float FLR2IntegratedIntensity { get; set; }
        public float FLR3MeanIntensity { get; set; }
        public float FLR3IntegratedIntensity { get; set; }
    }

    public partial class SubPopGate
    {
        /// <summary>
        /// One bool per gated measure plus an int Class. The same type is used per object and in
        /// SubPopMetrics, and nothing here derives Class from the flags.
        /// </summary>
        public bool Area { get; set; }
        public bool Eccentricity { get; set; }
        public bool FLR1MeanIntensity { get; set; }
        public bool FLR2MeanIntensity { get; set; }
        public bool FLR3MeanIntensity { get; set; }
        public int Class { get; set; }
    }

    public partial class SubPopMetrics
    {
        /// <summary>
        /// Mean, mean-integrated and total integrated intensity are stored for each of the three
        /// FLR channels.
        /// </summary>
        public int Count { get; set; }
        public float TotalArea_umSq { get; set; }
        public float MeanArea_umSq { get; set; }
        public float MeanEccentricity { get; set; }
        public float MeanTexture_au { get; set; }
        public float MeanFLR1Intensity_au { get; set; }
        public float MeanFLR1IntegratedIntensity_au { get; set; }
        public float TotalFLR1IntegratedIntensity_au { get; set; }
        public float MeanFLR2Intensity_au { get; set; }
        public float MeanFLR2IntegratedIntensity_au { get; set; }
        public float TotalFLR2IntegratedIntensity_au { get; set; }
        public float MeanFLR3Intensity_au { get; set; }
        public float MeanFLR3IntegratedIntensity_au { get; set; }
        public float TotalFLR3IntegratedIntensity_au { get; set; }
        public SubPopGate Gate { get; set; }
        public float ProcessedArea_umSq { get; set; }
    }

    public partial class SubPopPhaseMaskImagePayload : JobImagePayloadLite
    {
        public SubPopPhaseChannelTaskResultState TaskResult { get; set; }
    }

    public partial class SwColorMaskImagePayload : JobImagePayloadLite
    {
        public SwColorTaskResultState TaskResult { get; set; }
    }

    public partial class SwColorTaskResultState
    {
        /// <summary>
        /// Unlike BaColorChannelTaskResultState, it carries no metrics; SwColorMetrics is a
        /// separate type.
        /// </summary>
        public byte[] Labels { get; set; }
        public ImageFileTypeCode LabelsFileType { get; set; }
        public BasicColorObject[] ColorObjects { get; set; }
    }

    public partial class SwColorMetrics : ChannelMetrics
    {
        /// <summary>
        /// WoundCount and TotalCount sit beside the inherited Count, and WoundCountPercentage is
        /// stored, not computed from the two counts.
        /// </summary>
        public int WoundCount { get; set; }
        public int TotalCount { get; set; }
        public float WoundConfluence { get; set; }
        public float WoundCellsArea_umSq { get; set; }
        public float TotalCellsArea_umSq { get; set; }
        public float WoundCountPercentage { get; set; }
        public float WoundCellsAreaPercentage { get; set; }
    }

    public partial class SwInitialWoundMaskImagePayload : JobImagePayloadLite
    {
        /// <summary>
        /// Unlike the other payloads, Mask and Objects sit on the payload itself, and TaskResult
        /// holds only the density threshold, bias and pass-filter count.
        /// </summary>
        public byte[] Mask { get; set; }
        public PhaseObject[] Objects { get; set; }
        public SwInitialWoundMaskTaskResultState TaskResult { get; set; }
    }

    public partial class SwInitialWoundMaskTaskResultState
    {
        public float RelativeWoundDensityThreshold { get; set; }
        public float RelativeWoundDensityBias { get; set; }
        public int PassFilterObjectCount { get; set; }
    }

    public partial class SwMetricSetState
    {
        public SwellSitePairState SwellSitePair { get; set; }
        public SwMetrics Metrics { get; set; }
    }

    public partial class SwMetrics
    {
        /// <summary>
        /// Typed by ISwPhaseMetrics and ISwColorMetrics, not by the concrete SwPhaseMetrics and
        /// SwColorMetrics classes declared here, with one colour slot per channel.
        /// </summary>
        public ISwPhaseMetrics PhaseMetrics { get; set; }
        public ISwColorMetrics Color1Metrics { get; set; }
        public ISwColorMetrics Color2Metrics { get; set; }
        public ISwColorMetrics Color3Metrics { get; set; }
    }

    public partial class SwPhaseMaskImagePayload : JobImagePayloadLite
    {
        public SwPhaseMaskTaskResultState TaskResult { get; set; }
    }

    public partial class SwPhaseMaskTaskResultState
    {
        public byte[] Labels { get; set; }
        public ImageFileTypeCode LabelsFileType { get; set; }
        public PhaseObject[] Objects { get; set; }
    }

    public partial class SwPhaseMetrics : ChannelMetrics
    {
        public float Width { get; set; }
        public float Confluence { get; set; }
        public float RelativeWoundDensity { get; set; }
        public float FitScore { get; set; }
        /// <summary>
        /// ObjectCount is stored separately from the inherited Count.
        /// </summary>
        public int ObjectCount { get; set; }
    }

    public partial class SwWoundMaskImagePayload : JobImagePayloadLite
    {
        public SwWoundMaskTaskResultState TaskResult { get; set; }
    }

    public partial class SwWoundMaskTaskResultState
    {
        public byte[] Mask { get; set; }
        public PhaseObject[] Objects { get; set; }
        /// <summary>
        /// Reuses SwInitialWoundMaskTaskResultState, so the threshold, bias and pass count travel
        /// with this later mask.
        /// </summary>
        public SwInitialWoundMaskTaskResultState InitialWoundMaskValues { get; set; }
    }

    public partial class TemplateImageMarkGroup
    {
        public int ImageMarkGroupID { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// An ARGB value packed into a signed int, as System.Drawing.Color.FromArgb and ToArgb use.
        /// Opaque colours are negative: 0xFF0000FF (opaque blue) is -16776961.
        /// </summary>
        public int GroupColorArgb { get; set; }
    }

    public partial class UnmixPairState
    {
        public float C1 { get; set; }
        public float C2 { get; set; }
    }

    /// <summary>
    /// Numbers rise from Guest 1 to Admin 4, so level &gt;= StandardUser holds only for
    /// StandardUser and Admin. 0 is unnamed.
    /// </summary>
    public enum UserPermissionLevelTypeCode
    {
        Guest = 1,
        LimitedUser = 2,
        StandardUser = 3,
        Admin = 4
    }

    public partial class VesselImageMarkGroup : TemplateImageMarkGroup
    {
        /// <summary>
        /// Adds the owning VesselID to the inherited group fields.
        /// </summary>
        public int VesselID { get; set; }
    }

    public enum VesselTypeCategoryCode
    {
        /// <summary>
        /// Written in hex but not bit flags: Slide (0x3) equals Plate | Dish, so a test with &amp;
        /// against Plate or Dish also matches Slide.
        /// </summary>
        Plate = 0x1,
        Dish = 0x2,
        Slide = 0x3,
        Flask = 0x4
    }

    public partial class VesselTypeState : ImpliedTypeVesselTypeState
    {
        /// <summary>
        /// An int stored beside the inherited Magnification enum; the two are set separately.
        /// </summary>
        public VesselTypeCategoryCode TypeCode { get; set; }
        public int ObjectiveMagnificationTypeID { get; set; }
    }

    public partial class ImpliedTypeVesselTypeState
    {
        /// <summary>
        /// SizeInSwells is an integer Size, while SwellSize, SwellSeparation, Offset and
        /// FieldOfView are float SizeF or PointF structs that default to zero. ValidSwells,
        /// CatalogEntries and ValidVesselScanTypesCodes are arrays that may be null.
        /// </summary>
        public int ID { get; set; }
        public string Name { get; set; }
        public SwellState[] ValidSwells { get; set; }
        public SizeF SwellSize { get; set; }
        public Size SizeInSwells { get; set; }
        public SizeF SwellSeparation { get; set; }
        public PointF Offset { get; set; }
        public float GrowthArea { get; set; }
        public float GrowthSurfaceThickness { get; set; }
        public VertexList OuterVertices { get; set; }
        public VertexList InnerVertices { get; set; }
        public string[] CatalogEntries { get; set; }
        public string ManufacturerName { get; set; }
        public AcquisitionTypeCode[] ValidVesselScanTypesCodes { get; set; }
        /// <summary>
        /// These three are nullable, so null stays distinct from a depth of 0 or a shape code of 0.
        /// </summary>
        public float? PlateWellDepth { get; set; }
        public WellShapeTypeCode? WellShape { get; set; }
        public float? FlaskLipDepth { get; set; }
        public SizeF FieldOfView { get; set; }
        public float Thickness { get; set; }
        public ObjectiveMagnificationCode Magnification { get; set; }
        public bool Available { get; set; }
    }

    public partial class VertexList
    {
    }

    /// <summary>
    /// Values are 0x1 and 0x2 with no 0, so a non-nullable copy left unset holds an unnamed 0; the
    /// nullable WellShape above reads null instead.
    /// </summary>
    public enum WellShapeTypeCode
    {
        Rectangular = 0x1,
        Round       = 0x2
    }
}
