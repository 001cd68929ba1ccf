using System;
using System.Drawing;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    public partial class AboutDeviceDetails
    {
        public string IncuCyteBuild { get; set; }
        public string WebServiceVersion { get; set; }
        public string DeviceDetails { get; set; }
    }

    public partial class AngNucleusMaskPayload : JobImagePayloadLite
    {
        public AngNucleusTaskResultState TaskResult { get; set; }
    }

    public partial class JobImagePayloadLite
    {
        public JobImageInfoState ImageInfo { get; set; }
        public string StagePosition { get; set; }
    }

    public partial class AngNucleusTaskResultState : AngImageChannelTaskResultState
    {
        public AngNucleusMetrics Metrics { get; set; }
        public BasicColorObject[] Objects { get; set; }
    }

    public partial class AngImageChannelTaskResultState
    {
        public byte[] Labels { get; set; }
        public ImageFileTypeCode LabelsFileType { get; set; }
    }

    public partial class AngNucleusMetrics
    {
    }

    public partial class BasicColorObject
    {
        public int Index { get; set; }
        public bool Passed { get; set; }
        public float CentroidX { get; set; }
        public float CentroidY { get; set; }
        public float Area { get; set; }
        public float Eccentricity { get; set; }
        public float IntegratedIntensity { get; set; }
    }

    public partial class AngSkeletonMaskPayload : JobImagePayloadLite
    {
        public AngSkeletonTaskResultState TaskResult { get; set; }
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
        public int? NucleusCount { get; set; }
        public float Width { get; set; }
        public float LengthPerNucleus { get; set; }
        public float AreaPerNucleus { get; set; }
    }

    public partial class AngTubeMetrics
    {
    }

    public partial class BaColorImagePayload : JobImagePayloadLite
    {
        public BaColorChannelTaskResultState TaskResult { get; set; }
    }

    public partial class BaColorChannelTaskResultState
    {
        public byte[] Labels { get; set; }
        public ImageFileTypeCode LabelsFileType { get; set; }
        public BasicColorObject[] ColorObjects { get; set; }
        public BasicColorMetrics ColorMetrics { get; set; }
    }

    public partial class BasicColorMetrics : ChannelMetrics
    {
        public float Confluence_Percent { get; set; }
        public float MeanEccentricity { get; set; }
        public float MeanIntensity { get; set; }
        public float TotalIntegratedIntensity_au { get; set; }
    }

    public partial class ChannelMetrics
    {
        public int Count { get; set; }
    }

    public partial class BaPhaseImagePayload : JobImagePayloadLite
    {
        public BaPhaseChannelTaskResultState TaskResult { get; set; }
    }

    public partial class BaPhaseChannelTaskResultState
    {
        public byte[] Labels { get; set; }
        public ImageFileTypeCode LabelsFileType { get; set; }
        public PhaseObject[] PhaseObjects { get; set; }
        public PhaseMetrics PhaseMetrics { get; set; }
    }

    public partial class PhaseMetrics : ChannelMetrics
    {
        public float FitScore { get; set; }
        public float Confluence_Percent { get; set; }
        public float ProcessedArea { get; set; }
        public float MeanEccentricity { get; set; }
        public float MeanEntropy { get; set; }
        public float MeanBrightness { get; set; }
    }

    public partial class BackgroundImagePayload : BackgroundImagePayloadLite
    {
        public byte[] ImageBytes { get; set; }
    }

    public partial class BackgroundImagePayloadLite
    {
        public BackgroundImageInfoState ImageInfo { get; set; }
    }

    public partial class BackgroundImageInfoState
    {
        public ImageSizePixelsState Size { get; set; }
        public ImageFileTypeCode FileType { get; set; }
        public ScanVesselImageInfoState SourceInfo { get; set; }
    }

    public partial class BasicColorObjectTransport
    {
        public int Row0 { get; set; }
        public int Column0 { get; set; }
        public int Site0 { get; set; }
        public BasicColorObject[] Objects { get; set; }
    }

    public partial class ChemoColorMetricSetState
    {
        public SwellSitePairState SwellSitePair { get; set; }
        public BasicColorMetrics Metrics { get; set; }
    }

    public partial class SwellSitePairState
    {
        public SwellState Swell { get; set; }
        public SwellSiteState SwellSite { get; set; }
    }

    public partial class ChemoMetricSetState
    {
        public SwellSitePairState SwellSitePair { get; set; }
        public ChemoMetrics Metrics { get; set; }
    }

    public partial class ChemoMetrics
    {
    }

    public partial class ChemoPhaseMetricSetState
    {
        public SwellSitePairState SwellSitePair { get; set; }
        public PhaseMetrics Metrics { get; set; }
    }

    public partial class CubeColorStateSet
    {
        public bool Has2Colors { get; set; }
        public bool Has3Colors { get; set; }
    }

    public partial class DateTimeScanPatternPair
    {
        public DateTime Time { get; set; }
        public ScanPatternState State { get; set; }
    }

    public partial class DeviceTemperature
    {
        public DateTime DeviceDateTime { get; set; }
        public DeviceActivityTypeCode DeviceActivity { get; set; }
        public float GantryBoardDegreesCelcius { get; set; }
        public Nullable<float> OpticsBoardDegreesCelcius { get; set; }
        public Nullable<float> CubeBoardDegreesCelcius { get; set; }
        public float PredictedTemp { get; set; }
        public int AcquisitionTypeID { get; set; }
        public Nullable<float> CameraDegreesCelcius { get; set; }
    }

    public enum DrawerTrayPositionCode
    {
        Front = 1,
        Middle = 2,
        Rear = 3
    }

    public partial class Gen1ServerMetric
    {
    }

    public partial class ImageChannelOnStateSet
    {
        public ImageChannelColorOnStateSet Colors { get; set; }
        public ImageChannelOnState Phase { get; set; }
    }

    public partial class ImageChannelColorOnStateSet : ChannelTypeSetState
    {
    }

    public partial class ChannelTypeSetState
    {
    }

    public partial class ImageChannelOnState
    {
        public bool On { get; set; }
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
        public SwellMetricValuesState[] SwellValues { get; set; }
        public int Columns { get; set; }
    }

    public partial class MetricTypeState
    {
        public Int32 ID { get; set; }
        public Boolean Diagnostic { get; set; }
        public String Name { get; set; }
        public String Units { get; set; }
        public Boolean FixedRange { get; set; }
        public float MinRangeValue { get; set; }
        public float MaxRangeValue { get; set; }
    }

    public partial class SwellMetricValuesState
    {
        public int Row { get; set; }
        public int Column { get; set; }
        public int Site { get; set; }
        public float Value { get; set; }
    }

    public partial class ImageStackSetRemovalResultState
    {
        public bool Success { get; set; }
        public int ImageStackSetID { get; set; }
        public SearchProcDef[] OffendingProcDefs { get; set; }
        public JobTypeCode JobType { get; set; }
    }

    public partial class SearchProcDef
    {
        public string Name { get; set; }
        public string Magnification { get; set; }
        public JobTypeCode JobType { get; set; }
        public string Cube { get; set; }
        public int ID { get; set; }
        public string Creator { get; set; }
        public bool Color1On { get; set; }
        public bool Color2On { get; set; }
        public bool Color3On { get; set; }
        public bool PhaseOn { get; set; }
        public int CreatorID { get; set; }
        public ProcDefUsageTypeCode ProcDefUsageType { get; set; }
        public bool ReadOnly { get; set; }
        public DateTime LastModified { get; set; }
    }

    public enum ProcDefUsageTypeCode
    {
        Standard = 1,
        Demo,
        UserSealed,
        Imported
    }

    public partial class NtCellObjectTransport
    {
        public int Column0 { get; set; }
        public PhaseObject[] Objects { get; set; }
        public int Row0 { get; set; }
        public int Site0 { get; set; }
    }

    public partial class NtColorCellMaskPayload : JobImagePayloadLite
    {
        public NtColorCellMaskTaskResultState TaskResult { get; set; }
        public ScanVesselImageTypeCode ImageTypeCode { get; set; }
        public int PassFilterObjectCount { get; set; }
    }

    public partial class NtColorCellMaskTaskResultState : NtCellMaskTaskResultState
    {
        public BasicColorObject[] Objects { get; set; }
    }

    public partial class NtCellMaskTaskResultState
    {
        public byte[] Labels { get; set; }
        public ImageFileTypeCode LabelsFileType { get; set; }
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
        public byte[] Mask { get; set; }
    }

    public partial class NtNucleusMaskPayload : JobImagePayloadLite
    {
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
        public NtPhaseCellMaskTaskResultState TaskResult { get; set; }
        public int PassFilterObjectCount { get; set; }
    }

    public partial class NtPhaseCellMaskTaskResultState : NtCellMaskTaskResultState
    {
        public PhaseObject[] Objects { get; set; }
    }

    public partial class PlateMapState
    {
        public byte[] Bytes { get; set; }
        public PlateMapInfoState Info { get; set; }
    }

    public partial class PlateMapInfoState
    {
        public int ID { get; set; }
        public string MapHash { get; set; }
        public bool MapHasCellType { get; set; }
    }

    public partial class PrintingMarkEstimationInfo
    {
        public bool CanMark { get; set; }
        public bool IsDeviceReady { get; set; }
        public double MarkingDuration_sec { get; set; }
        public double TimeTillNextScan_sec { get; set; }
        public string DrawerPosition { get; set; }
        public DeviceActivityTypeCode DeviceActivity { get; set; }
    }

    public partial class ProcDefImageStackVesselState
    {
        public VesselDataRow Vessel { get; set; }
        public ImageSiteVesselType VesselType { get; set; }
        public VesselDocumentationDataRow VesselDocumentation { get; set; }
    }

    public partial class VesselDataRow
    {
        public byte AcquisitionTypeID { get; set; }
        public int Height_pixels { get; set; }
        public float MicronsPerPixel { get; set; }
        public int Width_pixels { get; set; }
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
        public Int32[] VesselIDs { get; set; }
    }

    public partial class ScanVesselImagePayloadState
    {
        public ScanOpticsConfigState OpticsConfig { get; set; }
        public ScanVesselImageInfoState ImageInfo { get; set; }
        public string StagePosition { get; set; }
    }

    public partial class ScanOpticsConfigState : OpticsConfigState
    {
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
        public bool HasScanVesselMetrics { get; set; }
        public HardwareConfigState HardwareConfig { get; set; }
        public ScanOpticsConfigState OpticsConfig { get; set; }
        public int ImagePreSaveClockwiseRotation { get; set; }
        public bool HasSvMetricsForCurrentScanDateTime { get; set; }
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
        public string Color1 { get; set; }
        public string Color2 { get; set; }
        public string Color3 { get; set; }
        public string Magnification { get; set; }
        public JobTypeCode JobType { get; set; }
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
        public ImageChannelOnStateSet Channels { get; set; }
        public VesselUnmixPairState[] ColorUnmixes { get; set; }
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

    public partial class VesselUnmixPairState
    {
        public ColorChannelTypeCode Recipient { get; set; }
        public ColorChannelTypeCode Contributor { get; set; }
        public float ValueRatio { get; set; }
    }

    public enum ColorChannelTypeCode
    {
        Uninitialized = 0,
        C1 = 1,
        C2 = 2,
        C3 = 3
    }

    public partial class SnSizeState
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public partial class SphBfObjectTransport
    {
        public int Row0 { get; set; }
        public int Column0 { get; set; }
        public int Site0 { get; set; }
        public SphBfObject[] Objects { get; set; }
    }

    public partial class SphBfObject
    {
        public float Area { get; set; }
        public float Color1IntegratedIntensity { get; set; }
        public float Color2IntegratedIntensity { get; set; }
        public float Color3IntegratedIntensity { get; set; }
        public float Eccentricity { get; set; }
        public int Index { get; set; }
        public bool Passed { get; set; }
        public float BrightfieldIntensity { get; set; }
    }

    public partial class SphBrightFieldMaskPayload : JobImagePayloadLite
    {
        public SphBrightFieldChannelTaskResultState TaskResult { get; set; }
    }

    public partial class SphBrightFieldChannelTaskResultState
    {
        public byte[] Labels { get; set; }
        public ImageFileTypeCode LabelsFileType { get; set; }
        public SphBfObject[] Objects { get; set; }
        public SphBfMetrics Metrics { get; set; }
    }

    public partial class SphBfMetrics
    {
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
        public float TotalArea_umSq { get; set; }
        public float BrightfieldIntensity { get; set; }
    }

    public partial class SphBrightFieldMetricSetState
    {
        public SwellSitePairState SwellSitePair { get; set; }
        public SphBfMetrics Metrics { get; set; }
    }

    public partial class SphColorMaskPayload : JobImagePayloadLite
    {
        public SphColorChannelTaskResultState TaskResult { get; set; }
    }

    public partial class SphColorChannelTaskResultState
    {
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
        public float TotalArea_umSq { get; set; }
    }

    public partial class SphColorMetricSetState
    {
        public SwellSitePairState SwellSitePair { get; set; }
        public SphColorMetrics Metrics { get; set; }
    }

    public partial class SsaColorMaskPayload : JobImagePayloadLite
    {
        public SsaColorChannelTaskResultState TaskResult { get; set; }
    }

    public partial class SsaColorChannelTaskResultState
    {
        public float[] MeanIntensityTrace { get; set; }
    }

    public partial class SubPopPhaseMaskImagePayload : JobImagePayloadLite
    {
        public SubPopPhaseChannelTaskResultState TaskResult { get; set; }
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
        public bool Area { get; set; }
        public bool Eccentricity { get; set; }
        public bool FLR1MeanIntensity { get; set; }
        public bool FLR2MeanIntensity { get; set; }
        public bool FLR3MeanIntensity { get; set; }
        public int Class { get; set; }
    }

    public partial class SubPopMetrics
    {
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
    }

    public partial class SwColorMaskImagePayload : JobImagePayloadLite
    {
        public SwColorTaskResultState TaskResult { get; set; }
    }

    public partial class SwColorTaskResultState
    {
        public byte[] Labels { get; set; }
        public ImageFileTypeCode LabelsFileType { get; set; }
        public BasicColorObject[] ColorObjects { get; set; }
    }

    public partial class SwInitialWoundMaskImagePayload : JobImagePayloadLite
    {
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

    public partial class SwWoundMaskImagePayload : JobImagePayloadLite
    {
        public SwWoundMaskTaskResultState TaskResult { get; set; }
    }

    public partial class SwWoundMaskTaskResultState
    {
        public byte[] Mask { get; set; }
        public PhaseObject[] Objects { get; set; }
        public SwInitialWoundMaskTaskResultState InitialWoundMaskValues { get; set; }
    }

    public partial class UnmixPairState
    {
        public float C1 { get; set; }
        public float C2 { get; set; }
    }

    public enum UserPermissionLevelTypeCode
    {
        Guest = 1,
        LimitedUser = 2,
        StandardUser = 3,
        Admin = 4
    }

    public partial class VertexList
    {
    }

    public enum WellShapeTypeCode
    {
        Rectangular = 0x1,
        Round       = 0x2
    }
}
