-- Base schema of the SQL Server Compact template AlysJobjectDB.sdf (ProgSolletra\DB) that SpecialIO copies,
-- written from the LINQ to SQL mappings of JobjectDB (src/Models/Data/JobEntityFramework) and, for SubPopObjects and SsaObjects, from the columns JobTypeRepository and SsaJobRepository read and write (so too the BaColor3, Chemo, NtColor, Sph and SwColor object tables, from their job repositories); the four BaCrossChannel tables (BaJobRepository's overlap objects) hold the FLR columns of the recorded 2020Bnext1 step; object tables get their key after their rows, and some rows hold only Index0 and Area (JobTypeRepository), so their columns take NULL.
CREATE TABLE [dbo].[DbUpdates] (
    [DbUpdateID] Int IDENTITY(1,1) NOT NULL,
    [UpdateName] NVarChar(200) NOT NULL,
    [UpdatedAt] DateTime NOT NULL,
    CONSTRAINT [PK_DbUpdates] PRIMARY KEY ([DbUpdateID])
)
GO
CREATE TABLE [dbo].[AngNucleusObjects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[AngTubeObjects] (
    [Index0] Int,
    [Area] Real,
    [Length] Real,
    [MeanIntensity] Real,
    [BranchPointCount] Int,
    [WidthUniformity] Real,
    [NucleusCount] INT,
    [IsCluster] Bit
)
GO
CREATE TABLE [dbo].[AtpObjects] (
    [Index0] Int,
    [CentroidX] Real,
    [CentroidY] Real,
    [Area] Real,
    [Eccentricity] Real,
    [FretIntegratedIntensity] Real,
    [AcceptorIntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[AtpPhaseObjects] (
    [Index0] Int,
    [Area] Real,
    [Eccentricity] Real,
    [MeanEntropy] Real,
    [MeanBrightness] Real
)
GO
CREATE TABLE [dbo].[BaColor1Objects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[BaColor2Objects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[BaColor3Objects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[BaCrossChannelObjects] (
    [Index0] Int,
    [Area] Real,
    [FLR1IntegratedIntensity] Real NOT NULL,
    [FLR2IntegratedIntensity] Real NOT NULL,
    [FLR3IntegratedIntensity] Real NOT NULL
)
GO
CREATE TABLE [dbo].[BaCrossChannel13Objects] (
    [Index0] Int,
    [Area] Real,
    [FLR1IntegratedIntensity] Real NOT NULL,
    [FLR2IntegratedIntensity] Real NOT NULL,
    [FLR3IntegratedIntensity] Real NOT NULL
)
GO
CREATE TABLE [dbo].[BaCrossChannel23Objects] (
    [Index0] Int,
    [Area] Real,
    [FLR1IntegratedIntensity] Real NOT NULL,
    [FLR2IntegratedIntensity] Real NOT NULL,
    [FLR3IntegratedIntensity] Real NOT NULL
)
GO
CREATE TABLE [dbo].[BaCrossChannel123Objects] (
    [Index0] Int,
    [Area] Real,
    [FLR1IntegratedIntensity] Real NOT NULL,
    [FLR2IntegratedIntensity] Real NOT NULL,
    [FLR3IntegratedIntensity] Real NOT NULL
)
GO
CREATE TABLE [dbo].[BaPhaseObjects] (
    [Index0] Int,
    [Area] Real,
    [Eccentricity] Real,
    [MeanBrightness] Real,
    [MeanEntropy] Real
)
GO
CREATE TABLE [dbo].[ChemoColor1BottomObjects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[ChemoColor1TopObjects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[ChemoColor2BottomObjects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[ChemoColor2TopObjects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[ChemoColor3BottomObjects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[ChemoColor3TopObjects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[ChemoPhaseBottomObjects] (
    [Index0] Int,
    [Area] Real,
    [Eccentricity] Real,
    [MeanBrightness] Real,
    [MeanEntropy] Real
)
GO
CREATE TABLE [dbo].[ChemoPhaseTopObjects] (
    [Index0] Int,
    [Area] Real,
    [Eccentricity] Real,
    [MeanBrightness] Real,
    [MeanEntropy] Real
)
GO
CREATE TABLE [dbo].[NtColorObjects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[NtNucleusObjects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[NtPhaseObjects] (
    [Index0] Int,
    [Area] Real,
    [Eccentricity] Real,
    [MeanBrightness] Real,
    [MeanEntropy] Real
)
GO
CREATE TABLE [dbo].[SphBrightFieldObjects] (
    [Index0] Int,
    [Area] Real,
    [Eccentricity] Real,
    [Color1IntegratedIntensity] Real,
    [Color2IntegratedIntensity] Real,
    [Color3IntegratedIntensity] Real,
    [BrightFieldType] Int
)
GO
CREATE TABLE [dbo].[SphColor1Objects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[SphColor2Objects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[SphColor3Objects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[SsaColorObject] (
    [Index0] int,
    [Area_um2] real,
    [Eccentricity] real,
    [MeanIntensity_au] real,
    [BurstRate_min] real,
    [BurstDuration] real,
    [BurstStrength_au] real,
    [MaxBurstIntensity_au] real
)
GO
CREATE TABLE [dbo].[SsaObjects] (
    [Index0] int,
    [Area_umSq] real,
    [Eccentricity] real,
    [MeanIntensity_au] real,
    [BurstRate_min] real,
    [BurstDuration_sec] real,
    [BurstStrength_au] real,
    [MaxBurstIntensity_au] real
)
GO
CREATE TABLE [dbo].[SsaObjectIntensities] (
    [Index0] int,
    [ObjectIndex0] int,
    [Value] real
)
GO
CREATE TABLE [dbo].[SubPopObjects] (
    [Index0] Int,
    [Class] Int,
    [AreaGate] Bit,
    [EccentricityGate] Bit,
    [FLR1MeanIntensityGate] Bit,
    [Flr2MeanIntensityGate] Bit,
    [Flr3MeanIntensityGate] Bit,
    [Area] Real,
    [Eccentricity] Real,
    [Texture] Real,
    [FLR1MeanIntensity] Real,
    [FLR1IntegratedIntensity] Real,
    [FLR2MeanIntensity] Real,
    [FLR2IntegratedIntensity] Real,
    [FLR3MeanIntensity] Real,
    [FLR3IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[SwColor1Objects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[SwColor2Objects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[SwColor3Objects] (
    [Index0] Int,
    [Area] Real,
    [CentroidX] Real,
    [CentroidY] Real,
    [Eccentricity] Real,
    [IntegratedIntensity] Real
)
GO
CREATE TABLE [dbo].[SwPhaseObjects] (
    [Index0] Int,
    [Area] Real,
    [Eccentricity] Real,
    [MeanBrightness] Real,
    [MeanEntropy] Real
)
GO
CREATE TABLE [dbo].[SwWoundObjects] (
    [Index0] Int,
    [Area] Real
)
GO
-- The tables above are at the version of the release steps in this code (the DbUpdater specs): each is recorded as applied.
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2017Apart1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2017Apart2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2017Apart3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2017Apart4', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2017Bmain1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2017Bmain2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2018Bmain1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020AiR2_One1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext1', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext2', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext3', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext4', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Anext5', GETDATE())
INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2020Bnext1', GETDATE())
GO
