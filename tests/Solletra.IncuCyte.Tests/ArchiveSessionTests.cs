using System;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data.LinqToSql.Archiving;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.ArchiveJobDBs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Repositories.Locals;
using Xunit;
using Entities = Solletra.IncuCyte.Models.Data.EntityFramework;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// A local archive as the device builds it and the desktop opens it: the folder
    /// SolletraFiles\ArchiveJobsTemp\ID of the device holds ProgSolletra\DB with the archive's
    /// IncuCyteDB.sdf, its creation log ArchiveJobDB.sdf (copied from the device's ArchiveJobDB
    /// by the archive DB creator) and the analysis templates, the app settings of a just-created
    /// archive, and the header file NAME.icarch that marks it finished. The session opens it
    /// through the SQL Server Compact stand-in; vessels and scans written through the archive's
    /// repository set are read back through the repositories and the session's stores.
    /// </summary>
    [Collection(SqlServerStandInCollection.Name)]
    public partial class ArchiveSessionTests : IDisposable
    {
        private readonly string DeviceRoot = TestFolders.NewTempDir("device");

        public void Dispose()
        {
            TestFolders.DeleteQuietly(DeviceRoot);
        }

        /// <summary>The desktop's preferences, kept in a file of the test's folder.</summary>
        private IncuCyteUserPreferences Prefs()
        {
            return new IncuCyteUserPreferences(Path.Combine(DeviceRoot, "UserPreferences.xml"));
        }

        private static readonly DateTime Scan1 = new DateTime(2020, 6, 1, 8, 0, 0);
        private static readonly DateTime Scan2 = new DateTime(2020, 6, 1, 12, 30, 0);

        /// <summary>Builds the archive of archive job ID in the device's temp folder; returns its folder.</summary>
        private string BuildArchive(out ArchiveJob job)
        {
            var host = SqlServerStandInHost.Shared;
            string archiveJobDb = host.ConnectionString("ArchiveJobDB");
            var deviceSio = SpecialIO.CreateForArchive(DeviceRoot);

            // The device records the archive job; its folder is the job's temp folder.
            int id = DeviceDb.AddArchiveJob(archiveJobDb, "placeholder");
            string archDir = deviceSio.FormArchiveJobsTempFolderPath(id);
            DeviceDb.Execute(archiveJobDb, "UPDATE [ArchiveJobs] SET [ArchiveDir] = N'" + archDir.Replace("'", "''") + "' WHERE [ArchiveJobID] = " + id);
            job = new ArchiveJob
            {
                ArchiveJobID = id,
                UserID = 2,
                ArchiveDir = archDir,
                ArchiveWebServiceVersion = "2020.2.0.0",
                ArchiveUniqueIdentifier = Convert.ToString(DeviceDb.Scalar(archiveJobDb, "SELECT [ArchiveUniqueIdentifier] FROM [ArchiveJobs] WHERE [ArchiveJobID] = " + id)),
                VolumeName = "DATA",
            };

            var archSio = SpecialIO.CreateForArchive(archDir);
            string dbDir = archSio.Folders.DB;

            // The archive's IncuCyteDB and the analysis templates from the shipped schemas.
            string scripts = Path.Combine(DeviceRoot, "scripts");
            Directory.CreateDirectory(scripts);
            File.Copy(Path.Combine(TestFolders.SchemaDir, "IncuCyteDB.sql"), Path.Combine(scripts, "IncuCyteDB.sql"));
            Assert.Equal(0, SqlServerStandIn.Server.Main(new[] { "--sdf-templates", scripts, dbDir }));
            SdfTemplates.MakeAll(dbDir);
            Assert.Equal(archSio.Files.ArchIncuCyteDB, Path.Combine(dbDir, "IncuCyteDB.sdf"));
            Assert.True(File.Exists(archSio.Files.AlysJobDbTemplate));
            Assert.True(File.Exists(archSio.Files.AlysJobScanDbTemplate));
            Assert.True(File.Exists(archSio.Files.AlysJobjectDbTemplate));

            // The creation log, copied from the device the way the creation-log task does.
            new ArchiveJobDbArchiveDbCreator(archiveJobDb, new[] { id }).Create(archSio.Files.ArchArchiveJobDB, "creation-log-password", false);

            // The device's own reference rows the archive carries: its hardware configuration.
            using (var rs = new ArchiveRepositorySet(archDir))
            {
                rs.DeviceStatuses.SetHardwareConfig(BuildTypeCode.Standard3Colors);
                rs.Commit();
            }

            // The app settings of a just-created archive.
            var creator = new Entities.User { UserID = 2, UserName = "operator" };
            new SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySetBehaviors(archDir)
                .AddJustCreatedArchiveIcDbAppSettings(deviceSio, job, DateTime.Now, userID => creator);
            return archDir;
        }

        /// <summary>Writes one vessel, scanned twice in one layout, through the archive's repository set; returns its ID.</summary>
        private static int WriteVesselWithTwoScans(string archDir)
        {
            using (var rs = new ArchiveRepositorySet(archDir))
            {
                var db = rs.DbContext.MainDbContext.DB;
                var layout = new Entities.Layout { CeDummyColumn = false };
                var vessel = new Entities.Vessel
                {
                    VesselTypeID = 5,
                    AcquisitionTypeID = 1,
                    VesselDocumentationID = 1,
                    ObjectiveID = 1,
                    Width_pixels = 1408,
                    Height_pixels = 1040,
                    MicronsPerPixel = 1.24f,
                    PhaseOn = true,
                    FirstScanDateTime = Scan1,
                    LastScanDateTime = Scan2,
                    CreatedAt = Scan1.AddMinutes(-10),
                };
                db.Layouts.InsertOnSubmit(layout);
                db.Vessels.InsertOnSubmit(vessel);
                // The keys are the database's: submitted first, then used; one commit ends the set's work.
                db.SubmitChanges();

                db.LayoutVessels.InsertOnSubmit(new Entities.LayoutVessel
                {
                    LayoutID = layout.LayoutID,
                    VesselID = vessel.VesselID,
                    ScanPatternID = 1,
                    TrayPosition = 1,
                    CutoutPosition = 2,
                    ScanOrderIndex = 0,
                });
                db.Scans.InsertOnSubmit(new Entities.Scan { ScanDateTime = Scan1, LayoutID = layout.LayoutID, HardwareConfigID = 1 });
                db.Scans.InsertOnSubmit(new Entities.Scan { ScanDateTime = Scan2, LayoutID = layout.LayoutID, HardwareConfigID = 1 });
                rs.Commit();
                return vessel.VesselID;
            }
        }

        [Fact]
        public void ArchiveOpensThroughTheCompactStandInAndKeepsVesselsAndScans()
        {
            ArchiveJob job;
            string archDir = BuildArchive(out job);
            int vesselID = WriteVesselWithTwoScans(archDir);

            // Read back through a fresh repository set.
            using (var rs = new ArchiveRepositorySet(archDir))
            {
                Assert.Equal(new[] { Scan1, Scan2 }, rs.Vessels.GetVesselScanTimes(vesselID).OrderBy(t => t).ToArray());
                Assert.True(rs.Scans.ScansExist());
                Assert.True(rs.Scans.DoesScanExist(Scan2));
                Assert.False(rs.Scans.DoesScanExist(Scan2.AddMinutes(1)));
                Assert.Equal(Scan2, rs.Scans.GetLastScanDateTime());
                Assert.Equal(new[] { 2020 }, rs.Scans.AllScanYears().ToArray());
                var row = rs.Vessels.TableWrap.GetVessel(vesselID);
                Assert.Equal(1408, row.Width_pixels);
                Assert.Null(row.DeletedAt);
                Assert.Equal(job.ArchiveJobID, rs.AppSettings.ArchiveJobID);
                Assert.Equal(job.ArchiveUniqueIdentifier, rs.AppSettings.ArchiveUniqueIdentifier);
                Assert.Equal("operator", rs.AppSettings.ArchiveCreatorName);
            }

            // The archive is finished once its header is written; then the desktop can open it.
            ArchiveHeaderFile.CreateFromArchiveDir(archDir).SaveArchiveHeaderFile();
            var uri = IncuCyteArchiveUri.FromDirectoryInfo(new DirectoryInfo(archDir));
            Assert.Equal(job.ArchiveJobID.ToString(), uri.Name);
            Assert.Equal(job.ArchiveJobID + ".icarch", uri.ArchiveHeaderName);

            var session = IncuCyteArchive.GetSingleton(uri, Prefs(), new ThrowingFactoryFactory(), true);
            try
            {
                Assert.Same(session, IncuCyteArchive.GetSingleton(uri, Prefs(), new ThrowingFactoryFactory(), true));
                Assert.Equal(SessionTypeCode.Archive, session.SessionType.TypeCode);
                Assert.Equal(archDir, session.Uri.ArchiveDir);

                var scans = session.Stores().Scans();
                Assert.True(scans.ScansExist());
                Assert.True(scans.DoesScanExist(new ScanDateTime(Scan1)));
                Assert.False(scans.DoesScanExist(new ScanDateTime(Scan1.AddHours(1))));
                Assert.Equal(new[] { Scan1, Scan2 }, session.Stores().Vessels().GetVesselScanTimes(vesselID).OrderBy(t => t).ToArray());

                // The archive's version comes from the database steps its IncuCyteDB records.
                Assert.NotNull(session.ArchiveWebServiceVersion);

                // An archive has no device behind it.
                Assert.Throws<IcNotExpectedFunctionalityException>(() => session.SetTime("operator", DateTime.Now));
                Assert.Throws<IcNotExpectedFunctionalityException>(() => session.Restart("operator", 0));
            }
            finally
            {
                IncuCyteArchiveDemoSet.Instance.RemoveAndStopProcessor(uri);
            }
            Assert.DoesNotContain(uri.ArchiveHeaderFullName, IncuCyteArchiveDemoSet.Instance.Uris.Select(u => u.ArchiveHeaderFullName));
        }

        [Fact]
        public void FolderWithoutHeaderIsNoArchive()
        {
            ArchiveJob job;
            string archDir = BuildArchive(out job);
            Assert.Throws<InvalidIcArchUriException>(() => IncuCyteArchiveUri.FromDirectoryInfo(new DirectoryInfo(archDir)));
        }

        /// <summary>
        /// Licences reach a session only signed by the instrument's key: an update whose signature
        /// the key does not verify is refused before any licence file is written.
        /// </summary>
        [Fact]
        public void LicenceUpdateWithABadSignatureIsRefusedBeforeAnythingIsWritten()
        {
            ArchiveJob job;
            string archDir = BuildArchive(out job);
            var sio = SpecialIO.CreateForArchive(archDir);
            var sig = new byte[40];
            new Random(5).NextBytes(sig);

            using (var rs = new ArchiveRepositorySet(archDir))
            {
                byte[] licence = System.Text.Encoding.UTF8.GetBytes("<licenseItemSet><licenseItem name=\"DeviceTag\" value=\"tag-1\" /></licenseItemSet>");
                Assert.ThrowsAny<Exception>(() => rs.Licenses.Update(licence, sig, "operator"));
                Assert.Throws<UpdateSignatureCheckException>(() => rs.Licenses.Update(licence, new byte[0], "operator"));
            }
            Assert.False(File.Exists(sio.Files.License));
            Assert.False(File.Exists(sio.Files.LicenseSignature));
        }
    }
}
