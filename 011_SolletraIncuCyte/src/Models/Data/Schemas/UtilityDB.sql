-- Base schema of the device SQL Server database UtilityDB,
-- written from the UtilityDB layer (src/Models/Data/UtilityDbLayer: UsageEntry, the bulk-insert format file and the report queries).
CREATE TABLE [dbo].[DbUpdates] (
    [DbUpdateID] Int IDENTITY(1,1) NOT NULL,
    [UpdateName] NVarChar(200) NOT NULL,
    [UpdatedAt] DateTime NOT NULL,
    CONSTRAINT [PK_DbUpdates] PRIMARY KEY ([DbUpdateID])
)
GO
CREATE TABLE [dbo].[ClientConnectEntries] (
    [ClientConnectEntryID] Int IDENTITY(1,1) NOT NULL,
    [CreatedAt] DateTime NOT NULL,
    [ClientMachineName] NVarChar(500),
    [ClientGuid] NVarChar(36),
    [ClientPath] NVarChar(500),
    [ClientVersion] NVarChar(500),
    [ClientType] NVarChar(500),
    [ClientRunAsAdministrator] Bit,
    [ClientNetClrVersions] NVarChar(500),
    [UserID] Int,
    [WindowsUserName] NVarChar(500),
    [WindowsDomain] NVarChar(500),
    [WindowsUserIsAdministrator] Bit,
    [ConnectDisconnect] Bit,
    CONSTRAINT [PK_ClientConnectEntries] PRIMARY KEY ([ClientConnectEntryID])
)
GO
CREATE TABLE [dbo].[ClientHardwareEntries] (
    [ClientHardwareEntryID] Int IDENTITY(1,1) NOT NULL,
    [CreatedAt] DateTime NOT NULL,
    [ClientMachineName] NVarChar(500),
    [ClientGuid] NVarChar(36),
    [Manufacturer] NVarChar(500),
    [Model] NVarChar(500),
    [MainboardManufacturer] NVarChar(500),
    [MainboardModel] NVarChar(500),
    [ProcessorNumber] Int,
    [ProcessorModel] NVarChar(500),
    [ProcessorType] NVarChar(500),
    [ProcessorSpeed] Int,
    [ProcessorCores] Int,
    [ProcessorTotalLogicalCores] Int,
    [ProcessorHyperThreading] Bit,
    [Memory] BigInt,
    [DisplayAdapterModel] NVarChar(500),
    [MonitorResolutions] NVarChar(500),
    CONSTRAINT [PK_ClientHardwareEntries] PRIMARY KEY ([ClientHardwareEntryID])
)
GO
CREATE TABLE [dbo].[ClientSoftwareEntries] (
    [ClientSoftwareEntryID] Int IDENTITY(1,1) NOT NULL,
    [CreatedAt] DateTime NOT NULL,
    [ClientMachineName] NVarChar(500),
    [ClientGuid] NVarChar(36),
    [WindowsEdition] NVarChar(500),
    [WindowsServicePack] NVarChar(500),
    [WindowsVersion] NVarChar(500),
    [WindowsPlatform] NVarChar(500),
    [WindowsSystemType] NVarChar(500),
    [WindowsNetVersions] NVarChar(500),
    CONSTRAINT [PK_ClientSoftwareEntries] PRIMARY KEY ([ClientSoftwareEntryID])
)
GO
CREATE TABLE [dbo].[ClientStatusEntries] (
    [ClientStatusEntryID] Int IDENTITY(1,1) NOT NULL,
    [CreatedAt] DateTime NOT NULL,
    [ClientMachineName] NVarChar(500),
    [ClientGuid] NVarChar(36),
    [WindowsMemoryPhysicalTotal] BigInt,
    [WindowsMemoryPhysicalFree] BigInt,
    [WindowsMemoryPagedTotal] BigInt,
    [WindowsMemoryPagedFree] BigInt,
    [WindowsMemoryVirtualTotal] BigInt,
    [WindowsMemoryVirtualFree] BigInt,
    [ClientMemoryPhysicalSystem] BigInt,
    [ClientMemoryPhysicalWorkingSet] BigInt,
    [ClientMemoryPhysicalWorkingSetPeak] BigInt,
    [ClientMemoryPagedSystem] BigInt,
    [ClientMemoryPaged] BigInt,
    [ClientMemoryPagedPeak] BigInt,
    [ClientMemoryVirtual] BigInt,
    [ClientMemoryVirtualPeak] BigInt,
    [WindowsDiskPartitionsTotal] NVarChar(500),
    [WindowsDiskPartitionsFree] NVarChar(500),
    CONSTRAINT [PK_ClientStatusEntries] PRIMARY KEY ([ClientStatusEntryID])
)
GO
CREATE TABLE [dbo].[UsageEntries] (
    [UsageEntryID] Int IDENTITY(1,1) NOT NULL,
    [CreatedAt] DateTime NOT NULL,
    [ClientMachineName] NVarChar(200),
    [ClientGuid] NVarChar(36),
    [UserID] Int,
    [ObjectType] NVarChar(500),
    [ObjectGuid] NVarChar(36),
    [ObjectCreatedAt] DateTime,
    [Action] NVarChar(2000),
    [ActionDuration] Float,
    [VesselID] Int,
    [JobID] Int,
    CONSTRAINT [PK_UsageEntries] PRIMARY KEY ([UsageEntryID])
)
GO
