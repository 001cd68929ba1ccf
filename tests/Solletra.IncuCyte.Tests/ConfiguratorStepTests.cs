/*
 * Runs the manufacturing configurator's calibration, licensing and database steps in a scratch
 * folder laid out like the configurator program, using its App.config settings, against the shared
 * SQL Server host. The constructor copies the calibration templates, database scripts and schemas,
 * switches the current directory to the scratch folder, and points the SQLSERVER variable and the
 * settings at the host's port. Dispose puts back the shipped setting values, the working directory
 * and the variable, and then deletes the folder. Settings, current directory and environment are
 * process-wide, and the xUnit collection keeps these tests from running in parallel with the other
 * tests that use the host.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Ionic.Zip;
using Solletra.IncuCyte.Data.SqlServers;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.LicenseValidation;
using Solletra.IncuCyte.Manufacturing;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Repositories.Locals;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// The configurator's steps through its manager classes, run in a folder laid down as 021's build
    /// lays the program down (Data/Cal, Data/DB with the schemas, D:/SolletraFiles/Settings), with the
    /// settings of 021's App.config, against the SQL Server stand-in.
    /// </summary>
    [Collection(SqlServerStandInCollection.Name)]
    public class ConfiguratorStepTests : IDisposable
    {
        private static readonly SqlServerStandInHost Host = SqlServerStandInHost.Shared;
        private readonly string[] _settingNames;
        private readonly object[] _shipped;
        /// <summary>
        /// Captured before the constructor changes it, so Dispose can restore it; while a test
        /// runs, every relative path resolves inside the scratch folder.
        /// </summary>
        private readonly string _workingDir = Environment.CurrentDirectory;
        private readonly string _dir = TestFolders.NewTempDir("configurator");

        public ConfiguratorStepTests()
        {
            // The configurator finds its creation step beside the running program (the entry assembly), which a
            // test domain lacks: a program of the project, run in this domain, becomes it (the stand-in's
            // template maker, into a scratch folder).
            if (Assembly.GetEntryAssembly() == null)
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(SqlServerStandIn.Server).Assembly.Location,
                    new[] { "--sdf-templates", TestFolders.SqlCeSchemaDir, Path.Combine(_dir, "sdf") });
            string program = Path.Combine(TestFolders.RepoRoot, "021_IncuCyteConfigurator");
            CopyAll(Path.Combine(program, "Data", "Cal"), "*.txt", Path.Combine(_dir, "Data", "Cal"));
            CopyAll(Path.Combine(program, "Data", "DB"), "*.cmd", Path.Combine(_dir, "Data", "DB"));
            CopyAll(TestFolders.SchemaDir, "*.sql", Path.Combine(_dir, "Data", "DB"));
            Directory.CreateDirectory(Path.Combine(_dir, "D:", "SolletraFiles", "Settings"));
            // Set only after the copies are in place, so the configurator's relative Data/Cal and
            // Data/DB lookups find the copied files.
            Environment.CurrentDirectory = _dir;
            Environment.SetEnvironmentVariable("SQLSERVER", "127.0.0.1:" + Host.Port);

            // 021's App.config settings, the server's port and the creation step's place (taken relative to the
            // running program, here the test runner) made this test's.
            var settings = Properties.Settings.Default;
            // Maps each setting element's name to its value child; ToDictionary throws if
            // App.config names a setting twice.
            var config = XDocument.Load(Path.Combine(program, "App.config")).Descendants("setting")
                .ToDictionary(e => e.Attribute("name").Value, e => e.Element("value").Value);
            config["SqlServer_ConnectionStringFormat"] = config["SqlServer_ConnectionStringFormat"].Replace("127.0.0.1,1433", "127.0.0.1," + Host.Port);
            // Combining with the absolute scratch path makes the script location absolute, so it
            // no longer depends on where the test runner lives.
            config["Config_EnsureDatabasesCreatedScript_RelativeFilePath"] = Path.Combine(_dir, config["Config_EnsureDatabasesCreatedScript_RelativeFilePath"]);
            _settingNames = config.Keys.ToArray();
            // Old values are read for exactly the names about to be overwritten, in the same index
            // order as _settingNames, so Dispose can pair them back.
            _shipped = _settingNames.Select(n => settings[n]).ToArray();
            foreach (var setting in config) settings[setting.Key] = setting.Value;
        }

        public void Dispose()
        {
            // Only settings named in App.config were changed, so only those are put back.
            for (int i = 0; i < _settingNames.Length; i++) Properties.Settings.Default[_settingNames[i]] = _shipped[i];
            Environment.CurrentDirectory = _workingDir;
            Environment.SetEnvironmentVariable("SQLSERVER", null);
            TestFolders.DeleteQuietly(_dir);
        }

        private static void CopyAll(string from, string pattern, string to)
        {
            Directory.CreateDirectory(to);
            // File.Copy without overwrite throws if the target exists; the two copies into Data/DB
            // never clash because they take different extensions.
            foreach (var f in Directory.GetFiles(from, pattern)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
        }

        private static object Scalar(string database, string sql)
        {
            using (var c = new SqlConnection(Host.ConnectionString(database)))
            {
                c.Open();
                // Returns the first column of the first row, or null when there is none; the
                // INSERTs also pass through here and their result is ignored.
                return new SqlCommand(sql, c).ExecuteScalar();
            }
        }

        private static int Count(string database, string sql)
        {
            // Convert.ToInt32 turns a null scalar into 0, so an empty result counts as zero.
            return Convert.ToInt32(Scalar(database, sql));
        }

        private static ConfigSpec Spec(BuildTypeCode buildType)
        {
            // The two serials reappear as the calibration file's CONTROLLER_SERIALNO and
            // GANTRY_SERIALNO lines, and "tag-c1" is the device tag the licensing and AppSettings
            // checks expect.
            return new ConfigSpec("1234567", "1239567", true, new IcLicenseSet("tag-c1") { Edition = IcEditionCode.FullFeatures },
                ObjectiveMagnificationCode.x10.ToObjectiveMagnification(), buildType);
        }

        /// <summary>One step at a time, fan configuration 1, and a key file that is not there (only the maker holds the key).</summary>
        private static ConfigResults Configure(BuildTypeCode buildType, bool calib = false, bool licensing = false, bool db = false)
        {
            // The build type travels as its integer; for Automation that integer shows up as 2 in
            // both the calibration file and HardwareConfigs.
            var actions = new ConfigActionState(calib, licensing, "no-such-dir/rsaPair.xml", db, null, null, 1, (int)buildType);
            return new IncuCyteManufacturingConfigManger().Configure(Spec(buildType), actions);
        }

        [Fact]
        public void Calib_step_fills_the_build_types_template_and_records_the_build_type()
        {
            try
            {
                var results = Configure(BuildTypeCode.Automation, calib: true);

                Assert.Equal(ConfigStepStatusCode.Succeeded, results.CalibFileStatus);
                Assert.Equal(ConfigStepStatusCode.Skipped, results.LicensingFilesStatus);
                var files = SpecialIO.CreateForLocalDevice().Files;
                var lines = File.ReadAllLines(files.Calib);
                // The first line of the calibration file is skipped; the remaining five must match
                // exactly and in this order.
                Assert.Equal(new[] { "CONTROLLER_SERIALNO 1234567", "GANTRY_SERIALNO 1239567", "AUTO_WARMUP_AT_BOOT 0", "HARDWARE_CONFIG 1", "DEFAULT_BUILD_TYPE 2" },
                    lines.Skip(1));
                // The no-D-partition copy must equal the main file in every line, including the
                // first.
                Assert.Equal(lines, File.ReadAllLines(files.NoDPartitionCalib));
                Assert.Equal(2, Count("IncuCyteDB", "SELECT BuildTypeID FROM HardwareConfigs WHERE Active = 1"));
            }
            finally
            {
                // Runs even when an assertion fails, so the hardware configuration the calibration
                // step changed is reset before other tests in the collection use the database.
                new IncuCyteSqlServerDbSet().SetHardwareConfigurationUpdate(1);
            }
        }

        [Fact]
        public void Licensing_step_writes_the_licence_but_cannot_sign_it_without_the_makers_key()
        {
            var results = Configure(BuildTypeCode.Standard2Colors, licensing: true);

            // The key path names no real file, so writing License.xml succeeds but setting the
            // signed licence fails; the other steps stay off.
            Assert.Equal(ConfigStepStatusCode.Failed, results.LicensingFilesStatus);
            Assert.StartsWith("Setting updated License.xml failed", results.LicensingFilesMessage);
            string folder = SpecialIO.CreateForLocalDevice().Folders.Licensing;
            string signature = Path.Combine(folder, "Signature.txt");
            Assert.False(File.Exists(signature));
            var check = new LicenseSetValidator(Path.Combine(folder, "License.xml"), signature, "tag-c1", "tag-c1");
            Assert.Equal("tag-c1", check.LicenseSet.DeviceTag);
            // The unsigned licence still carries the device tag, but without Signature.txt the
            // validator reports it as invalid.
            Assert.False(check.IsLicensingValid);
        }

        [Fact]
        public void Load_database_step_backs_up_drops_and_recreates_the_three_databases_then_stops_at_the_vesselware()
        {
            // One marker row goes into each of the three databases, so the recreation can be
            // proven by their absence afterwards.
            Scalar("IncuCyteDB", "INSERT INTO HardwareConfigs (Active, BuildTypeID) VALUES (0, 3)");
            Scalar("UtilityDB", "INSERT INTO ClientConnectEntries (CreatedAt) VALUES (GETDATE())");
            Scalar("ArchiveJobDB", "INSERT INTO DbUpdates (UpdateName, UpdatedAt) VALUES (N'c1', GETDATE())");

            var results = Configure(BuildTypeCode.Standard2Colors, db: true);

            Assert.Equal(0, results.DbCreationLog.ProcessExitCode);
            // The creation log lists IncuCyteDB, ArchiveJobDB, then UtilityDB, each line ending in
            // "\n".
            Assert.Equal("IncuCyteDB created from IncuCyteDB.sql\nArchiveJobDB created from ArchiveJobDB.sql\nUtilityDB created from UtilityDB.sql\n",
                results.DbCreationLog.StdOutPre);
            // The inactive row seeded above is gone, and only the single HardwareConfigs row of
            // the fresh schema remains.
            Assert.Equal(1, Count("IncuCyteDB", "SELECT COUNT(*) FROM HardwareConfigs"));
            Assert.Equal(0, Count("UtilityDB", "SELECT COUNT(*) FROM ClientConnectEntries"));
            Assert.Equal(0, Count("ArchiveJobDB", "SELECT COUNT(*) FROM DbUpdates WHERE UpdateName = N'c1'"));
            // Single() throws unless exactly one db-*.piz backup was made; it holds three entries,
            // one for each database dropped.
            using (var zip = ZipFile.Read(Directory.GetFiles(SpecialFolders.CreateForLocalDevice().SolletraFilesBackupsConfigurator, "db-*.piz").Single()))
                Assert.Equal(3, zip.Count);
            using (var set = new DeviceRepositorySet())
                Assert.Equal("tag-c1", set.AppSettings.ExpectedDeviceTag);
            // The step fails only at the vesselware stage, because no vesselware zip or piz was
            // laid down; the databases were recreated before that.
            Assert.Equal(ConfigStepStatusCode.Failed, results.ConfigDatabaseStatus);
            Assert.StartsWith("Applying vessel configuration files failed (Neither vesselware zip file nor piz file", results.ConfigDatabaseStatusMessage);
        }

        [Fact]
        public void Update_database_structure_logs_the_creation_step_and_each_database_update()
        {
            var set = new IncuCyteSqlServerDbSet();
            // Run on databases that already exist, creation finds all three and exits with 0; the
            // updates then run over them.
            var created = set.EnsureDbsCreated();
            var updated = set.EnsureDbsUpdated();

            Assert.Equal(0, created.ProcessExitCode);
            Assert.Equal("IncuCyteDB exists\nArchiveJobDB exists\nUtilityDB exists\n", created.StdOutPre);
            Assert.Contains("The update of UtilityDB", new DatabasesLogConfigResultAdapter(created, updated).GetDescription(false));
            // Exactly one update log may exist in the logs folder, or Single() throws.
            string log = File.ReadAllText(Directory.GetFiles(SpecialIO.CreateForLocalDevice().Folders.SolletraFilesLogs, "*-DbSetUpdateLog.txt").Single());
            Assert.Contains("The update of UtilityDB", log);
            Assert.DoesNotContain("Failed to get UtilityDB results", log);
        }

        [Fact]
        public void Vesselware_package_not_signed_by_the_maker_is_refused_and_runs_nothing()
        {
            // A relative path, resolved inside the scratch folder set as current directory by the
            // constructor.
            string dir = Properties.Settings.Default.Config_Vesselware_ConfigRelativePath;
            Directory.CreateDirectory(dir);
            var signature = new byte[40];
            // A fixed seed gives the same 40 bytes every run, so the signature is repeatable yet
            // not made with the maker's key.
            new Random(23).NextBytes(signature);
            using (var zip = new ZipFile())
            {
                // TrayTypeID 90 is the marker: had the package's SQL run, the count checked at the
                // end would be 1.
                zip.AddEntry("VesselWare.sql", "INSERT INTO TrayTypes (TrayTypeID, Name, SizeHeight, SizeWidth, Available, IDBits, Thickness) VALUES (90, N'c1', 1, 1, 1, 0, 1)");
                zip.AddEntry("Signature.txt", signature);
                zip.Save(Path.Combine(dir, "VesselWare.zip"));
            }

            // The refusal comes from the signature check and is raised before any SQL in the
            // package runs.
            var refusal = Assert.Throws<UpdateSignatureCheckException>(() => DbConfigManager.ApplyVesselware(dir));
            Assert.Contains("The updater is not properly signed.", refusal.Message);
            Assert.Equal(0, Count("IncuCyteDB", "SELECT COUNT(*) FROM TrayTypes WHERE TrayTypeID = 90"));
        }
    }
}
