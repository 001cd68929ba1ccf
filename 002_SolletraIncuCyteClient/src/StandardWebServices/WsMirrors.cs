using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using System;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    public partial class ImageStackIdentifierState
    {
        public ScanVesselImageStackIdentifierState ScanVesselIdentifier { get; set; }
        public int JobID { get; set; }
    }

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

    public partial class VesselImageMarkGroup : TemplateImageMarkGroup
    {
        public int VesselID { get; set; }
    }

    public partial class TemplateImageMarkGroup
    {
        public int ImageMarkGroupID { get; set; }
        public string GroupName { get; set; }
        public int GroupColorArgb { get; set; }
    }

    public partial class VesselDocumentationState
    {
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

    public enum ObjectiveMagnificationCode
    {
        x20 = 1,
        x10 = 2,
        x04 = 3
    }

    public enum JobImageTypeCode
    {
        Color1BackgroundSinglePlane = 101,
        Color2BackgroundSinglePlane = 102,
        Color3BackgroundSinglePlane = 104,
        SwPhaseMask = 601,
        SwInitialWoundMask = 602,
        SwWoundMask = 603,
        BaPhaseMask = 301,
        BaColor1Mask = 302,
        BaColor2Mask = 303,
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
        ChemoColor1TopBackground = 111,
        ChemoColor1TopMask = 405,
        ChemoColor1BottomPreProc = 406,
        ChemoColor1BottomMask = 407,
        ChemoColor2TopPreProc = 408,
        ChemoColor2TopBackground = 112,
        ChemoColor2TopMask = 409,
        ChemoColor2BottomPreProc = 410,
        ChemoColor2BottomMask = 411,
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

    public partial class ImageSize
    {
        public Size Size_pixels { get; set; }
        public float MicronsPerPixel { get; set; }
    }

    public enum DrawerPositionCode
    {
        Front=1,
        Middle=2,
        Rear=3
    }

    public enum ChemoPhaseMaskTypeCode
    {
        ChemoPhaseTopMask = 401,
        ChemoPhaseBottomMask = 402
    }

    public enum ChemoMaskTypeCode
    {
        ChemoPhaseTopMask = ChemoPhaseMaskTypeCode.ChemoPhaseTopMask,
        ChemoPhaseBottomMask = ChemoPhaseMaskTypeCode.ChemoPhaseBottomMask,
        ChemoColor1TopMask = ChemoColorMaskTypeCode.ChemoColor1TopMask,
        ChemoColor1BottomMask = ChemoColorMaskTypeCode.ChemoColor1BottomMask,
        ChemoColor2TopMask = ChemoColorMaskTypeCode.ChemoColor2TopMask,
        ChemoColor2BottomMask = ChemoColorMaskTypeCode.ChemoColor2BottomMask
    }

    public enum ChemoGrayImageTypeCode
    {
        ChemoColor1TopPreProc = 404,
        ChemoColor1BottomPreProc = 406,
        ChemoColor2TopPreProc = 408,
        ChemoColor2BottomPreProc = 410
    }

    public enum ChemoColorMaskTypeCode
    {
        ChemoColor1TopMask = 405,
        ChemoColor1BottomMask = 407,
        ChemoColor2TopMask = 409,
        ChemoColor2BottomMask = 411
    }

    public partial class ChemoColorMaskPayload : Solletra.IncuCyte.Models.Domain.Jobs.JobImagePayloadLite
    {
    }

    public partial class ChemoPhaseMaskPayload : Solletra.IncuCyte.Models.Domain.Jobs.JobImagePayloadLite
    {
    }

    public partial class ColorImageChannelState : ImageChannelState
    {
        public string ColorName { get; set; }
        public int AcquisitionTime { get; set; }
        public int StareTime { get; set; }
        public int FrameCount { get; set; }
    }

    public partial class ImageChannelState
    {
        public bool Collected { get; set; }
    }

    public partial class CubeState
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public CubeColorStateSet Colors { get; set; }
    }

    public enum CalTestTypeCode
    {
        OpticsCalTest = 1,
        FlrCalTest = 2,
        SpatialCalTest = 3
    }

    public enum CalTestImageTypeCode
    {
        CalTestPhase = 1,
        CalTestColor = 2
    }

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
        Atp = 11,
        ImageLockQC = 12,
        FLRCalibrationSlideQC = 13,
        OrganoidQC = 14
    }

    public partial class VesselTypeState : ImpliedTypeVesselTypeState
    {
        public VesselTypeCategoryCode TypeCode { get; set; }
        public int ObjectiveMagnificationTypeID { get; set; }
    }

    public partial class ImpliedTypeVesselTypeState
    {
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
        public float? PlateWellDepth { get; set; }
        public WellShapeTypeCode? WellShape { get; set; }
        public float? FlaskLipDepth { get; set; }
        public SizeF FieldOfView { get; set; }
        public float Thickness { get; set; }
        public ObjectiveMagnificationCode Magnification { get; set; }
        public bool Available { get; set; }
    }

    public enum VesselTypeCategoryCode
    {
        Plate = 0x1,
        Dish = 0x2,
        Slide = 0x3,
        Flask = 0x4
    }

    public partial class ScheduleJobState
    {
        public int ID { get; set; }
        public JobTypeCode JobType { get; set; }
        public int ProcDefID { get; set; }
        public string Notes { get; set; }
        public string Name { get; set; }
        public SwellState[] Swells { get; set; }
        public int UserID { get; set; }
    }

    public partial class ScanPatternState
    {
        public int ID { get; set; }
        public int ImagesPerSwell { get; set; }
        public ObjectiveMagnificationCode Magnification { get; set; }
        public string Name { get; set; }
        public bool SamplePattern { get; set; }
        public SwellState[] Swells { get; set; }
        public int VesselTypeID { get; set; }
        public bool IsWholeWellSamplePattern { get; set; }
    }

    public partial class ProcDefImageStackState
    {
        public int ID { get; set; }
        public int ImageStackSetID { get; set; }
        public ScanVesselImageStackIdentifierState Identifier { get; set; }
        public VesselUnmixPairState[] ColorUnmixes { get; set; }
        public ProcDefImageStackVesselState StackVessel { get; set; }
        public ProcDefImageStackChipState ChipInfo { get; set; }
    }

    public enum PrintingMarkTypeCode
    {
        Square = 1,
        Circle = 2
    }

    public partial class PhaseImageChannelState : ImageChannelState
    {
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

    public partial class ImagePyramidLevelState
    {
        public int Level0 { get; set; }
        public SnSizeState Size_pixels { get; set; }
    }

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

    public partial class CubeAcquisitionTypeColorExclusionState
    {
        public int AcquisitionTypeID { get; set; }
        public bool IsInternalOnly { get; set; }
    }

    public partial class BrightFieldImageChannelState : ImageChannelState
    {
    }

    /// <summary>
    /// Whether an image channel is on; the phase and colour specs below carry only that.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(PhaseChannelCoreSpecState))]
    [System.Xml.Serialization.XmlInclude(typeof(Color1ChannelCoreSpecState))]
    [System.Xml.Serialization.XmlInclude(typeof(Color2ChannelCoreSpecState))]
    [System.Xml.Serialization.XmlInclude(typeof(Color1ActivityChannelCoreSpecState))]
    public abstract partial class ImageChannelCoreSpecState
    {
        public bool On { get; set; }
    }

    public partial class PhaseChannelCoreSpecState : ImageChannelCoreSpecState
    {
    }

    public abstract partial class ColorChannelCoreSpecState : ImageChannelCoreSpecState
    {
    }

    public partial class Color1ChannelCoreSpecState : ColorChannelCoreSpecState
    {
    }

    public partial class Color2ChannelCoreSpecState : ColorChannelCoreSpecState
    {
    }

    public abstract partial class ColorActivityChannelCoreSpecState : ImageChannelCoreSpecState
    {
    }

    public partial class Color1ActivityChannelCoreSpecState : ColorActivityChannelCoreSpecState
    {
    }
}
