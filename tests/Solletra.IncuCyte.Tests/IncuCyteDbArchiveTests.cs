using System;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Repositories.Locals;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// The archive's IncuCyteDB as the device makes it for an archive job: every table of the
    /// device database has a definition, the archived vessel keeps its scans, layout and scan
    /// pattern, and what belongs to the device alone (its log) stays behind.
    /// </summary>
    [Collection(SqlServerStandInCollection.Name)]
    public class IncuCyteDbArchiveTests : IDisposable
    {
        private readonly string Dir = TestFolders.NewTempDir("icdbarch");

        public void Dispose()
        {
            TestFolders.DeleteQuietly(Dir);
        }

        [Fact]
        public void ArchiveHoldsTheArchivedVesselAndLeavesTheDeviceLogBehind()
        {
            var host = SqlServerStandInHost.Shared;
            string cs = DeviceDb.CreateFromScript(host, "IncuCyteDB_" + Guid.NewGuid().ToString("N").Substring(0, 8), Path.Combine(TestFolders.SchemaDir, "IncuCyteDB.sql"));
            // One vessel scanned twice (ScannedVessel.sql plus a second scan), a second vessel
            // that is not archived, and one device log entry.
            var t1 = new DateTime(2026, 12, 1, 10, 0, 0);
            var t2 = new DateTime(2026, 12, 1, 14, 0, 0);
            DeviceDb.Execute(cs, File.ReadAllLines(Path.Combine(TestFolders.RepoRoot, "tests", "Solletra.IncuCyte.Web.Tests", "ScannedVessel.sql")).Where(l => l.StartsWith("INSERT")).ToArray());
            DeviceDb.Execute(cs,
                "INSERT INTO [Scans] ([ScanDateTime], [LayoutID], [ReferenceLayoutID], [HardwareConfigID]) VALUES ('2026-12-01 14:00:00.000', 3, 3, 1)",
                "INSERT INTO [VesselScans] ([VesselID], [ScanDateTime], [DataLocationID], [VesselScanDirSize_bytes], [ScanOpticsConfigID], [SeedScale], [SeedBias]) VALUES (1, '2026-12-01 14:00:00.000', 1, 0, 1, 1, 0)",
                "INSERT INTO [Vessels] ([VesselTypeID], [AcquisitionTypeID], [WideMode], [VesselDocumentationID], [ImageMirrored], [ImageRotation], [ObjectiveID], [Width_pixels], [Height_pixels], [MicronsPerPixel], [PhaseOn], [ImmutablesOn], [AdherentCellByCell], [NonAdherentCellByCell], [IsAutomation], [CreatedAt], [ScheduleDurationMode], [IsScheduleDurationExpired]) " +
                "VALUES (1, 1, 0, 1, 0, 0, 2, 1408, 1040, 1.24, 1, 0, 0, 0, 0, '2026-12-01 09:00:00.000', 1, 0)",
                "INSERT INTO [FocusOffsets] ([ObjectiveID], [CubeID], [CubeColorID], [FocusPosition_um]) VALUES (2, 1, 1, 0)",
                "INSERT INTO [LogShortUniqueEntries] ([Name]) VALUES (N'device started')",
                "INSERT INTO [LogEntries] ([CreatedAt], [LogEntryErrorTypeID], [LogEntrySourceID], [LogShortUniqueEntryID]) VALUES ('2026-12-01 09:00:00.000', 1, 1, 1)");

            string sdf = Path.Combine(Dir, "ProgSolletra", "DB", "IncuCyteDB.sdf");
            var none = new int[0];
            new IncuCyteDbArchiveDbCreator(cs, none, new[] { 1 }, new[] { 3 }, none, new[] { 1 }, new[] { 1 }, new[] { 1 }, new[] { 1 }, none, none, new[] { t1, t2 })
                .Create(sdf, "archive-password", false);

            Assert.Equal(134, Convert.ToInt32(SdfTemplates.Scalar(sdf, "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES")));
            Assert.Equal(new[] { t1, t2 }, SdfTemplates.Column(sdf, "SELECT [ScanDateTime] FROM [Scans] ORDER BY [ScanDateTime]").Select(Convert.ToDateTime).ToArray());
            Assert.Equal(2, Convert.ToInt32(SdfTemplates.Scalar(sdf, "SELECT COUNT(*) FROM [VesselScans] WHERE [VesselID] = 1")));
            Assert.Equal(new[] { "3" }, SdfTemplates.Column(sdf, "SELECT [LayoutID] FROM [LayoutVessels] WHERE [VesselID] = 1"));
            Assert.Equal(new[] { "Well A1" }, SdfTemplates.Column(sdf, "SELECT [Name] FROM [ScanPatterns]"));
            Assert.Equal(0, Convert.ToInt32(SdfTemplates.Scalar(sdf, "SELECT COUNT(*) FROM [LogEntries]")));
            // An archived colour vessel reads its cube colours' focus offsets when it opens.
            Assert.Equal(1, Convert.ToInt32(SdfTemplates.Scalar(sdf, "SELECT COUNT(*) FROM [FocusOffsets]")));
            // The vessel not archived comes along as deleted; the archived one does not.
            Assert.Equal(new[] { "2" }, SdfTemplates.Column(sdf, "SELECT [VesselID] FROM [Vessels] WHERE [DeletedAt] IS NOT NULL"));
        }

        // A definition imported into an archive is checked against the archive's schedule optics,
        // which its session reads with the device status (SessionCache); the seeded optics rows
        // named a user no archive has (NullReferenceException, "cannot be imported").
        [Fact]
        public void ArchiveSessionReadsTheSeededScheduleOptics()
        {
            string cs = DeviceDb.CreateFromScript(SqlServerStandInHost.Shared, "IncuCyteDB_" + Guid.NewGuid().ToString("N").Substring(0, 8), Path.Combine(TestFolders.SchemaDir, "IncuCyteDB.sql"));
            DeviceDb.Execute(cs, File.ReadAllLines(Path.Combine(TestFolders.RepoRoot, "tests", "Solletra.IncuCyte.Web.Tests", "ScannedVessel.sql")).Where(l => l.StartsWith("INSERT")).ToArray());
            var none = new int[0];
            new IncuCyteDbArchiveDbCreator(cs, none, new[] { 1 }, new[] { 3 }, none, new[] { 1 }, new[] { 1 }, new[] { 1 }, new[] { 1 }, none, none, new[] { new DateTime(2026, 12, 1, 10, 0, 0) })
                .Create(Path.Combine(Dir, "ProgSolletra", "DB", "IncuCyteDB.sdf"), "archive-password", false);

            using (var rs = new ArchiveRepositorySet(Dir))
            {
                var optics = new DeviceStatusUpdate(rs.DeviceStatuses.DeviceStatusUpdate(null), null).OpticsConfig;
                Assert.Equal(1, optics.Cube.ID);
            }
        }

        // The device's archive target drives (and the drives searched for its attached
        // archives) leave out its system drive.
        [Fact]
        public void DeviceArchiveDrivesLeaveOutTheSystemDrive()
        {
            Assert.DoesNotContain(ArchIO.GetLocalViaDeviceOrAutoArchiveTargetDriveCandidates(), d => d.DriveName == "/");
        }
    }
}
