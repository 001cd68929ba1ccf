-- Base schema of the SQL Server Compact template AlysJobjectDB.sdf (ProgSolletra\DB) that SpecialIO copies,
-- written from the LINQ to SQL mappings of JobjectDB (src/Models/Data/JobEntityFramework); object tables get their key after their rows (JobTypeRepository).
CREATE TABLE [dbo].[DbUpdates] (
    [DbUpdateID] Int IDENTITY(1,1) NOT NULL,
    [UpdateName] NVarChar(200) NOT NULL,
    [UpdatedAt] DateTime NOT NULL,
    CONSTRAINT [PK_DbUpdates] PRIMARY KEY ([DbUpdateID])
)
GO
CREATE TABLE [dbo].[AngNucleusObjects] (
    [Index0] Int NOT NULL,
    [Area] Real NOT NULL,
    [CentroidX] Real NOT NULL,
    [CentroidY] Real NOT NULL,
    [Eccentricity] Real NOT NULL,
    [IntegratedIntensity] Real NOT NULL
)
GO
CREATE TABLE [dbo].[AngTubeObjects] (
    [Index0] Int NOT NULL,
    [Area] Real NOT NULL,
    [Length] Real NOT NULL,
    [MeanIntensity] Real NOT NULL,
    [BranchPointCount] Int NOT NULL,
    [WidthUniformity] Real NOT NULL,
    [NucleusCount] INT,
    [IsCluster] Bit NOT NULL
)
GO
CREATE TABLE [dbo].[AtpObjects] (
    [Index0] Int NOT NULL,
    [CentroidX] Real NOT NULL,
    [CentroidY] Real NOT NULL,
    [Area] Real NOT NULL,
    [Eccentricity] Real NOT NULL,
    [FretIntegratedIntensity] Real NOT NULL,
    [AcceptorIntegratedIntensity] Real NOT NULL
)
GO
CREATE TABLE [dbo].[AtpPhaseObjects] (
    [Index0] Int NOT NULL,
    [Area] Real NOT NULL,
    [Eccentricity] Real NOT NULL,
    [MeanEntropy] Real NOT NULL,
    [MeanBrightness] Real NOT NULL
)
GO
CREATE TABLE [dbo].[BaColor1Objects] (
    [Index0] Int NOT NULL,
    [Area] Real NOT NULL,
    [CentroidX] Real NOT NULL,
    [CentroidY] Real NOT NULL,
    [Eccentricity] Real NOT NULL,
    [IntegratedIntensity] Real NOT NULL
)
GO
CREATE TABLE [dbo].[BaColor2Objects] (
    [Index0] Int NOT NULL,
    [Area] Real NOT NULL,
    [CentroidX] Real NOT NULL,
    [CentroidY] Real NOT NULL,
    [Eccentricity] Real NOT NULL,
    [IntegratedIntensity] Real NOT NULL
)
GO
CREATE TABLE [dbo].[BaCrossChannelObjects] (
    [Index0] Int NOT NULL,
    [Area] Real NOT NULL
)
GO
CREATE TABLE [dbo].[BaPhaseObjects] (
    [Index0] Int NOT NULL,
    [Area] Real NOT NULL,
    [Eccentricity] Real NOT NULL,
    [MeanBrightness] Real NOT NULL,
    [MeanEntropy] Real NOT NULL
)
GO
CREATE TABLE [dbo].[NtNucleusObjects] (
    [Index0] Int NOT NULL,
    [Area] Real NOT NULL,
    [CentroidX] Real NOT NULL,
    [CentroidY] Real NOT NULL,
    [Eccentricity] Real NOT NULL,
    [IntegratedIntensity] Real NOT NULL
)
GO
CREATE TABLE [dbo].[NtPhaseObjects] (
    [Index0] Int NOT NULL,
    [Area] Real NOT NULL,
    [Eccentricity] Real NOT NULL,
    [MeanBrightness] Real NOT NULL,
    [MeanEntropy] Real NOT NULL
)
GO
CREATE TABLE [dbo].[SsaColorObject] (
    [Index0] int NOT NULL,
    [Area_um2] real NOT NULL,
    [Eccentricity] real NOT NULL,
    [MeanIntensity_au] real NOT NULL,
    [BurstRate_min] real NOT NULL,
    [BurstDuration] real NOT NULL,
    [BurstStrength_au] real NOT NULL,
    [MaxBurstIntensity_au] real NOT NULL
)
GO
CREATE TABLE [dbo].[SsaObjectIntensities] (
    [Index0] int NOT NULL,
    [ObjectIndex0] int NOT NULL,
    [Value] real NOT NULL
)
GO
CREATE TABLE [dbo].[SwPhaseObjects] (
    [Index0] Int NOT NULL,
    [Area] Real NOT NULL,
    [Eccentricity] Real NOT NULL,
    [MeanBrightness] Real NOT NULL,
    [MeanEntropy] Real NOT NULL
)
GO
CREATE TABLE [dbo].[SwWoundObjects] (
    [Index0] Int NOT NULL,
    [Area] Real NOT NULL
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
