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
    [ClientGuid] NVarChar(36),
    CONSTRAINT [PK_ClientConnectEntries] PRIMARY KEY ([ClientConnectEntryID])
)
GO
CREATE TABLE [dbo].[ClientHardwareEntries] (
    [ClientHardwareEntryID] Int IDENTITY(1,1) NOT NULL,
    [CreatedAt] DateTime NOT NULL,
    [ClientGuid] NVarChar(36),
    CONSTRAINT [PK_ClientHardwareEntries] PRIMARY KEY ([ClientHardwareEntryID])
)
GO
CREATE TABLE [dbo].[ClientSoftwareEntries] (
    [ClientSoftwareEntryID] Int IDENTITY(1,1) NOT NULL,
    [CreatedAt] DateTime NOT NULL,
    [ClientGuid] NVarChar(36),
    CONSTRAINT [PK_ClientSoftwareEntries] PRIMARY KEY ([ClientSoftwareEntryID])
)
GO
CREATE TABLE [dbo].[ClientStatusEntries] (
    [ClientStatusEntryID] Int IDENTITY(1,1) NOT NULL,
    [CreatedAt] DateTime NOT NULL,
    [ClientGuid] NVarChar(36),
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
