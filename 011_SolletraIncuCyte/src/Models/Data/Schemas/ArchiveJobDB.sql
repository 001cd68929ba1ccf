-- Base schema of the device SQL Server database ArchiveJobDB,
-- written from the LINQ to SQL mappings of ArchiveJobDBDataContext (src/Models/Data/LinqToSql/Archiving).
CREATE TABLE [dbo].[DbUpdates] (
    [DbUpdateID] Int IDENTITY(1,1) NOT NULL,
    [UpdateName] NVarChar(200) NOT NULL,
    [UpdatedAt] DateTime NOT NULL,
    CONSTRAINT [PK_DbUpdates] PRIMARY KEY ([DbUpdateID])
)
GO
CREATE TABLE [dbo].[AjAnalysisJobs] (
    [ArchiveJobID] Int NOT NULL,
    [JobID] Int NOT NULL,
    CONSTRAINT [PK_AjAnalysisJobs] PRIMARY KEY ([ArchiveJobID], [JobID])
)
GO
CREATE TABLE [dbo].[AjScanOpticsConfigs] (
    [ArchiveJobID] Int NOT NULL,
    [ScanOpticsConfigID] Int NOT NULL,
    CONSTRAINT [PK_AjScanOpticsConfigs] PRIMARY KEY ([ArchiveJobID], [ScanOpticsConfigID])
)
GO
CREATE TABLE [dbo].[AjScanPatterns] (
    [ArchiveJobID] Int NOT NULL,
    [ScanPatternID] Int NOT NULL,
    CONSTRAINT [PK_AjScanPatterns] PRIMARY KEY ([ArchiveJobID], [ScanPatternID])
)
GO
CREATE TABLE [dbo].[AjVessels] (
    [ArchiveJobID] Int NOT NULL,
    [VesselID] Int NOT NULL,
    CONSTRAINT [PK_AjVessels] PRIMARY KEY ([ArchiveJobID], [VesselID])
)
GO
CREATE TABLE [dbo].[ArchiveJobs] (
    [ArchiveJobID] Int IDENTITY(1,1) NOT NULL,
    [ArchiveJobTypeID] TinyInt NOT NULL,
    [UserID] Int NOT NULL,
    [CreateBeginAt] DateTime,
    [CreateEndAt] DateTime,
    [CompletedAt] DateTime,
    [ArchiveJobStatusID] TinyInt NOT NULL,
    [ArchiveDir] NVarChar(260) NOT NULL,
    [CreatingMachineName] NVarChar(100),
    [DeletedAt] DateTime,
    [ArchiveWebServiceVersion] NVarChar(30) NOT NULL,
    [ArchiveUniqueIdentifier] NVarChar(100) NOT NULL,
    [DriveTypeID] TinyInt NOT NULL,
    [VolumeSerialNumber] NVarChar(20) NOT NULL,
    [SizeEstimate_bytes] BigInt,
    [VolumeName] NVarChar(50) NOT NULL,
    [IsDemo] Bit NOT NULL,
    CONSTRAINT [PK_ArchiveJobs] PRIMARY KEY ([ArchiveJobID])
)
GO
CREATE TABLE [dbo].[CopyIncuCyteDbTasks] (
    [ArchiveJobID] Int NOT NULL,
    [StartAt] DateTime,
    [StopAt] DateTime,
    [Error] NVarChar(4000),
    CONSTRAINT [PK_CopyIncuCyteDbTasks] PRIMARY KEY ([ArchiveJobID])
)
GO
CREATE TABLE [dbo].[CopyJobDbTasks] (
    [ArchiveJobID] Int NOT NULL,
    [JobID] Int NOT NULL,
    [StartAt] DateTime,
    [StopAt] DateTime,
    [Error] NVarChar(4000),
    CONSTRAINT [PK_CopyJobDbTasks] PRIMARY KEY ([ArchiveJobID], [JobID])
)
GO
CREATE TABLE [dbo].[CopyJobScanDirTaskErrors] (
    [ArchiveJobID] Int NOT NULL,
    [JobID] Int NOT NULL,
    [ScanDateTime] DateTime NOT NULL,
    [ErrorID] Int NOT NULL,
    [Error] NVarChar(4000) NOT NULL,
    CONSTRAINT [PK_CopyJobScanDirTaskErrors] PRIMARY KEY ([ArchiveJobID], [JobID], [ScanDateTime], [ErrorID])
)
GO
CREATE TABLE [dbo].[CopyJobScanDirTasks] (
    [ArchiveJobID] Int NOT NULL,
    [JobID] Int NOT NULL,
    [ScanDateTime] DateTime NOT NULL,
    [StartAt] DateTime,
    [StopAt] DateTime,
    CONSTRAINT [PK_CopyJobScanDirTasks] PRIMARY KEY ([ArchiveJobID], [JobID], [ScanDateTime])
)
GO
CREATE TABLE [dbo].[CopyLicenseFilesTasks] (
    [ArchiveJobID] Int NOT NULL,
    [StartAt] DateTime,
    [StopAt] DateTime,
    [Error] NVarChar(4000),
    CONSTRAINT [PK_CopyLicenseFilesTasks] PRIMARY KEY ([ArchiveJobID])
)
GO
CREATE TABLE [dbo].[CopyPlateMapTasks] (
    [ArchiveJobID] Int NOT NULL,
    [VesselID] Int NOT NULL,
    [PlateMapID] Int NOT NULL,
    [StartAt] DateTime,
    [StopAt] DateTime,
    [Error] NVarChar(4000),
    CONSTRAINT [PK_CopyPlateMapTasks] PRIMARY KEY ([ArchiveJobID], [VesselID])
)
GO
CREATE TABLE [dbo].[CopyScanDirTaskErrors] (
    [ArchiveJobID] Int NOT NULL,
    [ScanDateTime] DateTime NOT NULL,
    [Error] NVarChar(4000) NOT NULL,
    CONSTRAINT [PK_CopyScanDirTaskErrors] PRIMARY KEY ([ArchiveJobID], [ScanDateTime])
)
GO
CREATE TABLE [dbo].[CopyScanDirTasks] (
    [ArchiveJobID] Int NOT NULL,
    [ScanDateTime] DateTime NOT NULL,
    [StartAt] DateTime,
    [StopAt] DateTime,
    CONSTRAINT [PK_CopyScanDirTasks] PRIMARY KEY ([ArchiveJobID], [ScanDateTime])
)
GO
CREATE TABLE [dbo].[CopyScanVesselDirTaskErrors] (
    [ArchiveJobID] Int NOT NULL,
    [ScanDateTime] DateTime NOT NULL,
    [VesselID] Int NOT NULL,
    [ErrorID] Int NOT NULL,
    [Error] NVarChar(4000) NOT NULL,
    CONSTRAINT [PK_CopyScanVesselDirTaskErrors] PRIMARY KEY ([ArchiveJobID], [ScanDateTime], [VesselID], [ErrorID])
)
GO
CREATE TABLE [dbo].[CopyScanVesselDirTasks] (
    [ArchiveJobID] Int NOT NULL,
    [ScanDateTime] DateTime NOT NULL,
    [VesselID] Int NOT NULL,
    [StartAt] DateTime,
    [StopAt] DateTime,
    CONSTRAINT [PK_CopyScanVesselDirTasks] PRIMARY KEY ([ArchiveJobID], [ScanDateTime], [VesselID])
)
GO
CREATE TABLE [dbo].[CopySwimDirTaskErrors] (
    [ArchiveJobID] Int NOT NULL,
    [JobID] Int NOT NULL,
    [ErrorID] Int NOT NULL,
    [Error] NVarChar(4000) NOT NULL,
    CONSTRAINT [PK_CopySwimDirTaskErrors] PRIMARY KEY ([ArchiveJobID], [JobID], [ErrorID])
)
GO
CREATE TABLE [dbo].[CopySwimDirTasks] (
    [ArchiveJobID] Int NOT NULL,
    [JobID] Int NOT NULL,
    [StartAt] DateTime,
    [StopAt] DateTime,
    CONSTRAINT [PK_CopySwimDirTasks] PRIMARY KEY ([ArchiveJobID], [JobID])
)
GO
CREATE TABLE [dbo].[CreateCopyCreationLogTasks] (
    [ArchiveJobID] Int NOT NULL,
    [StartAt] DateTime,
    [StopAt] DateTime,
    [Error] NVarChar(4000),
    CONSTRAINT [PK_CreateCopyCreationLogTasks] PRIMARY KEY ([ArchiveJobID])
)
GO
CREATE TABLE [dbo].[CreateIncuCyteDbTasks] (
    [ArchiveJobID] Int NOT NULL,
    [StartAt] DateTime,
    [StopAt] DateTime,
    [Error] NVarChar(4000),
    [GetSchema_sec] Int,
    [ValidateTables_sec] Int,
    [CreateSdf_sec] Int,
    [CopyData_sec] Int,
    [ApplySchema_sec] Int,
    CONSTRAINT [PK_CreateIncuCyteDbTasks] PRIMARY KEY ([ArchiveJobID])
)
GO
CREATE TABLE [dbo].[OtherErrors] (
    [OtherErrorID] Int IDENTITY(1,1) NOT NULL,
    [ArchiveJobID] Int NOT NULL,
    [Error] NVarChar(4000) NOT NULL,
    CONSTRAINT [PK_OtherErrors] PRIMARY KEY ([OtherErrorID])
)
GO
CREATE TABLE [dbo].[SelectedSwells] (
    [ArchiveJobID] Int NOT NULL,
    [Swell] NVarChar(10) NOT NULL,
    CONSTRAINT [PK_SelectedSwells] PRIMARY KEY ([ArchiveJobID], [Swell])
)
GO
