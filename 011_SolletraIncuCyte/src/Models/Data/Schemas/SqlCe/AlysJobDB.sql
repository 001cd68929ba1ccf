-- Base schema of the SQL Server Compact template AlysJobDB.sdf (ProgSolletra\DB) that SpecialIO copies,
-- written from the LINQ to SQL mappings of JobDbDataContext (src/Models/Data/JobEntityFramework) and, for SwColor3Metrics, from the DbUpdater step that adds it.
CREATE TABLE [dbo].[AngNucleusMetrics] (
    [JobTaskID] Int NOT NULL,
    [NucleiCount] Int NOT NULL,
    [TubeNucleiCount] Int NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_AngNucleusMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[AngTubeMetrics] (
    [JobTaskID] Int NOT NULL,
    [CellArea_umSq] Real NOT NULL,
    [MeanWidthUniformity] Real NOT NULL,
    [BranchPointCount] Int NOT NULL,
    [NetworkCount] Int NOT NULL,
    [TubeLength_um] Real NOT NULL,
    [TubeArea_umSq] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_AngTubeMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[AtpMetrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanFretIntensity] Real NOT NULL,
    [TotalFretIntegratedIntensity_au] Real NOT NULL,
    [MeanAcceptorIntensity] Real NOT NULL,
    [TotalAcceptorIntegratedIntensity_au] Real NOT NULL,
    [MeanAtpRatio] Real NOT NULL,
    CONSTRAINT [PK_AtpMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[AtpPhaseMetrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [FitScore] Real NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanEntropy] Real NOT NULL,
    [MeanBrightness] Real NOT NULL,
    CONSTRAINT [PK_AtpPhaseMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[BackgroundImageInfos] (
    [JobTaskID] Int NOT NULL,
    [ScanVesselColorImageTypeID] TinyInt NOT NULL,
    [ImageFileTypeID] TinyInt NOT NULL,
    CONSTRAINT [PK_BackgroundImageInfos] PRIMARY KEY ([JobTaskID], [ScanVesselColorImageTypeID])
)
GO
CREATE TABLE [dbo].[BaColor1Metrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanIntensity] Real NOT NULL,
    [TotalIntegratedIntensity] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_BaColor1Metrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[BaColor2Metrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanIntensity] Real NOT NULL,
    [TotalIntegratedIntensity] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_BaColor2Metrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[BaColor3Metrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanIntensity] Real NOT NULL,
    [TotalIntegratedIntensity] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_BaColor3Metrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[BaCrossChannelMetrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_BaCrossChannelMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[BaOverlap123Metrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    [FLR1MeanIntensity] Real NOT NULL,
    [FLR1IntegratedIntensity] Real NOT NULL,
    [FLR2MeanIntensity] Real NOT NULL,
    [FLR2IntegratedIntensity] Real NOT NULL,
    [FLR3MeanIntensity] Real NOT NULL,
    [FLR3IntegratedIntensity] Real NOT NULL,
    CONSTRAINT [PK_BaOverlap123Metrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[BaOverlap12Metrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    [FLR1MeanIntensity] Real NOT NULL,
    [FLR1IntegratedIntensity] Real NOT NULL,
    [FLR2MeanIntensity] Real NOT NULL,
    [FLR2IntegratedIntensity] Real NOT NULL,
    [FLR3MeanIntensity] Real NOT NULL,
    [FLR3IntegratedIntensity] Real NOT NULL,
    CONSTRAINT [PK_BaOverlap12Metrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[BaOverlap13Metrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    [FLR1MeanIntensity] Real NOT NULL,
    [FLR1IntegratedIntensity] Real NOT NULL,
    [FLR2MeanIntensity] Real NOT NULL,
    [FLR2IntegratedIntensity] Real NOT NULL,
    [FLR3MeanIntensity] Real NOT NULL,
    [FLR3IntegratedIntensity] Real NOT NULL,
    CONSTRAINT [PK_BaOverlap13Metrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[BaOverlap23Metrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    [FLR1MeanIntensity] Real NOT NULL,
    [FLR1IntegratedIntensity] Real NOT NULL,
    [FLR2MeanIntensity] Real NOT NULL,
    [FLR2IntegratedIntensity] Real NOT NULL,
    [FLR3MeanIntensity] Real NOT NULL,
    [FLR3IntegratedIntensity] Real NOT NULL,
    CONSTRAINT [PK_BaOverlap23Metrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[BaPhaseMetrics] (
    [JobTaskID] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [Count] Int NOT NULL,
    [FitScore] Real NOT NULL,
    [MeanBrightness] Real NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanEntropy] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_BaPhaseMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[ChemoColor1BottomMetrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanIntensity] Real NOT NULL,
    [TotalIntegratedIntensity] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_ChemoColor1BottomMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[ChemoColor1TopMetrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanIntensity] Real NOT NULL,
    [TotalIntegratedIntensity] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_ChemoColor1TopMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[ChemoColor2BottomMetrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanIntensity] Real NOT NULL,
    [TotalIntegratedIntensity] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_ChemoColor2BottomMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[ChemoColor2TopMetrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanIntensity] Real NOT NULL,
    [TotalIntegratedIntensity] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_ChemoColor2TopMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[ChemoColor3BottomMetrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanIntensity] Real NOT NULL,
    [TotalIntegratedIntensity] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_ChemoColor3BottomMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[ChemoColor3TopMetrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanIntensity] Real NOT NULL,
    [TotalIntegratedIntensity] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_ChemoColor3TopMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[ChemoPhaseBottomMetrics] (
    [JobTaskID] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [Count] Int NOT NULL,
    [FitScore] Real NOT NULL,
    [MeanBrightness] Real NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanEntropy] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_ChemoPhaseBottomMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[ChemoPhaseTopMetrics] (
    [JobTaskID] Int NOT NULL,
    [Confluence_Percent] Real NOT NULL,
    [Count] Int NOT NULL,
    [FitScore] Real NOT NULL,
    [MeanBrightness] Real NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanEntropy] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_ChemoPhaseTopMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[DbUpdates] (
    [DbUpdateID] Int IDENTITY(1,1) NOT NULL,
    [UpdateName] NVarChar(50) NOT NULL,
    [UpdatedAt] DateTime NOT NULL,
    CONSTRAINT [PK_DbUpdates] PRIMARY KEY ([DbUpdateID])
)
GO
CREATE TABLE [dbo].[JobTasks] (
    [JobTaskID] Int IDENTITY(1,1) NOT NULL,
    [JobID] Int NOT NULL,
    [ScanDateTime] DateTime NOT NULL,
    [SwellRow0] TinyInt NULL,
    [SwellColumn0] TinyInt NULL,
    [SwellSite0] TinyInt NULL,
    [JobTaskStatusID] TinyInt NOT NULL,
    [JobJobTaskIndex] Int NOT NULL,
    [UserID] Int,
    [HostName] NVarChar(50),
    [CompletedAt] DateTime,
    [ErrorText] NText,
    [ProcessingDuration_sec] Real,
    [AlysJobTaskTypeID] TinyInt NOT NULL,
    [MemoryUsage_MB] Int,
    [ConcurrentProcessorCount] Int NULL,
    [SaveDuration_sec] Real NULL,
    [ProcessorID] Int NULL,
    [SaveAttemptCount] Int NULL,
    CONSTRAINT [PK_JobTasks] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[JobTaskScaleAndBiases] (
    [Scale] Real NOT NULL,
    [Bias] Real NOT NULL,
    [JobTaskID] Int NOT NULL,
    CONSTRAINT [PK_JobTaskScaleAndBiases] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[NtColorNeuriteMetrics] (
    [JobTaskID] Int NOT NULL,
    [NeuriteLength_um] Real NOT NULL,
    [BranchPointCount] Int NOT NULL,
    [CellCount] Int NOT NULL,
    [CellArea_umSq] Real NOT NULL,
    [FitScore] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_NtColorNeuriteMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[NtNucleusMetrics] (
    [JobTaskID] Int NOT NULL,
    [NucleusCount] Int NOT NULL,
    [Confluence_Percent] REAL NOT NULL,
    [MeanEccentricity] REAL NOT NULL,
    [MeanIntensity] REAL NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    [TotalIntegratedIntensity] REAL NOT NULL,
    CONSTRAINT [PK_NtNucleusMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[NtPhaseNeuriteMetrics] (
    [JobTaskID] Int NOT NULL,
    [NeuriteLength_um] Real NOT NULL,
    [BranchPointCount] Int NOT NULL,
    [CellCount] Int NOT NULL,
    [CellArea_umSq] Real NOT NULL,
    [FitScore] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_NtPhaseNeuriteMetrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[SphBrightFieldMetrics] (
    [JobTaskID] Int NOT NULL,
    [Color1MeanIntensity] Real NOT NULL,
    [Color1TotalIntegratedIntensity] Real NOT NULL,
    [Color2MeanIntensity] Real NOT NULL,
    [Color2TotalIntegratedIntensity] Real NOT NULL,
    [Count] Int NOT NULL,
    [LargestObjectArea] Real NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    [TotalArea_umSq] Real NOT NULL,
    [LargestObjectColor1MeanIntensity] Real NOT NULL,
    [LargestObjectColor1TotalIntegratedIntensity] Real NOT NULL,
    [LargestObjectColor2MeanIntensity] Real NOT NULL,
    [LargestObjectColor2TotalIntegratedIntensity] Real NOT NULL,
    [BrightFieldType] Int NOT NULL,
    [Color3MeanIntensity] Real NOT NULL,
    [Color3TotalIntegratedIntensity] Real NOT NULL,
    [LargestObjectColor3MeanIntensity] Real NOT NULL,
    [LargestObjectColor3TotalIntegratedIntensity] Real NOT NULL,
    [BrightfieldIntensity] Real NOT NULL,
    CONSTRAINT [PK_SphBrightFieldMetrics] PRIMARY KEY ([JobTaskID], [BrightFieldType])
)
GO
CREATE TABLE [dbo].[SphColor1Metrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanIntensity] Real NOT NULL,
    [TotalIntegratedIntensity] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    [LargestObjectArea] Real NOT NULL,
    [TotalArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_SphColor1Metrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[SphColor2Metrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanIntensity] Real NOT NULL,
    [TotalIntegratedIntensity] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    [LargestObjectArea] Real NOT NULL,
    [TotalArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_SphColor2Metrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[SphColor3Metrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanIntensity] Real NOT NULL,
    [TotalIntegratedIntensity] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    [LargestObjectArea] Real NOT NULL,
    [TotalArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_SphColor3Metrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[SsaColor1Metrics] (
    [JobTaskID] int NOT NULL,
    [Count] int not null,
    [TotalArea_umSq] real NOT NULL,
    [ProcessedArea_umSq] real NOT NULL,
    [MeanEccentricity] real not null,
    [MeanIntensity_au] real not null,
    [MeanBurstRate_min] real not null,
    [MeanBurstDuration_sec] real not null,
    [MeanBurstStrength_au] real not null,
    [MeanCorrelation] real not null,
    CONSTRAINT [PK_SsaColor1Metrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[SubPopMetrics] (
    [JobTaskID] Int NOT NULL,
    [Count] Int NOT NULL,
    [TotalArea_umSq] Real NOT NULL,
    [ProcessedArea_umSq] Real NOT NULL,
    [MeanArea_umSq] Real NOT NULL,
    [MeanEccentricity] Real NOT NULL,
    [MeanTexture_au] Real NOT NULL,
    [MeanFLR1Intensity_au] Real NOT NULL,
    [MeanFLR1IntegratedIntensity_au] Real NOT NULL,
    [TotalFLR1IntegratedIntensity_au] Real NOT NULL,
    [MeanFLR2Intensity_au] Real NOT NULL,
    [MeanFLR2IntegratedIntensity_au] Real NOT NULL,
    [TotalFLR2IntegratedIntensity_au] Real NOT NULL,
    [Class] Int NOT NULL,
    [AreaGate] BIT,
    [EccentricityGate] BIT,
    [FLR1MeanIntensityGate] BIT NOT NULL,
    [FLR2MeanIntensityGate] BIT NOT NULL,
    [MeanFLR3Intensity_au] Real NOT NULL,
    [MeanFLR3IntegratedIntensity_au] Real NOT NULL,
    [TotalFLR3IntegratedIntensity_au] Real NOT NULL,
    [FLR3MeanIntensityGate] BIT NOT NULL,
    CONSTRAINT [PK_SubPopMetrics] PRIMARY KEY ([JobTaskID], [Class])
)
GO
CREATE TABLE [dbo].[SwColor1Metrics] (
    [JobTaskID] int NOT NULL,
    [WoundCount] Int NOT NULL,
    [TotalCount] int NOT NULL,
    [WoundConfluence] real NOT NULL,
    [WoundCellsArea_umSq] real NOT NULL,
    [TotalCellsArea_umSq] real NOT NULL,
    CONSTRAINT [PK_SwColor1Metrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[SwColor3Metrics] (
    [JobTaskID] Int NOT NULL,
    [WoundCount] Int NOT NULL,
    [TotalCount] Int NOT NULL,
    [WoundConfluence] Real NOT NULL,
    [WoundCellsArea_umSq] Real NOT NULL,
    [TotalCellsArea_umSq] Real NOT NULL,
    CONSTRAINT [PK_SwColor3Metrics] PRIMARY KEY ([JobTaskID])
)
GO
CREATE TABLE [dbo].[SwInitialJobTasks] (
    [SwInitialJobTaskID] Int NOT NULL,
    [Threshold] Real,
    [Bias] Real,
    [PassFilterObjectCount] Int,
    CONSTRAINT [PK_SwInitialJobTasks] PRIMARY KEY ([SwInitialJobTaskID])
)
GO
CREATE TABLE [dbo].[SwPhaseMetrics] (
    [JobTaskID] Int NOT NULL,
    [Width] Real NOT NULL,
    [WoundConfluence] Real NOT NULL,
    [RelativeWoundDensity] Real NOT NULL,
    [FitScore] Real NOT NULL,
    [ObjectCount] Int NOT NULL,
    CONSTRAINT [PK_SwPhaseMetrics] PRIMARY KEY ([JobTaskID])
)
GO
-- The tables above are at the version of the release steps in this code (the DbUpdater specs): each is recorded as applied.
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2017Bmain1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Bmain1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Bmain2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Bmain3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Cmain3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Cmain1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2019Cmain2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AiR2_One1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext4', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext5', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext6', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Aprocessingmodel1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext7', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Aprocessingmodel2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Amain1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext8', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Bnext1', GETDATE())
GO
