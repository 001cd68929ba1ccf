-- Base schema of the device SQL Server database IncuCyteDB,
-- written from the LINQ to SQL mappings of IncuCyteDbDataContext (src/Models/Data/EntityFramework) and, for AlysJobDeleteBlocks, VesselDeleteBlocks and SubPopVersions, from the DbUpdater steps that add them.
CREATE TABLE [dbo].[AdherentSubPopProcDefs] (
    [ProcDefID] INT NOT NULL,
    [PhaseEngDefID] INT NOT NULL,
    [SubPopObjectFilterID] INT NOT NULL,
    [Sensitivity] REAL NOT NULL,
    [AdherentSubPopFilterTypeID] INT NOT NULL,
    [CellContrast] INT NOT NULL,
    [SmoothingStrength] INT NOT NULL,
    CONSTRAINT [PK_AdherentSubPopProcDefs] PRIMARY KEY ([ProcDefID])
)
GO
CREATE TABLE [dbo].[AdherentSubPopVersions] (
    [AdherentSubPopVersionID] INT NOT NULL,
    [Name] nvarchar(50),
    CONSTRAINT [PK_AdherentSubPopVersions] PRIMARY KEY ([AdherentSubPopVersionID])
)
GO
CREATE TABLE [dbo].[AlysJobColors] (
    [AlysJobID] INT NOT NULL,
    [ColorChannelTypeID] INT NOT NULL,
    [IsOn] BIT NOT NULL,
    [Name] NVARCHAR(50),
    [BackgroundImage_Width_pixels] INT,
    [BackgroundImage_Height_pixels] INT,
    CONSTRAINT [PK_AlysJobColors] PRIMARY KEY ([AlysJobID], [ColorChannelTypeID])
)
GO
CREATE TABLE [dbo].[AlysJobDeleteBlocks] (
    [AlysJobID] Int NOT NULL CONSTRAINT [PK_AlysJobDeleteBlocks] PRIMARY KEY,
    [Comment] NVarChar(150) NULL
)
GO
CREATE TABLE [dbo].[AlysJobProcessingModels] (
    [AlysJobID] Int NOT NULL,
    [AlysJobTaskTypeID] Int NOT NULL,
    [IsValid] Bit NOT NULL,
    [Memory_MB] Int NOT NULL,
    [Processing_millisec] Real NOT NULL,
    [Save_millisec] Real NOT NULL,
    [LoadExistingValues_millisec] Real NOT NULL,
    [CalcThis_millisec] Real NOT NULL,
    [JobTaskID] Int NOT NULL,
    CONSTRAINT [PK_AlysJobProcessingModels] PRIMARY KEY ([AlysJobID], [AlysJobTaskTypeID])
)
GO
CREATE TABLE [dbo].[AlysJobs] (
    [AlysJobID] Int IDENTITY(1,1) NOT NULL,
    [VesselID] Int NOT NULL,
    [AlysJobTypeID] Int NOT NULL,
    [Name] NVarChar(100) NULL,
    [UserID] Int NOT NULL,
    [CreatedAt] DateTime NOT NULL,
    [CompletedAt] DateTime,
    [AlysJobStatusID] Int NOT NULL,
    [Notes] NVarChar(2000),
    [IsOpenEnded] Bit NOT NULL,
    [DeletedAt] DateTime,
    [PhaseOn] Bit NOT NULL,
    [AlysJobVersionID] int NOT NULL,
    [ProcDefID] int NOT NULL,
    [DataLocationID] Int NOT NULL,
    [DeleteBeginAt] DateTime,
    [ParentAlysJobID] INT,
    CONSTRAINT [PK_AlysJobs] PRIMARY KEY ([AlysJobID])
)
GO
CREATE TABLE [dbo].[AlysJobScanDateTimes] (
    [AlysJobScanDateTimeID] Int IDENTITY(1,1) NOT NULL,
    [AlysJobID] Int NOT NULL,
    [ScanDateTime] DateTime NOT NULL,
    [ArtifactsSize_bytes] BigInt,
    [DataLocationID] Int NOT NULL,
    [CreatedAt] DateTime NOT NULL,
    CONSTRAINT [PK_AlysJobScanDateTimes] PRIMARY KEY ([AlysJobScanDateTimeID])
)
GO
CREATE TABLE [dbo].[AlysJobSwells] (
    [AlysJobSwellID] Int IDENTITY(1,1) NOT NULL,
    [AlysJobID] Int NOT NULL,
    [Row0] Int NOT NULL,
    [Column0] Int NOT NULL,
    CONSTRAINT [PK_AlysJobSwells] PRIMARY KEY ([AlysJobSwellID])
)
GO
CREATE TABLE [dbo].[AlysJobSwellSites] (
    [AlysJobSwellSiteID] Int IDENTITY(1,1) NOT NULL,
    [AlysJobID] Int NOT NULL,
    [Index0] Int NOT NULL,
    CONSTRAINT [PK_AlysJobSwellSites] PRIMARY KEY ([AlysJobSwellSiteID])
)
GO
CREATE TABLE [dbo].[AlysJobUnmixes] (
    [AlysJobID] INT NOT NULL,
    [ContributorColorChannelTypeID] INT NOT NULL,
    [RecipientColorChannelTypeID] INT NOT NULL,
    [Value_ratio] REAL NOT NULL,
    CONSTRAINT [PK_AlysJobUnmixes] PRIMARY KEY ([AlysJobID], [ContributorColorChannelTypeID], [RecipientColorChannelTypeID])
)
GO
CREATE TABLE [dbo].[AngProcDefs] (
    [ProcDefID] int NOT NULL,
    [ColorSegmentationEngDefID] int NOT NULL,
    [SizeAdjustment_pixels] int,
    [MaximumTubeWidth_um] real,
    [MinimumBranchLength_um] real,
    [TubeFilterID] int NOT NULL,
    [NucleusDefID] int,
    [CubeColorID] int not null,
    [NucleusCubeColorID] int,
    CONSTRAINT [PK_AngProcDefs] PRIMARY KEY ([ProcDefID])
)
GO
CREATE TABLE [dbo].[AngTubeFilters] (
    [AngTubeFilterID] int IDENTITY(1,1) NOT NULL,
    [MaxLength_um] real,
    [MaxMeanIntensity] real,
    [MaxBranchPointCount] int,
    [MaxWidth_um] real,
    [MaxWidthUniformity] real,
    [MaxNuclei] int,
    [MaxLengthPerNucleus_um] real,
    [MinLength_um] real,
    [MinMeanIntensity] real,
    [MinBranchPointCount] int,
    [MinWidth_um] real,
    [MinWidthUniformity] real,
    [MinNuclei] int,
    [MinLengthPerNucleus_um] real,
    CONSTRAINT [PK_AngTubeFilters] PRIMARY KEY ([AngTubeFilterID])
)
GO
CREATE TABLE [dbo].[AngVersions] (
    [AngVersionID] Int NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    CONSTRAINT [PK_AngVersions] PRIMARY KEY ([AngVersionID])
)
GO
CREATE TABLE [dbo].[AppSettings] (
    [AppSettingID] Int IDENTITY(1,1) NOT NULL,
    [Name] NVarChar(100) NOT NULL,
    [Value] NVarChar(500) NOT NULL,
    CONSTRAINT [PK_AppSettings] PRIMARY KEY ([AppSettingID])
)
GO
CREATE TABLE [dbo].[AtpObjectFilters] (
    [AtpObjectFilterID] int IDENTITY(1,1) NOT NULL,
    [MinArea_umSq] real,
    [MaxArea_umSq] real,
    [MinEccentricity] real,
    [MaxEccentricity] real,
    [MinFretMeanIntensity_au] real,
    [MaxFretMeanIntensity_au] real,
    [MinFretIntegratedIntensity_au] real,
    [MaxFretIntegratedIntensity_au] real,
    [MinAcceptorMeanIntensity_au] real,
    [MaxAcceptorMeanIntensity_au] real,
    [MinAcceptorIntegratedIntensity_au] real,
    [MaxAcceptorIntegratedIntensity_au] real,
    [MinAtpRatio] real,
    [MaxAtpRatio] real,
    CONSTRAINT [PK_AtpObjectFilters] PRIMARY KEY ([AtpObjectFilterID])
)
GO
CREATE TABLE [dbo].[AtpProcDefs] (
    [ProcDefID] int NOT NULL,
    [PhaseEngDefID] int,
    [Color2EngDefID] int NOT NULL,
    [AtpObjectFilterID] int NOT NULL,
    CONSTRAINT [PK_AtpProcDefs] PRIMARY KEY ([ProcDefID])
)
GO
CREATE TABLE [dbo].[AtpVersions] (
    [AtpVersionID] int NOT NULL,
    [Name] nvarchar(50),
    CONSTRAINT [PK_AtpVersions] PRIMARY KEY ([AtpVersionID])
)
GO
CREATE TABLE [dbo].[BaProcDefs] (
    [PhaseEngDefID] int,
    [ProcessingKeepoutBiased_pixels] int NOT NULL,
    [ProcDefID] int NOT NULL,
    CONSTRAINT [PK_BaProcDefs] PRIMARY KEY ([ProcDefID])
)
GO
CREATE TABLE [dbo].[BaVersions] (
    [BaVersionID] Int NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    CONSTRAINT [PK_BaVersions] PRIMARY KEY ([BaVersionID])
)
GO
CREATE TABLE [dbo].[CalTestImageInfos] (
    [CalTestImageInfoID] Int IDENTITY(1,1) NOT NULL,
    [CalTestID] Int NOT NULL,
    [ImageTypeID] TinyInt NOT NULL,
    [ImageFileTypeID] TinyInt NOT NULL,
    [Scale] Real,
    [Bias] Real,
    [CalTestTypeID] TinyInt NOT NULL,
    [Width_pixels] SmallInt NOT NULL,
    [Height_pixels] SmallInt NOT NULL,
    [MicronsPerPixel] Real,
    [CalTestImageSiteID] Int NOT NULL,
    [AcquisitionObjectiveID] INT NOT NULL,
    CONSTRAINT [PK_CalTestImageInfos] PRIMARY KEY ([CalTestImageInfoID])
)
GO
CREATE TABLE [dbo].[CalTestImageSites] (
    [CalTestImageSiteID] Int IDENTITY(1,1) NOT NULL,
    [CalTestImageSiteFriendlyName] NVarChar(75) NOT NULL,
    [CalTestImageSiteFilePrefix] NVarChar(50) NOT NULL,
    CONSTRAINT [PK_CalTestImageSites] PRIMARY KEY ([CalTestImageSiteID])
)
GO
CREATE TABLE [dbo].[ChemoProcDefs] (
    [PhaseEngDefID] int,
    [ProcessingKeepoutBiased_pixels] int NOT NULL,
    [ProcDefID] int NOT NULL,
    [PoreSizeAdjustment_pixels] int,
    [PhaseThreshold1] int,
    [PhaseHysteresisFactor] int,
    CONSTRAINT [PK_ChemoProcDefs] PRIMARY KEY ([ProcDefID])
)
GO
CREATE TABLE [dbo].[ChemoTopVersions] (
    [ChemoTopVersionID] int NOT NULL,
    [Name] nvarchar (50),
    CONSTRAINT [PK_ChemoTopVersions] PRIMARY KEY ([ChemoTopVersionID])
)
GO
CREATE TABLE [dbo].[ChemoVersions] (
    [ChemoVersionID] int NOT NULL,
    [Name] nvarchar (50),
    CONSTRAINT [PK_ChemoVersions] PRIMARY KEY ([ChemoVersionID])
)
GO
CREATE TABLE [dbo].[ColorEngDefs] (
    [ColorEngDefID] int IDENTITY(1,1) NOT NULL,
    [ColorSegmentationEngDefID] int,
    [ColorRefinementEngDefID] int,
    [HoleFillArea_um2] real,
    [SizeAdjustment_pixels] int,
    [ColorFilterID] int,
    CONSTRAINT [PK_ColorEngDefs] PRIMARY KEY ([ColorEngDefID])
)
GO
CREATE TABLE [dbo].[ColorFilters] (
    [ColorFilterID] int IDENTITY(1,1) NOT NULL,
    [MaxEccentricity] real,
    [MaxIntegratedIntensity] real,
    [MaxMeanIntensity] real,
    [MaxArea_um2] real,
    [MinEccentricity] real,
    [MinIntegratedIntensity] real,
    [MinMeanIntensity] real,
    [MinArea_um2] real,
    CONSTRAINT [PK_ColorFilters] PRIMARY KEY ([ColorFilterID])
)
GO
CREATE TABLE [dbo].[ColorRefinementEngDefs] (
    [ColorRefinementEngDefID] int IDENTITY(1,1) NOT NULL,
    [ColorRefinementTypeID] int NOT NULL,
    [EdgeSensitivity] real,
    CONSTRAINT [PK_ColorRefinementEngDefs] PRIMARY KEY ([ColorRefinementEngDefID])
)
GO
CREATE TABLE [dbo].[ColorSegmentationEngDefs] (
    [ColorSegmentationEngDefID] int IDENTITY(1,1) NOT NULL,
    [ColorSegmentationTypeID] int NOT NULL,
    [BackgroundThreshold1] real,
    [HysteresisFactor] real,
    [BackgroundSubRadius_um] real,
    CONSTRAINT [PK_ColorSegmentationEngDefs] PRIMARY KEY ([ColorSegmentationEngDefID])
)
GO
CREATE TABLE [dbo].[CubeAcquisitionTypeColorExclusions] (
    [CubeID] Int NOT NULL,
    [AcquisitionTypeID] tinyint NOT NULL,
    [CubeColorID] Int NOT NULL,
    [IsInternalOnly] bit NOT NULL,
    CONSTRAINT [PK_CubeAcquisitionTypeColorExclusions] PRIMARY KEY ([CubeID], [AcquisitionTypeID], [CubeColorID])
)
GO
CREATE TABLE [dbo].[CubeAcquisitionTypes] (
    [CubeID] Int NOT NULL,
    [AcquisitionTypeID] tinyint NOT NULL,
    [IsInternalOnly] bit NOT NULL,
    CONSTRAINT [PK_CubeAcquisitionTypes] PRIMARY KEY ([CubeID], [AcquisitionTypeID])
)
GO
CREATE TABLE [dbo].[CubeColorObjectiveFlrCalTestPassCriterias] (
    [ObjectiveID] Int NOT NULL,
    [CubeColorID] Int NOT NULL,
    [MaxFlux_numPerMs] Real NOT NULL,
    [MinFlux_numPerMs] Real NOT NULL,
    [PeakToCenterRatio] Real,
    [PeakToCornerRatio] Real NOT NULL,
    CONSTRAINT [PK_CubeColorObjectiveFlrCalTestPassCriterias] PRIMARY KEY ([ObjectiveID], [CubeColorID])
)
GO
CREATE TABLE [dbo].[CubeColors] (
    [CubeColorID] Int NOT NULL,
    [ExcitationWavelength_nm] SmallInt NOT NULL,
    [EmissionWavelength_nm] SmallInt NOT NULL,
    [LedExcitationSettlingTime_10ms] SmallInt NOT NULL,
    [LedExcitationCurrentMin_a] Real NOT NULL,
    [LedExcitationCurrentRecommended_a] Real NOT NULL,
    [LedExcitationCurrentMax_a] Real NOT NULL,
    [LedHealthyExcitationVoltageMin_v] Real NOT NULL,
    [LedHealthyExcitationVoltageMax_v] Real NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    [ExcitationPassbandLow_nm] Int NOT NULL,
    [ExcitationPassbandHigh_nm] Int NOT NULL,
    [Units] NVarChar(10) NOT NULL,
    [DefaultAcquisitionTime_ms] int,
    [MinAcquisitionTime_ms] int,
    [BackgroundLevel] int,
    [MaxSignal_cu] int,
    [MaxAcquisitionTime_ms] int,
    [TargetLevel_cu] int not null,
    [DisplayEmissionARGB] Int,
    [EmissionPassbandLow_nm] INT NOT NULL,
    [EmissionPassbandHigh_nm] INT NOT NULL,
    CONSTRAINT [PK_CubeColors] PRIMARY KEY ([CubeColorID])
)
GO
CREATE TABLE [dbo].[CubeCubeColors] (
    [CubeID] Int NOT NULL,
    [CubeColorID] Int NOT NULL,
    [ColorChannelTypeID] INT NOT NULL,
    CONSTRAINT [PK_CubeCubeColors] PRIMARY KEY ([CubeID], [CubeColorID])
)
GO
CREATE TABLE [dbo].[Cubes] (
    [CubeID] Int NOT NULL,
    [Name] NVarChar(30) NOT NULL,
    [PartNumber] NVarChar(15) NOT NULL,
    [PhaseLamphouseID] Int NOT NULL,
    CONSTRAINT [PK_Cubes] PRIMARY KEY ([CubeID])
)
GO
CREATE TABLE [dbo].[CustomPlotGroupAreas] (
    [CustomPlotGroupID] Int NOT NULL,
    [SwellRow0] TinyInt NOT NULL,
    [SwellColumn0] TinyInt NOT NULL,
    CONSTRAINT [PK_CustomPlotGroupAreas] PRIMARY KEY ([CustomPlotGroupID], [SwellRow0], [SwellColumn0])
)
GO
CREATE TABLE [dbo].[CustomPlotGroups] (
    [CustomPlotGroupID] Int IDENTITY(1,1) NOT NULL,
    [Name] NVarChar(80) NOT NULL,
    [SwellRowCount] TinyInt NOT NULL,
    [SwellColumnCount] TinyInt NOT NULL,
    CONSTRAINT [PK_CustomPlotGroups] PRIMARY KEY ([CustomPlotGroupID])
)
GO
CREATE TABLE [dbo].[Cutouts] (
    [TrayTypeID] TinyInt NOT NULL,
    [CutoutPosition] TinyInt NOT NULL,
    [Orientation] SmallInt NOT NULL,
    [Name] NVarChar(50),
    CONSTRAINT [PK_Cutouts] PRIMARY KEY ([TrayTypeID], [CutoutPosition])
)
GO
CREATE TABLE [dbo].[CutoutVertices] (
    [TrayTypeID] TinyInt NOT NULL,
    [CutoutPosition] TinyInt NOT NULL,
    [VertexIndex] Int NOT NULL,
    [VertexX] Real NOT NULL,
    [VertexY] Real NOT NULL,
    CONSTRAINT [PK_CutoutVertices] PRIMARY KEY ([TrayTypeID], [CutoutPosition], [VertexIndex])
)
GO
CREATE TABLE [dbo].[CutoutVesselTypes] (
    [TrayTypeID] TinyInt NOT NULL,
    [CutoutPosition] TinyInt NOT NULL,
    [VesselTypeID] Int NOT NULL,
    [OffsetX] Real NOT NULL,
    [OffsetY] Real NOT NULL,
    CONSTRAINT [PK_CutoutVesselTypes] PRIMARY KEY ([TrayTypeID], [CutoutPosition], [VesselTypeID])
)
GO
CREATE TABLE [dbo].[DataLocations] (
    [DataLocationID] Int IDENTITY(1,1) NOT NULL,
    [Value] NVarChar(200),
    CONSTRAINT [PK_DataLocations] PRIMARY KEY ([DataLocationID])
)
GO
CREATE TABLE [dbo].[DbUpdates] (
    [DbUpdateID] Int IDENTITY(1,1) NOT NULL,
    [UpdateName] NVarChar(200) NOT NULL,
    [UpdatedAt] DateTime NOT NULL,
    CONSTRAINT [PK_DbUpdates] PRIMARY KEY ([DbUpdateID])
)
GO
CREATE TABLE [dbo].[DeviceStatuses] (
    [DeviceStatusID] Int NOT NULL,
    [DrawerStatusTypeID] TinyInt NOT NULL,
    [PercentageComplete] Int,
    [TimeToComplete] Int,
    [DeviceActivityTypeID] TinyInt NOT NULL,
    [LastScanStatusID] Int NOT NULL,
    [IsAutomationMode] bit NOT NULL,
    CONSTRAINT [PK_DeviceStatuses] PRIMARY KEY ([DeviceStatusID])
)
GO
CREATE TABLE [dbo].[DeviceTemperatures] (
    [DeviceDateTime] DateTime NOT NULL,
    [DegreesCelsius] Real NOT NULL,
    [OpticsBoardTemp_celcius] Real,
    [FilterCubeTemp_celcius] Real,
    [PredictedTemp_celcius] Real,
    [AcquisitionTypeID] tinyint,
    [CameraTemp_celcius] Real,
    [DeviceActivityTypeID] TinyInt NOT NULL,
    CONSTRAINT [PK_DeviceTemperatures] PRIMARY KEY ([DeviceDateTime])
)
GO
CREATE TABLE [dbo].[FlrCalTests] (
    [FlrCalTestID] Int IDENTITY(1,1) NOT NULL,
    [ObjectiveID] Int NOT NULL,
    [CubeID] Int NOT NULL,
    [Result] Bit NOT NULL,
    [DateTime] DateTime NOT NULL,
    [LogEntryID] Int NOT NULL,
    CONSTRAINT [PK_FlrCalTests] PRIMARY KEY ([FlrCalTestID])
)
GO
CREATE TABLE [dbo].[FocusOffsets] (
    [ObjectiveID] int,
    [CubeID] int,
    [CubeColorID] int,
    [FocusPosition_um] real,
    CONSTRAINT [PK_FocusOffsets] PRIMARY KEY ([ObjectiveID], [CubeID], [CubeColorID])
)
GO
CREATE TABLE [dbo].[HardwareConfigs] (
    [HardwareConfigID] Int IDENTITY(1,1) NOT NULL,
    [Active] Bit NOT NULL,
    [BuildTypeID] Int NOT NULL,
    CONSTRAINT [PK_HardwareConfigs] PRIMARY KEY ([HardwareConfigID])
)
GO
CREATE TABLE [dbo].[ImagePyramidLevels] (
    [VesselID] Int NOT NULL,
    [Level0] Int NOT NULL,
    [Width_pixels] Int NOT NULL,
    [Height_pixels] Int NOT NULL,
    CONSTRAINT [PK_ImagePyramidLevels] PRIMARY KEY ([VesselID], [Level0])
)
GO
CREATE TABLE [dbo].[Layouts] (
    [LayoutID] Int IDENTITY(1,1) NOT NULL,
    [CeDummyColumn] Bit NOT NULL,
    CONSTRAINT [PK_Layouts] PRIMARY KEY ([LayoutID])
)
GO
CREATE TABLE [dbo].[LayoutTrays] (
    [LayoutID] Int NOT NULL,
    [TrayPosition] TinyInt NOT NULL,
    [TrayTypeID] TinyInt NOT NULL,
    CONSTRAINT [PK_LayoutTrays] PRIMARY KEY ([LayoutID], [TrayPosition])
)
GO
CREATE TABLE [dbo].[LayoutVesselColors] (
    [LayoutID] INT NOT NULL,
    [VesselID] INT NOT NULL,
    [ColorChannelTypeID] INT NOT NULL,
    [AcquisitionTime_ms] INT,
    [StareTime_sec] INT,
    [FrameCount] INT,
    CONSTRAINT [PK_LayoutVesselColors] PRIMARY KEY ([LayoutID], [VesselID], [ColorChannelTypeID])
)
GO
CREATE TABLE [dbo].[LayoutVessels] (
    [LayoutID] Int NOT NULL,
    [VesselID] Int NOT NULL,
    [ScanPatternID] Int NOT NULL,
    [TrayPosition] TinyInt NOT NULL,
    [CutoutPosition] TinyInt NOT NULL,
    [PostScanDelaySeconds] Int NOT NULL,
    [ScanOrderIndex] TinyInt NOT NULL,
    CONSTRAINT [PK_LayoutVessels] PRIMARY KEY ([LayoutID], [VesselID])
)
GO
CREATE TABLE [dbo].[LogEntries] (
    [LogEntryID] Int IDENTITY(1,1) NOT NULL,
    [CreatedAt] DateTime NOT NULL,
    [LogEntryErrorTypeID] TinyInt NOT NULL,
    [LogEntrySourceID] TinyInt NOT NULL,
    [LogShortUniqueEntryID] Int,
    [ScanDateTime] DateTime,
    CONSTRAINT [PK_LogEntries] PRIMARY KEY ([LogEntryID])
)
GO
CREATE TABLE [dbo].[LogLongEntries] (
    [LogEntryID] Int NOT NULL,
    [Description] NText,
    CONSTRAINT [PK_LogLongEntries] PRIMARY KEY ([LogEntryID])
)
GO
CREATE TABLE [dbo].[LogShortUniqueEntries] (
    [LogShortUniqueEntryID] Int IDENTITY(1,1) NOT NULL,
    [Name] NVarChar(200),
    CONSTRAINT [PK_LogShortUniqueEntries] PRIMARY KEY ([LogShortUniqueEntryID])
)
GO
CREATE TABLE [dbo].[NtProcDefs] (
    [ProcDefID] int NOT NULL,
    [ColorNeuritesDefID] int,
    [NucleusDefID] int,
    [PhaseNeuritesDefID] int,
    [PreFilterPhase] bit,
    [NeuritesFilterPhase] bit,
    [NeuritesWidthPhase_um] real,
    [NeuritesSensitivityPhase] real,
    [MinCellsWidthPhase_um] real,
    [NeuritesCoarseSensitivityColor] real,
    [NeuritesFineSensitivityColor] real,
    [NeuritesWidthColor_um] real,
    [MinCellsWidthColor_um] real,
    [ColorNeuritesCubeColorID] int,
    [NucleusCubeColorID] int,
    CONSTRAINT [PK_NtProcDefs] PRIMARY KEY ([ProcDefID])
)
GO
CREATE TABLE [dbo].[NtVersions] (
    [NtVersionID] Int NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    CONSTRAINT [PK_NtVersions] PRIMARY KEY ([NtVersionID])
)
GO
CREATE TABLE [dbo].[Objectives] (
    [ObjectiveID] Int NOT NULL,
    [Name] NVarChar(20) NOT NULL,
    [ObjectiveMagnificationTypeID] TinyInt NOT NULL,
    [Magnification] Real NOT NULL,
    [MagnificationFactor] Real NOT NULL,
    [NumericalAperture] Real NOT NULL,
    [WorkingDistance_10um] SmallInt NOT NULL,
    [CorrectedFovHeight_mm] Real NOT NULL,
    [CorrectedFovWidth_mm] Real NOT NULL,
    [RelativeFocusOffset_um] Real NOT NULL,
    [ObjectiveInstalledPositionID] Int,
    CONSTRAINT [PK_Objectives] PRIMARY KEY ([ObjectiveID])
)
GO
CREATE TABLE [dbo].[OpticsCalTests] (
    [OpticsCalTestID] Int IDENTITY(1,1) NOT NULL,
    [ObjectiveID] Int NOT NULL,
    [CubeID] Int NOT NULL,
    [Result] Bit NOT NULL,
    [DateTime] DateTime NOT NULL,
    [LogEntryID] Int NOT NULL,
    CONSTRAINT [PK_OpticsCalTests] PRIMARY KEY ([OpticsCalTestID])
)
GO
CREATE TABLE [dbo].[OqcBrightFieldEngDefs] (
    [OqcBrightFieldEngDefID] INT IDENTITY(1,1) NOT NULL,
    [SphBrightFieldFilterID] Int NOT NULL,
    [HoleFillArea] REAL NOT NULL,
    [SizeAdjustment] INT NOT NULL,
    [MinArea] REAL NOT NULL,
    [Sensitivity] REAL NOT NULL,
    [EdgeSensitivity] REAL NOT NULL,
    [BackgroundSubRadius] REAL NOT NULL,
    [ColorRefinementTypeID] INT NOT NULL,
    CONSTRAINT [PK_OqcBrightFieldEngDefs] PRIMARY KEY ([OqcBrightFieldEngDefID])
)
GO
CREATE TABLE [dbo].[OqcProcDefs] (
    [ProcDefID] Int NOT NULL,
    [OqcBrightFieldEngDefID] INT NOT NULL,
    CONSTRAINT [PK_OqcProcDefs] PRIMARY KEY ([ProcDefID])
)
GO
CREATE TABLE [dbo].[OqcVersions] (
    [OqcVersionID] INT NOT NULL,
    [Name] nvarchar(50),
    CONSTRAINT [PK_OqcVersions] PRIMARY KEY ([OqcVersionID])
)
GO
CREATE TABLE [dbo].[OverlapEngDefs] (
    [OverlapEngDefID] int IDENTITY(1,1) NOT NULL,
    [OverlapFilterID] int,
    CONSTRAINT [PK_OverlapEngDefs] PRIMARY KEY ([OverlapEngDefID])
)
GO
CREATE TABLE [dbo].[OverlapFilters] (
    [OverlapFilterID] Int IDENTITY(1,1) NOT NULL,
    [MinArea] REAL NULL,
    [MaxArea] REAL NULL,
    [MinC1MeanIntensity] REAL NULL,
    [MaxC1MeanIntensity] REAL NULL,
    [MinC1IntegratedIntensity] REAL NULL,
    [MaxC1IntegratedIntensity] REAL NULL,
    [MinC2MeanIntensity] REAL NULL,
    [MaxC2MeanIntensity] REAL NULL,
    [MinC2IntegratedIntensity] REAL NULL,
    [MaxC2IntegratedIntensity] REAL NULL,
    [MinC3MeanIntensity] REAL NULL,
    [MaxC3MeanIntensity] REAL NULL,
    [MinC3IntegratedIntensity] REAL NULL,
    [MaxC3IntegratedIntensity] REAL NULL,
    CONSTRAINT [PK_OverlapFilters] PRIMARY KEY ([OverlapFilterID])
)
GO
CREATE TABLE [dbo].[PhaseEngDefs] (
    [PhaseEngDefID] INT IDENTITY(1,1) NOT NULL,
    [PhaseFilterID] int,
    [ModelSizeAdjustment] real,
    [HoleFillArea_um2] real,
    [SizeAdjustment_pixels] int,
    [PhaseModelID] int,
    CONSTRAINT [PK_PhaseEngDefs] PRIMARY KEY ([PhaseEngDefID])
)
GO
CREATE TABLE [dbo].[PhaseFilters] (
    [PhaseFilterID] int IDENTITY(1,1) NOT NULL,
    [MaxEccentricity] real,
    [MaxArea_um2] real,
    [MinEccentricity] real,
    [MinArea_um2] real,
    CONSTRAINT [PK_PhaseFilters] PRIMARY KEY ([PhaseFilterID])
)
GO
CREATE TABLE [dbo].[PhaseLamphouses] (
    [PhaseLamphouseID] Int NOT NULL,
    [Name] NVarChar(30) NOT NULL,
    [PartNumber] NVarChar(15) NOT NULL,
    [ExcitationWavelength_nm] Int NOT NULL,
    [PassbandHigh_nm] Int NOT NULL,
    [PassbandLow_nm] Int NOT NULL,
    [CurrentMax_a] Real NOT NULL,
    [CurrentMin_a] Real NOT NULL,
    [CurrentExponent] Real NOT NULL,
    CONSTRAINT [PK_PhaseLamphouses] PRIMARY KEY ([PhaseLamphouseID])
)
GO
CREATE TABLE [dbo].[PhaseModelCovariances] (
    [PhaseModelCovariancesID] int IDENTITY(1,1) NOT NULL,
    [PhaseModelID] int NOT NULL,
    [Index0] int NOT NULL,
    [Value] float NOT NULL,
    CONSTRAINT [PK_PhaseModelCovariances] PRIMARY KEY ([PhaseModelCovariancesID])
)
GO
CREATE TABLE [dbo].[PhaseModelMeans] (
    [PhaseModelMeansID] int IDENTITY(1,1) NOT NULL,
    [PhaseModelID] int NOT NULL,
    [Index0] int NOT NULL,
    [Value] float NOT NULL,
    CONSTRAINT [PK_PhaseModelMeans] PRIMARY KEY ([PhaseModelMeansID])
)
GO
CREATE TABLE [dbo].[PhaseModels] (
    [PhaseModelID] int IDENTITY(1,1) NOT NULL,
    [TrainerVersionAtSave] int NOT NULL,
    [PhaseModelTypeID] int NOT NULL,
    [ClusterCount] int NOT NULL,
    [DimensionCount] int NOT NULL,
    [ProcessingKeepoutBiased_pixels] int NOT NULL,
    CONSTRAINT [PK_PhaseModels] PRIMARY KEY ([PhaseModelID])
)
GO
CREATE TABLE [dbo].[PhaseModelWeights] (
    [PhaseModelWeightsID] int IDENTITY(1,1) NOT NULL,
    [PhaseModelID] int NOT NULL,
    [Index0] int NOT NULL,
    [Value] float NOT NULL,
    CONSTRAINT [PK_PhaseModelWeights] PRIMARY KEY ([PhaseModelWeightsID])
)
GO
CREATE TABLE [dbo].[PlateMapInfos] (
    [PlateMapInfoID] Int IDENTITY(1,1) NOT NULL,
    [MapHash] NChar(24),
    [MapHasCellType] Bit NOT NULL,
    CONSTRAINT [PK_PlateMapInfos] PRIMARY KEY ([PlateMapInfoID])
)
GO
CREATE TABLE [dbo].[PrintingMarkJobs] (
    [PrintingMarkJobID] Int IDENTITY(1,1) NOT NULL,
    [VesselID] Int NOT NULL,
    [CreatedAt] DateTime NOT NULL,
    CONSTRAINT [PK_PrintingMarkJobs] PRIMARY KEY ([PrintingMarkJobID])
)
GO
CREATE TABLE [dbo].[PrintingMarks] (
    [VesselID] Int NOT NULL,
    [SwellColumn] TinyInt NOT NULL,
    [SwellRow] TinyInt NOT NULL,
    [ImageIndex] TinyInt NOT NULL,
    [PrintingMarkID] Int IDENTITY(1,1) NOT NULL,
    [LocationX] Real NOT NULL,
    [LocationY] Real NOT NULL,
    [Width_mm] Real NOT NULL,
    [Height_mm] Real NOT NULL,
    [PrintingMarkTypeID] TinyInt NOT NULL,
    [UserID] Int NOT NULL,
    CONSTRAINT [PK_PrintingMarks] PRIMARY KEY ([PrintingMarkID])
)
GO
CREATE TABLE [dbo].[ProcDefColors] (
    [ProcDefID] INT NOT NULL,
    [ColorAlysChannelTypeID] INT NOT NULL,
    [ObjectName] NVARCHAR(50),
    [ColorEngDefID] INT,
    [OverlapEngDefID] INT,
    CONSTRAINT [PK_ProcDefColors] PRIMARY KEY ([ProcDefID], [ColorAlysChannelTypeID])
)
GO
CREATE TABLE [dbo].[ProcDefImageStackChips] (
    [ProcDefImageStackChipID] Int IDENTITY(1,1) NOT NULL,
    [OriginX] Int NOT NULL,
    [OriginY] Int NOT NULL,
    [Width_pixels] SmallInt NOT NULL,
    [Height_pixels] SmallInt NOT NULL,
    CONSTRAINT [PK_ProcDefImageStackChips] PRIMARY KEY ([ProcDefImageStackChipID])
)
GO
CREATE TABLE [dbo].[ProcDefImageStacks] (
    [ProcDefImageStackID] Int IDENTITY(1,1) NOT NULL,
    [ProcDefImageStackSetID] Int NOT NULL,
    [VesselID] Int NOT NULL,
    [ScanDateTime] DateTime NOT NULL,
    [SwellColumn] TinyInt NOT NULL,
    [SwellRow] TinyInt NOT NULL,
    [ImageIndex] TinyInt NOT NULL,
    [ProcDefImageStackChipID] Int,
    CONSTRAINT [PK_ProcDefImageStacks] PRIMARY KEY ([ProcDefImageStackID])
)
GO
CREATE TABLE [dbo].[ProcDefImageStackSetColors] (
    [ProcDefImageStackSetID] INT NOT NULL,
    [ColorChannelTypeID] INT NOT NULL,
    [IsOn] BIT NOT NULL,
    CONSTRAINT [PK_ProcDefImageStackSetColors] PRIMARY KEY ([ProcDefImageStackSetID], [ColorChannelTypeID])
)
GO
CREATE TABLE [dbo].[ProcDefImageStackSets] (
    [ProcDefImageStackSetID] Int IDENTITY(1,1) NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    [CubeID] Int NOT NULL,
    [ObjectiveMagnificationID] Int NOT NULL,
    [JobTypeID] Int NOT NULL,
    [UserID] Int NOT NULL,
    [AllChips] Bit,
    [PhaseOn] bit NOT NULL,
    [Width_pixels] int NOT NULL,
    [Height_pixels] int NOT NULL,
    [MicronsPerPixel] real NOT NULL,
    [AlysJobCopy] bit NOT NULL,
    CONSTRAINT [PK_ProcDefImageStackSets] PRIMARY KEY ([ProcDefImageStackSetID])
)
GO
CREATE TABLE [dbo].[ProcDefImageStackUnmixes] (
    [ProcDefImageStackID] INT NOT NULL,
    [ContributorColorChannelTypeID] INT NOT NULL,
    [RecipientColorChannelTypeID] INT NOT NULL,
    [Value_ratio] REAL NOT NULL,
    CONSTRAINT [PK_ProcDefImageStackUnmixes] PRIMARY KEY ([ProcDefImageStackID], [ContributorColorChannelTypeID], [RecipientColorChannelTypeID])
)
GO
CREATE TABLE [dbo].[ProcDefMetrics] (
    [ProcDefMetricID] Int IDENTITY(1,1) NOT NULL,
    [ProcDefID] Int NOT NULL,
    [NumMetricClassificationID] Int NOT NULL,
    [NumMetricChannelID] Int NOT NULL,
    [NumMetricTypeID] Int NOT NULL,
    [NumMetricValueID] Int NOT NULL,
    [DenomMetricClassificationID] Int NOT NULL,
    [DenomMetricChannelID] Int NOT NULL,
    [DenomMetricTypeID] Int NOT NULL,
    [DenomMetricValueID] Int NOT NULL,
    [ScanNormalizationModeID] Int NOT NULL,
    [NormalizationScanDateTime] DateTime NULL,
    [Name] NVarChar(100) NULL,
    [LastModified] DateTime NOT NULL,
    [UnitsOptionID] Int NOT NULL,
    [NumOverlapMetricCubeColorID] INT,
    [DenomOverlapMetricCubeColorID] INT,
    CONSTRAINT [PK_ProcDefMetrics] PRIMARY KEY ([ProcDefMetricID])
)
GO
CREATE TABLE [dbo].[ProcDefs] (
    [ProcDefID] int IDENTITY(1,1) NOT NULL,
    [CubeID] int NOT NULL,
    [ObjectiveMagnificationID] int NOT NULL,
    [Name] NVARCHAR(50) NOT NULL,
    [ProcDefUsageTypeID] int NOT NULL,
    [MicronsPerPixel] real NOT NULL,
    [LastModified] DateTime NOT NULL,
    [JobTypeID] int NOT NULL,
    [UserID] int NOT NULL,
    [AlysJobCopy] bit NOT NULL,
    [PhaseObjectName] NVarChar(50),
    [ProcDefImageStackSetID] Int,
    [BuildTypeID] int NOT NULL,
    CONSTRAINT [PK_ProcDefs] PRIMARY KEY ([ProcDefID])
)
GO
CREATE TABLE [dbo].[ScanOpticsConfigs] (
    [ScanOpticsConfigID] Int IDENTITY(1,1) NOT NULL,
    [CubeID] Int NOT NULL,
    [CubeCreatedAt] DateTime,
    [ObjectiveID] Int NOT NULL,
    [CubeRevision] NVarChar(7) NOT NULL,
    CONSTRAINT [PK_ScanOpticsConfigs] PRIMARY KEY ([ScanOpticsConfigID])
)
GO
CREATE TABLE [dbo].[ScanPatterns] (
    [ScanPatternID] Int IDENTITY(1,1) NOT NULL,
    [VesselTypeID] Int NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    [IsSample] Bit NOT NULL,
    [Available] Bit NOT NULL,
    [ImagesPerSwell] TinyInt NOT NULL,
    [ObjectiveMagnificationTypeID] TinyInt NOT NULL,
    [UserID] Int NOT NULL,
    CONSTRAINT [PK_ScanPatterns] PRIMARY KEY ([ScanPatternID])
)
GO
CREATE TABLE [dbo].[ScanPatternSwells] (
    [ScanPatternID] Int NOT NULL,
    [SwellColumn] TinyInt NOT NULL,
    [SwellRow] TinyInt NOT NULL,
    CONSTRAINT [PK_ScanPatternSwells] PRIMARY KEY ([ScanPatternID], [SwellColumn], [SwellRow])
)
GO
CREATE TABLE [dbo].[Scans] (
    [ScanDateTime] DateTime NOT NULL,
    [LayoutID] Int NOT NULL,
    [ReferenceLayoutID] Int,
    [HardwareConfigID] Int NOT NULL,
    CONSTRAINT [PK_Scans] PRIMARY KEY ([ScanDateTime])
)
GO
CREATE TABLE [dbo].[ScanVesselImageInfos] (
    [ScanVesselImageInfoID] Int IDENTITY(1,1) NOT NULL,
    [VesselID] Int NOT NULL,
    [ScanDateTime] DateTime NOT NULL,
    [SwellColumn] TinyInt NOT NULL,
    [SwellRow] TinyInt NOT NULL,
    [ImageIndex] TinyInt NOT NULL,
    [ImageTypeID] TinyInt NOT NULL,
    [AcquiredAt] DateTime NOT NULL,
    [ImageFileTypeID] TinyInt NOT NULL,
    [ProcDefImageStackUses] Bit NOT NULL,
    [ImageMedian] Int,
    CONSTRAINT [PK_ScanVesselImageInfos] PRIMARY KEY ([ScanVesselImageInfoID])
)
GO
CREATE TABLE [dbo].[ScanVesselMetrics] (
    [ScanVesselMetricID] Int IDENTITY(1,1) NOT NULL,
    [ScanVesselMetricTypeID] Int NOT NULL,
    [ScanVesselMetricDateTime] DateTime NOT NULL,
    [ScanDateTime] DateTime NOT NULL,
    [VesselID] Int NOT NULL,
    [ToString] NText NOT NULL,
    CONSTRAINT [PK_ScanVesselMetrics] PRIMARY KEY ([ScanVesselMetricID])
)
GO
CREATE TABLE [dbo].[ScanVesselMetricSwells] (
    [ScanVesselMetricID] Int NOT NULL,
    [SwellColumn] TinyInt NOT NULL,
    [SwellRow] TinyInt NOT NULL,
    [ValueIndex] TinyInt NOT NULL,
    [Value] Real NOT NULL,
    CONSTRAINT [PK_ScanVesselMetricSwells] PRIMARY KEY ([ScanVesselMetricID], [SwellColumn], [SwellRow], [ValueIndex])
)
GO
CREATE TABLE [dbo].[ScanVesselMetricTypes] (
    [ScanVesselMetricTypeID] Int IDENTITY(1,1) NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    [Units] NVarChar(50) NOT NULL,
    [IsDiagnostic] Bit NOT NULL,
    [FixedRange] Bit NOT NULL,
    [MinRangeValue] Real,
    [MaxRangeValue] Real,
    CONSTRAINT [PK_ScanVesselMetricTypes] PRIMARY KEY ([ScanVesselMetricTypeID])
)
GO
CREATE TABLE [dbo].[ScheduleAlysJobs] (
    [ScheduleAlysJobID] Int IDENTITY(1,1) NOT NULL,
    [AlysJobID] Int NOT NULL,
    [VesselID] Int NOT NULL,
    [AlysJobTypeID] Int NOT NULL,
    [Notes] NVarChar(2000),
    [Name] NVarChar(100),
    [ProcDefID] Int,
    [UserID] Int NOT NULL,
    CONSTRAINT [PK_ScheduleAlysJobs] PRIMARY KEY ([ScheduleAlysJobID])
)
GO
CREATE TABLE [dbo].[ScheduleAlysJobSwells] (
    [ScheduleAlysJobSwellID] Int IDENTITY(1,1) NOT NULL,
    [ScheduleAlysJobID] Int NOT NULL,
    [Row0] Int NOT NULL,
    [Column0] Int NOT NULL,
    CONSTRAINT [PK_ScheduleAlysJobSwells] PRIMARY KEY ([ScheduleAlysJobSwellID])
)
GO
CREATE TABLE [dbo].[ScheduleGroups] (
    [ScheduleGroupID] Int IDENTITY(1,1) NOT NULL,
    [ScheduleID] Int NOT NULL,
    [LayoutID] Int NOT NULL,
    CONSTRAINT [PK_ScheduleGroups] PRIMARY KEY ([ScheduleGroupID])
)
GO
CREATE TABLE [dbo].[ScheduleGroupScanTimes] (
    [ScheduleGroupID] Int NOT NULL,
    [ScanDateTime] DateTime NOT NULL,
    CONSTRAINT [PK_ScheduleGroupScanTimes] PRIMARY KEY ([ScheduleGroupID], [ScanDateTime])
)
GO
CREATE TABLE [dbo].[ScheduleOpticsConfigs] (
    [ScheduleOpticsConfigID] Int IDENTITY(1,1) NOT NULL,
    [ObjectiveID] Int,
    [CubeID] Int NOT NULL,
    [UserID] Int NOT NULL,
    [CreatedAt] DateTime NOT NULL,
    [DetectedChange] Bit NOT NULL,
    CONSTRAINT [PK_ScheduleOpticsConfigs] PRIMARY KEY ([ScheduleOpticsConfigID])
)
GO
CREATE TABLE [dbo].[Schedules] (
    [ScheduleID] Int IDENTITY(1,1) NOT NULL,
    [ScheduleTypeID] TinyInt NOT NULL,
    [ScheduleOpticsConfigID] Int NOT NULL,
    [UserID] Int NOT NULL,
    [CreatedAt] DateTime NOT NULL,
    CONSTRAINT [PK_Schedules] PRIMARY KEY ([ScheduleID])
)
GO
CREATE TABLE [dbo].[SpatialCalTests] (
    [SpatialCalTestID] Int IDENTITY(1,1) NOT NULL,
    [ObjectiveID] Int NOT NULL,
    [Position] TinyInt NOT NULL,
    [ConfirmTest] Bit NOT NULL,
    [DateTime] DateTime NOT NULL,
    [Result] Bit NOT NULL,
    [LogEntryID] Int NOT NULL,
    CONSTRAINT [PK_SpatialCalTests] PRIMARY KEY ([SpatialCalTestID])
)
GO
CREATE TABLE [dbo].[SphBrightFieldEngDefs] (
    [SphBrightFieldEngDefID] Int IDENTITY(1,1) NOT NULL,
    [SphBrightFieldFilterID] Int NOT NULL,
    [HoleFillArea_um2] REAL NULL,
    [SizeAdjustment_pixels] INT NULL,
    [ThreshAboveBkg] int NOT NULL,
    [ComputeC1Metrics] BIT NOT NULL,
    [ComputeC2Metrics] BIT NOT NULL,
    CONSTRAINT [PK_SphBrightFieldEngDefs] PRIMARY KEY ([SphBrightFieldEngDefID])
)
GO
CREATE TABLE [dbo].[SphBrightFieldFilters] (
    [SphBrightFieldFilterID] Int IDENTITY(1,1) NOT NULL,
    [MinArea] REAL NULL,
    [MaxArea] REAL NULL,
    [MinC1MeanIntensity] REAL NULL,
    [MaxC1MeanIntensity] REAL NULL,
    [MinC1IntegratedIntensity] REAL NULL,
    [MaxC1IntegratedIntensity] REAL NULL,
    [MinC2MeanIntensity] REAL NULL,
    [MaxC2MeanIntensity] REAL NULL,
    [MinC2IntegratedIntensity] REAL NULL,
    [MaxC2IntegratedIntensity] REAL NULL,
    [MinEccentricity] REAL NULL,
    [MaxEccentricity] REAL NULL,
    [MinC3MeanIntensity] REAL NULL,
    [MaxC3MeanIntensity] REAL NULL,
    [MinC3IntegratedIntensity] REAL NULL,
    [MaxC3IntegratedIntensity] REAL NULL,
    CONSTRAINT [PK_SphBrightFieldFilters] PRIMARY KEY ([SphBrightFieldFilterID])
)
GO
CREATE TABLE [dbo].[SphInvProcDefs] (
    [ProcDefID] Int NOT NULL,
    [ProcessingKeepoutBiased_pixels] int NOT NULL,
    [WholeObjectBrightFieldEngDefID] Int NULL,
    [InvadingCellsBrightFieldEngDefID] Int NULL,
    CONSTRAINT [PK_SphInvProcDefs] PRIMARY KEY ([ProcDefID])
)
GO
CREATE TABLE [dbo].[SphInvVersions] (
    [SphInvVersionID] INT NOT NULL,
    [Name] nvarchar(50),
    CONSTRAINT [PK_SphInvVersions] PRIMARY KEY ([SphInvVersionID])
)
GO
CREATE TABLE [dbo].[SphProcDefs] (
    [ProcDefID] Int NOT NULL,
    [ProcessingKeepoutBiased_pixels] int NOT NULL,
    [SphBrightFieldEngDefID] Int NULL,
    CONSTRAINT [PK_SphProcDefs] PRIMARY KEY ([ProcDefID])
)
GO
CREATE TABLE [dbo].[SphVersions] (
    [SphVersionID] Int NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    CONSTRAINT [PK_SphVersions] PRIMARY KEY ([SphVersionID])
)
GO
CREATE TABLE [dbo].[SsaObjectFilters] (
    [SsaObjectFilterID] Int IDENTITY(1,1) NOT NULL,
    [MinArea_umSq] Real NULL,
    [MaxArea_umSq] Real NULL,
    [MinEccentricity] Real NULL,
    [MaxEccentricity] Real NULL,
    [MinMeanIntensity_au] Real NULL,
    [MaxMeanIntensity_au] Real NULL,
    [MinBurstRate_min] Real NULL,
    [MaxBurstRate_min] Real NULL,
    [MinBurstStrength_au] Real NULL,
    [MaxBurstStrength_au] Real NULL,
    [MinBurstDuration_sec] Real NULL,
    [MaxBurstDuration_sec] Real NULL,
    CONSTRAINT [PK_SsaObjectFilters] PRIMARY KEY ([SsaObjectFilterID])
)
GO
CREATE TABLE [dbo].[SsaProcDefs] (
    [ProcDefID] Int NOT NULL,
    [SsaColorObjectFilterID] Int NOT NULL,
    [CellBurstThreshold_au] Real NOT NULL,
    [MinCellWidth_um] Real NOT NULL,
    [FilterRadius_sec] Real NOT NULL,
    [FramesPerSecond] Real NOT NULL,
    CONSTRAINT [PK_SsaProcDefs] PRIMARY KEY ([ProcDefID])
)
GO
CREATE TABLE [dbo].[SsaVersions] (
    [SsaVersionID] Int NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    CONSTRAINT [PK_SsaVersions] PRIMARY KEY ([SsaVersionID])
)
GO
CREATE TABLE [dbo].[SubPopMetricGateDefs] (
    [SubPopMetricGateDefID] INT IDENTITY(1,1) NOT NULL,
    [ProcDefID] INT NOT NULL,
    [GatingTypeID] INT NOT NULL,
    [GateHighThresholdName] NVARCHAR(50) NOT NULL,
    [GateLowThresholdName] NVARCHAR(50) NOT NULL,
    [GateThreshold] FLOAT NOT NULL,
    [MetricAxisID] INT NOT NULL,
    CONSTRAINT [PK_SubPopMetricGateDefs] PRIMARY KEY ([SubPopMetricGateDefID])
)
GO
CREATE TABLE [dbo].[SubPopObjectFilters] (
    [SubPopObjectFilterID] int IDENTITY(1,1) NOT NULL,
    [MinArea_umSq] real,
    [MaxArea_umSq] real,
    [MinEccentricity] real,
    [MaxEccentricity] real,
    [MinTexture_au] real,
    [MaxTexture_au] real,
    [MinFLR1MeanIntensity_au] real,
    [MaxFLR1MeanIntensity_au] real,
    [MinFLR1IntegratedIntensity_au] real,
    [MaxFLR1IntegratedIntensity_au] real,
    [MinFLR2MeanIntensity_au] real,
    [MaxFLR2MeanIntensity_au] real,
    [MinFLR2IntegratedIntensity_au] real,
    [MaxFLR2IntegratedIntensity_au] real,
    [MinFLR3MeanIntensity_au] real,
    [MaxFLR3MeanIntensity_au] real,
    [MinFLR3IntegratedIntensity_au] real,
    [MaxFLR3IntegratedIntensity_au] real,
    CONSTRAINT [PK_SubPopObjectFilters] PRIMARY KEY ([SubPopObjectFilterID])
)
GO
CREATE TABLE [dbo].[SubPopProcDefs] (
    [ProcDefID] int NOT NULL,
    [ObjectSize_um] real NOT NULL,
    [SmoothingStrength] real NOT NULL,
    [ObjectThreshold] real NOT NULL,
    [EdgeSensitivity] real NOT NULL,
    [AdjustSize] int NOT NULL,
    [SubPopObjectFilterID] int NOT NULL,
    CONSTRAINT [PK_SubPopProcDefs] PRIMARY KEY ([ProcDefID])
)
GO
CREATE TABLE [dbo].[SubPopVersions] (
    [SubPopVersionID] Int NOT NULL CONSTRAINT [PK_SubPopVersions] PRIMARY KEY,
    [Name] NVarChar(50)
)
GO
CREATE TABLE [dbo].[SwProcDefs] (
    [PhaseEngDefID] INT NOT NULL,
    [ProcDefID] int NOT NULL,
    CONSTRAINT [PK_SwProcDefs] PRIMARY KEY ([ProcDefID])
)
GO
CREATE TABLE [dbo].[SwVersions] (
    [SwVersionID] Int NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    CONSTRAINT [PK_SwVersions] PRIMARY KEY ([SwVersionID])
)
GO
CREATE TABLE [dbo].[TemplateImageMarkGroups] (
    [TemplateImageMarkGroupID] Int IDENTITY(1,1) NOT NULL,
    [GroupColorArgb] Int NOT NULL,
    [GroupName] NVarChar(500) NOT NULL,
    CONSTRAINT [PK_TemplateImageMarkGroups] PRIMARY KEY ([TemplateImageMarkGroupID])
)
GO
CREATE TABLE [dbo].[TrayTypeBuildTypes] (
    [TrayTypeID] TinyInt NOT NULL,
    [BuildTypeID] int NOT NULL,
    CONSTRAINT [PK_TrayTypeBuildTypes] PRIMARY KEY ([TrayTypeID], [BuildTypeID])
)
GO
CREATE TABLE [dbo].[TrayTypes] (
    [TrayTypeID] TinyInt NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    [SizeHeight] Real NOT NULL,
    [SizeWidth] Real NOT NULL,
    [Available] Bit NOT NULL,
    [IDBits] TinyInt NOT NULL,
    [Thickness] Real NOT NULL,
    CONSTRAINT [PK_TrayTypes] PRIMARY KEY ([TrayTypeID])
)
GO
CREATE TABLE [dbo].[Users] (
    [UserID] Int IDENTITY(1,1) NOT NULL,
    [UserName] NVarChar(50) NOT NULL,
    [Password] NVarChar(2000) NOT NULL,
    [UserPermissionLevelTypeID] TinyInt NOT NULL,
    [Available] Bit NOT NULL,
    [Cloaked] Bit NOT NULL,
    CONSTRAINT [PK_Users] PRIMARY KEY ([UserID])
)
GO
CREATE TABLE [dbo].[VesselColors] (
    [VesselID] INT NOT NULL,
    [ColorChannelTypeID] INT NOT NULL,
    [IsOn] BIT NOT NULL,
    CONSTRAINT [PK_VesselColors] PRIMARY KEY ([VesselID], [ColorChannelTypeID])
)
GO
CREATE TABLE [dbo].[VesselDeleteBlocks] (
    [VesselID] Int NOT NULL CONSTRAINT [PK_VesselDeleteBlocks] PRIMARY KEY,
    [Comment] NVarChar(150) NULL
)
GO
CREATE TABLE [dbo].[VesselDocumentations] (
    [VesselDocumentationID] Int IDENTITY(1,1) NOT NULL,
    [Name] NVarChar(50),
    [CellType] NVarChar(50),
    [Passage] SmallInt NOT NULL,
    [Notes] NText,
    [UserID] Int NOT NULL,
    [PlateMapInfoID] Int,
    [Version] timestamp,
    CONSTRAINT [PK_VesselDocumentations] PRIMARY KEY ([VesselDocumentationID])
)
GO
CREATE TABLE [dbo].[VesselImageMarkGroups] (
    [VesselImageMarkGroupID] Int IDENTITY(1,1) NOT NULL,
    [GroupColorArgb] Int NOT NULL,
    [GroupName] NVarChar(500) NOT NULL,
    [VesselID] Int NOT NULL,
    [DeletedAt] DateTime,
    CONSTRAINT [PK_VesselImageMarkGroups] PRIMARY KEY ([VesselImageMarkGroupID])
)
GO
CREATE TABLE [dbo].[VesselImageMarks] (
    [SwellColumn] TinyInt NOT NULL,
    [SwellRow] TinyInt NOT NULL,
    [ImageIndex] TinyInt NOT NULL,
    [VesselImageMarkID] Int IDENTITY(1,1) NOT NULL,
    [Label] NVarChar(500),
    [Notes] NText,
    [VesselImageMarkGroupID] Int NOT NULL,
    [LocationX] Real NOT NULL,
    [LocationY] Real NOT NULL,
    [Score] Int,
    [UserID] Int NOT NULL,
    [DeletedAt] DateTime,
    [VesselImageMarkNameID] Int,
    [MarkStartTime] DateTime,
    [MarkEndTime] DateTime,
    CONSTRAINT [PK_VesselImageMarks] PRIMARY KEY ([SwellColumn], [SwellRow], [ImageIndex], [VesselImageMarkID])
)
GO
CREATE TABLE [dbo].[Vessels] (
    [VesselID] Int IDENTITY(1,1) NOT NULL,
    [VesselTypeID] Int NOT NULL,
    [AcquisitionTypeID] TinyInt NOT NULL,
    [WideMode] Bit NOT NULL,
    [FirstScanDateTime] DateTime,
    [LastScanDateTime] DateTime,
    [VesselDocumentationID] Int NOT NULL,
    [ImageMirrored] Bit NOT NULL,
    [ImageRotation] SmallInt NOT NULL,
    [DeletedAt] DateTime,
    [ScanOpticsConfigID] Int,
    [ObjectiveID] Int NOT NULL,
    [Width_pixels] int NOT NULL,
    [Height_pixels] int NOT NULL,
    [MicronsPerPixel] real NOT NULL,
    [PhaseOn] bit NOT NULL,
    [ImmutablesOn] bit NOT NULL,
    [AdherentCellByCell] Bit NOT NULL,
    [NonAdherentCellByCell] Bit NOT NULL,
    [IsAutomation] Bit NOT NULL,
    [CreatedAt] DateTime NOT NULL,
    [ScheduleDurationMode] TINYINT NOT NULL,
    [StopAfterScanCount] INT NULL,
    [StopAfterDateTime] DATETIME NULL,
    [StopAfterHours] INT NULL,
    [IsScheduleDurationExpired] BIT NOT NULL,
    CONSTRAINT [PK_Vessels] PRIMARY KEY ([VesselID])
)
GO
CREATE TABLE [dbo].[VesselScanColorCalValSets] (
    [VesselID] Int NOT NULL,
    [ScanDateTime] DateTime NOT NULL,
    [ColorChannelTypeID] Int NOT NULL,
    [Scale] Real NOT NULL,
    [Bias] Real NOT NULL,
    [NoiseStd] Real NOT NULL,
    CONSTRAINT [PK_VesselScanColorCalValSets] PRIMARY KEY ([VesselID], [ScanDateTime], [ColorChannelTypeID])
)
GO
CREATE TABLE [dbo].[VesselScans] (
    [VesselID] Int NOT NULL,
    [ScanDateTime] DateTime NOT NULL,
    [DataLocationID] Int NOT NULL,
    [VesselScanDirSize_bytes] BigInt NOT NULL,
    [ScanOpticsConfigID] Int NULL,
    [SeedScale] Real NOT NULL,
    [SeedBias] Real NOT NULL,
    CONSTRAINT [PK_VesselScans] PRIMARY KEY ([VesselID], [ScanDateTime])
)
GO
CREATE TABLE [dbo].[VesselTypeAcquisitionTypes] (
    [VesselTypeID] Int NOT NULL,
    [AcquisitionTypeID] TinyInt NOT NULL,
    [OrderBy] TinyInt NOT NULL,
    CONSTRAINT [PK_VesselTypeAcquisitionTypes] PRIMARY KEY ([VesselTypeID], [AcquisitionTypeID])
)
GO
CREATE TABLE [dbo].[VesselTypeCatalogEntries] (
    [VesselTypeID] Int NOT NULL,
    [CatalogEntry] NVarChar(50) NOT NULL,
    CONSTRAINT [PK_VesselTypeCatalogEntries] PRIMARY KEY ([VesselTypeID], [CatalogEntry])
)
GO
CREATE TABLE [dbo].[VesselTypeInnerVertices] (
    [VesselTypeID] Int NOT NULL,
    [VertexIndex] Int NOT NULL,
    [VertexX] Real NOT NULL,
    [VertexY] Real NOT NULL,
    CONSTRAINT [PK_VesselTypeInnerVertices] PRIMARY KEY ([VesselTypeID], [VertexIndex])
)
GO
CREATE TABLE [dbo].[VesselTypeManufacturers] (
    [VesselTypeManufacturerID] Int IDENTITY(1,1) NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    CONSTRAINT [PK_VesselTypeManufacturers] PRIMARY KEY ([VesselTypeManufacturerID])
)
GO
CREATE TABLE [dbo].[VesselTypeObjectiveMagnificationTypes] (
    [VesselTypeID] Int NOT NULL,
    [ObjectiveMagnificationTypeID] TinyInt NOT NULL,
    [OffsetX] Real NOT NULL,
    [OffsetY] Real NOT NULL,
    [SwellSizeWidth] Real NOT NULL,
    [SwellSizeHeight] Real NOT NULL,
    [SwellColumns] TinyInt NOT NULL,
    [SwellRows] TinyInt NOT NULL,
    [SwellSeparationX] Real NOT NULL,
    [SwellSeparationY] Real NOT NULL,
    [Available] Bit NOT NULL,
    CONSTRAINT [PK_VesselTypeObjectiveMagnificationTypes] PRIMARY KEY ([VesselTypeID], [ObjectiveMagnificationTypeID])
)
GO
CREATE TABLE [dbo].[VesselTypeOuterVertices] (
    [VesselTypeID] Int NOT NULL,
    [VertexIndex] Int NOT NULL,
    [VertexX] Real NOT NULL,
    [VertexY] Real NOT NULL,
    CONSTRAINT [PK_VesselTypeOuterVertices] PRIMARY KEY ([VesselTypeID], [VertexIndex])
)
GO
CREATE TABLE [dbo].[VesselTypes] (
    [VesselTypeID] Int NOT NULL,
    [VesselTypeCategoryID] TinyInt NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    [VesselTypeManufacturerID] Int,
    [GrowthArea] Real NOT NULL,
    [Thickness] Real NOT NULL,
    [FlaskLipDepth] Real,
    [PlateWellDepth] Real,
    [PlateWellShapeID] TinyInt,
    [FieldOfViewWidth] Real NOT NULL,
    [FieldOfViewHeight] Real NOT NULL,
    CONSTRAINT [PK_VesselTypes] PRIMARY KEY ([VesselTypeID])
)
GO
CREATE TABLE [dbo].[VesselTypeSpecialEnableds] (
    [VesselTypeID] Int,
    [Enabled] Bit
)
GO
CREATE TABLE [dbo].[VesselTypeValidSwells] (
    [VesselTypeID] Int NOT NULL,
    [SwellColumn] TinyInt NOT NULL,
    [SwellRow] TinyInt NOT NULL,
    [ObjectiveMagnificationTypeID] TinyInt NOT NULL,
    CONSTRAINT [PK_VesselTypeValidSwells] PRIMARY KEY ([VesselTypeID], [SwellColumn], [SwellRow], [ObjectiveMagnificationTypeID])
)
GO
CREATE TABLE [dbo].[VesselUnmixes] (
    [VesselID] INT NOT NULL,
    [ContributorColorChannelTypeID] INT NOT NULL,
    [RecipientColorChannelTypeID] INT NOT NULL,
    [Value_ratio] REAL NOT NULL,
    CONSTRAINT [PK_VesselUnmixes] PRIMARY KEY ([VesselID], [ContributorColorChannelTypeID], [RecipientColorChannelTypeID])
)
GO
CREATE TABLE [dbo].[VesselwareVersions] (
    [VesselwareVersionID] Int IDENTITY(1,1) NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    [UpdatedAt] DateTime NOT NULL,
    CONSTRAINT [PK_VesselwareVersions] PRIMARY KEY ([VesselwareVersionID])
)
GO
-- The tables above are at the version of the release steps in this code (the DbUpdater specs): each is recorded as applied.
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2017Bmain1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2017Bmain2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2017BensureProcDefExportTemplateObjectives1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2017Bmain3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2017Bmain4', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2017Bmain5', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2017Bmain6', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2017Bmain7', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Amain8', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Amain9', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Afixdemo', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Bsubpop1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Bgatingworkflow1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Bmain1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Bmain2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Bmain3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Bmain4', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Bmain5', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Aatp1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Batp1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain4', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain5', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain6', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain7', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain8', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain9', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain10', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain11', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain12', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain13', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain14', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain15', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain16', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain17', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain18', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain19', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain20', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain21', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Amain1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Amain2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Amain3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Amain4', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Amain5', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Amain6', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Amain7', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Amain8', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Amain9', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Atapex1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Atapex2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Atapex3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Atapex4', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Bmain1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Bmain2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Bmain3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Cmain1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Cmain2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Cmain3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Cmain4', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Cmain5', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Cmain6', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Cmain7', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Cmain8', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Bmain9', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Cmain9', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AsFour1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AsFour2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AsFour3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AsFour4', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AsFour5', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AsFour6', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AsFour7', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AsFour8', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AsFour9', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AsFour10', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AsFour11', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AsFour12', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AsFour13', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AiR2_One1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AiR2_One2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AiR2_One3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AiR2_One4', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AiR2_One5', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AiR2_One6', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AiR2_One7', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AiR2_One8', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AiR2_One9', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AiR2_One10', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AiR2_One11', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Amain1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AiR2_One12', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AiR2_One13', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext4', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext5', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext6', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext7', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext8', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext9', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext10', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext11', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext12', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext13', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext14', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext15', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext16', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext17', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext18', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Amain2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext19', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Amain3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext20', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Amain4', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Amain5', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Amain6', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext21', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext22', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext23', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext24', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext25', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Amain7', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Amain8', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Areleases20A1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Areleases20A2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Areleases20A3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Bnext1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Bnext2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Bnext3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Bnext4', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Bnext5', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Bnext6', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Bnext7', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Bmain8', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Bmain9', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Bmain10', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Breleases20B1', GETDATE())
GO
-- The device's one status row and its hardware configuration, which the installer wrote: idle, drawer closed, no scan yet, two-colour build.
INSERT INTO [DeviceStatuses] ([DeviceStatusID], [DrawerStatusTypeID], [PercentageComplete], [TimeToComplete], [DeviceActivityTypeID], [LastScanStatusID], [IsAutomationMode]) VALUES (1, 3, NULL, NULL, 1, 1, 0)
INSERT INTO [HardwareConfigs] ([Active], [BuildTypeID]) VALUES (1, 1)
-- The optics and schedule rows the installer wrote for a fresh device: the phase lamphouse, the phase-only cube and the 10x objective (the
-- optics reference data's defaults), the System user (KnownUserRegistry ID 2) and, on that default optics config, an empty repeating
-- schedule on layout 1 and an empty on-demand schedule on layout 2, as the default schedule manager creates them.
INSERT INTO [PhaseLamphouses] ([PhaseLamphouseID], [Name], [PartNumber], [ExcitationWavelength_nm], [PassbandHigh_nm], [PassbandLow_nm], [CurrentMax_a], [CurrentMin_a], [CurrentExponent]) VALUES (1, N'Green 525/25', N'9500-4657', 530, 560, 500, 1.0, 0.06, 0.5)
INSERT INTO [Cubes] ([CubeID], [Name], [PartNumber], [PhaseLamphouseID]) VALUES (2, N'No Fluor. Model 4460', N'9500-4460', 1)
INSERT INTO [Objectives] ([ObjectiveID], [Name], [ObjectiveMagnificationTypeID], [Magnification], [MagnificationFactor], [NumericalAperture], [WorkingDistance_10um], [CorrectedFovHeight_mm], [CorrectedFovWidth_mm], [RelativeFocusOffset_um], [ObjectiveInstalledPositionID]) VALUES (2, N'10x', 2, 10, 0.5, 0.3, 871, 1.2948, 1.753, 0, 2)
-- The 20x and 4x objectives of the optics reference data, not installed (no installed position).
INSERT INTO [Objectives] ([ObjectiveID], [Name], [ObjectiveMagnificationTypeID], [Magnification], [MagnificationFactor], [NumericalAperture], [WorkingDistance_10um], [CorrectedFovHeight_mm], [CorrectedFovWidth_mm], [RelativeFocusOffset_um], [ObjectiveInstalledPositionID]) VALUES (1, N'20x', 1, 20, 1.0, 0.45, 762, 0.64688, 0.875776, 0, NULL)
INSERT INTO [Objectives] ([ObjectiveID], [Name], [ObjectiveMagnificationTypeID], [Magnification], [MagnificationFactor], [NumericalAperture], [WorkingDistance_10um], [CorrectedFovHeight_mm], [CorrectedFovWidth_mm], [RelativeFocusOffset_um], [ObjectiveInstalledPositionID]) VALUES (3, N'4x', 3, 4, 0.2198, 0.2, 762, 3.2532, 4.3377, 0, NULL)
-- The dual-colour cube 1 of the optics reference data with its green (1) and red (2) colours on channels C1 and C2, which exported
-- definitions and archives name. Emission passbands are the cube's double passbands; the acquisition times, levels and display colours
-- the reference data leaves out are those the updater's release 2020A gives its green and red colours.
INSERT INTO [CubeColors] ([CubeColorID], [ExcitationWavelength_nm], [EmissionWavelength_nm], [LedExcitationSettlingTime_10ms], [LedExcitationCurrentMin_a], [LedExcitationCurrentRecommended_a], [LedExcitationCurrentMax_a], [LedHealthyExcitationVoltageMin_v], [LedHealthyExcitationVoltageMax_v], [Name], [ExcitationPassbandLow_nm], [ExcitationPassbandHigh_nm], [Units], [DefaultAcquisitionTime_ms], [MinAcquisitionTime_ms], [BackgroundLevel], [MaxSignal_cu], [MaxAcquisitionTime_ms], [TargetLevel_cu], [DisplayEmissionARGB], [EmissionPassbandLow_nm], [EmissionPassbandHigh_nm]) VALUES (1, 460, 524, 5, 0.1, 1.1, 1.3, 0.75, 5.2, N'Green', 440, 480, N'GCU', 300, 100, 40, 1400, 5000, 100, -13369600, 504, 544)
INSERT INTO [CubeColors] ([CubeColorID], [ExcitationWavelength_nm], [EmissionWavelength_nm], [LedExcitationSettlingTime_10ms], [LedExcitationCurrentMin_a], [LedExcitationCurrentRecommended_a], [LedExcitationCurrentMax_a], [LedHealthyExcitationVoltageMin_v], [LedHealthyExcitationVoltageMax_v], [Name], [ExcitationPassbandLow_nm], [ExcitationPassbandHigh_nm], [Units], [DefaultAcquisitionTime_ms], [MinAcquisitionTime_ms], [BackgroundLevel], [MaxSignal_cu], [MaxAcquisitionTime_ms], [TargetLevel_cu], [DisplayEmissionARGB], [EmissionPassbandLow_nm], [EmissionPassbandHigh_nm]) VALUES (2, 585, 635, 5, 0.1, 0.9, 1.3, 0.75, 5.2, N'Red', 565, 605, N'RCU', 400, 100, 10, 700, 5000, 100, -55552, 625, 705)
INSERT INTO [Cubes] ([CubeID], [Name], [PartNumber], [PhaseLamphouseID]) VALUES (1, N'Dual Color Model 4459', N'9500-4459', 1)
INSERT INTO [CubeCubeColors] ([CubeID], [CubeColorID], [ColorChannelTypeID]) VALUES (1, 1, 1)
INSERT INTO [CubeCubeColors] ([CubeID], [CubeColorID], [ColorChannelTypeID]) VALUES (1, 2, 2)
-- The empty tray (IncuCyteConstants.EmptyTrayID, the drawer's EmptyTrayTypeState) that empty layout positions name, the vessel-ware
-- version the installer's vessel ware carries, and the controller's machine name (the configurator writes Environment.MachineName).
INSERT INTO [TrayTypes] ([TrayTypeID], [Name], [SizeHeight], [SizeWidth], [Available], [IDBits], [Thickness]) VALUES (0, N'Empty TrayType', 124.968, 271.42, 1, 0, 1.08)
INSERT INTO [VesselwareVersions] ([Name], [UpdatedAt]) VALUES (N'20202.1.0.0', GETDATE())
INSERT INTO [AppSettings] ([Name], [Value]) VALUES (N'ControllerMachineName', HOST_NAME())
SET IDENTITY_INSERT [Users] ON
INSERT INTO [Users] ([UserID], [UserName], [Password], [UserPermissionLevelTypeID], [Available], [Cloaked]) VALUES (2, N'System', N'<SYSTEM_USER_PASSWORD_HASH>', 4, 1, 1)
SET IDENTITY_INSERT [Users] OFF
INSERT INTO [ScheduleOpticsConfigs] ([ObjectiveID], [CubeID], [UserID], [CreatedAt], [DetectedChange]) VALUES (2, 2, 2, GETDATE(), 0)
INSERT INTO [Layouts] ([CeDummyColumn]) VALUES (0)
INSERT INTO [Layouts] ([CeDummyColumn]) VALUES (0)
INSERT INTO [Schedules] ([ScheduleTypeID], [ScheduleOpticsConfigID], [UserID], [CreatedAt]) VALUES (1, 1, 2, GETDATE())
INSERT INTO [Schedules] ([ScheduleTypeID], [ScheduleOpticsConfigID], [UserID], [CreatedAt]) VALUES (2, 1, 2, GETDATE())
INSERT INTO [ScheduleGroups] ([ScheduleID], [LayoutID]) VALUES (1, 1)
INSERT INTO [ScheduleGroups] ([ScheduleID], [LayoutID]) VALUES (2, 2)
GO
