/*
 * Tests the archive-job database copier against the shared SQL Server host and provides the
 * helpers that seed it. SqlServerStandInCollection groups the tests into one xUnit collection.
 * DeviceDb runs plain statements and scalar queries, inserts archive-job rows and builds a fresh
 * database from a schema script. Each test instance owns a temporary folder that Dispose removes.
 * Archive files are written into that folder and read back through SdfTemplates to compare them
 * with what was seeded.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.ArchiveJobDBs;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>Tests that share the in-process SQL Server stand-in run one after the other.</summary>
    [CollectionDefinition(Name)]
    public class SqlServerStandInCollection
    {
        public const string Name = "SQL Server stand-in";
    }

    /// <summary>
    /// Helpers over the device's SQL Server databases of the stand-in.
    /// </summary>
    internal static class DeviceDb
    {
        /// <summary>
        /// Runs the statements in order on one open connection. The first failing statement throws,
        /// and the statements after it are not run.
        /// </summary>
        public static void Execute(string connectionString, params string[] statements)
        {
            using (var c = new SqlConnection(connectionString))
            {
                c.Open();
                foreach (var sql in statements)
                {
                    using (var cmd = c.CreateCommand())
                    {
                        cmd.CommandText = sql;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Opens its own connection per call and returns the first column of the first row, or null
        /// when there is no row.
        /// </summary>
        public static object Scalar(string connectionString, string sql)
        {
            using (var c = new SqlConnection(connectionString))
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = sql;
                    return cmd.ExecuteScalar();
                }
            }
        }

        /// <summary>Inserts an archive job row the way the device records a requested archive; returns its ID.</summary>
        public static int AddArchiveJob(string connectionString, string archiveDir, bool isDemo = false)
        {
            // The directory is quoted by doubling its single quotes. A fresh GUID gives each job a
            // distinct ArchiveUniqueIdentifier.
            Execute(connectionString,
                "INSERT INTO [ArchiveJobs] ([ArchiveJobTypeID], [UserID], [CreateBeginAt], [ArchiveJobStatusID], [ArchiveDir], [CreatingMachineName], " +
                "[ArchiveWebServiceVersion], [ArchiveUniqueIdentifier], [DriveTypeID], [VolumeSerialNumber], [VolumeName], [IsDemo]) VALUES " +
                "(1, 2, GETDATE(), 1, N'" + archiveDir.Replace("'", "''") + "', N'test-host', N'2020.2.0.0', N'" + Guid.NewGuid().ToString("N") + "', 3, N'1234-ABCD', N'DATA', " + (isDemo ? 1 : 0) + ")");
            // The new ID is read as the MAX, which holds because tests in this collection do not
            // insert concurrently.
            return Convert.ToInt32(Scalar(connectionString, "SELECT MAX([ArchiveJobID]) FROM [ArchiveJobs]"));
        }

        /// <summary>Makes a database of the stand-in from a shipped schema script (batches split at GO lines).</summary>
        public static string CreateFromScript(SqlServerStandInHost host, string name, string script)
        {
            // The database is created through master first, because the connection string for the
            // new name only works once the database exists.
            Execute(host.ConnectionString("master"), "CREATE DATABASE [" + name + "]");
            string cs = host.ConnectionString(name);
            // Splits the script at lines holding only GO, in any case and with surrounding spaces
            // allowed. Batches that are empty or consist only of blank lines and -- comment lines
            // are dropped, since they carry no statement to run.
            var batches = Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase)
                .Where(b => b.Trim().Length > 0 && !b.Split('\n').All(l => l.Trim().Length == 0 || l.Trim().StartsWith("--")))
                .ToArray();
            Execute(cs, batches);
            return cs;
        }
    }

    /// <summary>
    /// The archive DB creator copies a device database into a new SQL Server Compact file: every
    /// table of the source gets a table there, filtered tables get only the rows of the archived
    /// selection, identity values are kept, and keys are applied after the copy. Shown here with
    /// the archive-job (creation log) database, the one every archive carries.
    /// </summary>
    [Collection(SqlServerStandInCollection.Name)]
    public class ArchiveDbCreatorTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own folder.
        /// </summary>
        private readonly string Dir = TestFolders.NewTempDir("creator");

        public void Dispose()
        {
            TestFolders.DeleteQuietly(Dir);
        }

        private static List<string> TablesOfScript(string script)
        {
            // Collects the table names from each CREATE TABLE [dbo].[...] statement, sorted
            // ordinally so they can be compared with the archive's table list.
            return Regex.Matches(File.ReadAllText(script), @"CREATE TABLE \[dbo\]\.\[([A-Za-z0-9_]+)\]")
                .Cast<Match>().Select(m => m.Groups[1].Value).OrderBy(n => n, StringComparer.Ordinal).ToList();
        }

        [Fact]
        public void CreationLogHoldsEveryTableAndOnlyTheRowsOfItsArchiveJob()
        {
            var host = SqlServerStandInHost.Shared;
            string cs = host.ConnectionString("ArchiveJobDB");
            var t1 = new DateTime(2020, 3, 4, 5, 6, 0);
            var t2 = t1.AddHours(4);

            // Seeds two jobs. Only jobA's rows should reach the archive: vessels 7 and 8, the scan
            // at t1 and swell B3. JobB's vessel 9, its scan at t2 and its plate-map task must be
            // left out.
            int jobA = DeviceDb.AddArchiveJob(cs, Path.Combine(Dir, "A"));
            int jobB = DeviceDb.AddArchiveJob(cs, Path.Combine(Dir, "B"));
            DeviceDb.Execute(cs,
                "INSERT INTO [AjVessels] ([ArchiveJobID], [VesselID]) VALUES (" + jobA + ", 7)",
                "INSERT INTO [AjVessels] ([ArchiveJobID], [VesselID]) VALUES (" + jobA + ", 8)",
                "INSERT INTO [AjVessels] ([ArchiveJobID], [VesselID]) VALUES (" + jobB + ", 9)",
                "INSERT INTO [CopyScanDirTasks] ([ArchiveJobID], [ScanDateTime]) VALUES (" + jobA + ", '" + t1.ToString("yyyy-MM-ddTHH:mm:ss") + "')",
                "INSERT INTO [CopyScanDirTasks] ([ArchiveJobID], [ScanDateTime]) VALUES (" + jobB + ", '" + t2.ToString("yyyy-MM-ddTHH:mm:ss") + "')",
                "INSERT INTO [SelectedSwells] ([ArchiveJobID], [Swell]) VALUES (" + jobA + ", N'B3')",
                "INSERT INTO [CopyPlateMapTasks] ([ArchiveJobID], [VesselID], [PlateMapID], [Error]) VALUES (" + jobB + ", 9, 4, N'none')");
            // DbUpdates is not filtered by job, so the whole table's count is recorded here to
            // compare with the copy.
            int updates = Convert.ToInt32(DeviceDb.Scalar(cs, "SELECT COUNT(*) FROM [DbUpdates]"));

            string sdf = Path.Combine(Dir, "A", "ProgSolletra", "DB", "ArchiveJobDB.sdf");
            var creator = new ArchiveJobDbArchiveDbCreator(cs, new[] { jobA });
            // The archive is built for jobA alone, in a file under that job's own directory.
            creator.Create(sdf, "archive-password", false);

            Assert.True(File.Exists(sdf));
            // Non-null durations show that all three phases of Create ran.
            Assert.NotNull(creator.GetSchemaDuration);
            Assert.NotNull(creator.CopyDataDuration);
            Assert.NotNull(creator.ApplySchemaDuration);

            var schemaTables = TablesOfScript(Path.Combine(TestFolders.SchemaDir, "ArchiveJobDB.sql"));
            var sdfTables = SdfTemplates.Column(sdf, "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES").OrderBy(n => n, StringComparer.Ordinal).ToList();
            // Both lists are sorted ordinally, so equality means the archive holds exactly the
            // tables the schema script creates.
            Assert.Equal(schemaTables, sdfTables);

            // Filtered by archive job: the job's own rows, with the device's IDs.
            Assert.Equal(new[] { jobA.ToString() }, SdfTemplates.Column(sdf, "SELECT [ArchiveJobID] FROM [ArchiveJobs]"));
            Assert.Equal(new[] { "7", "8" }, SdfTemplates.Column(sdf, "SELECT [VesselID] FROM [AjVessels] ORDER BY [VesselID]"));
            Assert.Equal(1, Convert.ToInt32(SdfTemplates.Scalar(sdf, "SELECT COUNT(*) FROM [CopyScanDirTasks]")));
            Assert.Equal(t1, Convert.ToDateTime(SdfTemplates.Scalar(sdf, "SELECT [ScanDateTime] FROM [CopyScanDirTasks]")));
            Assert.Equal(new[] { "B3" }, SdfTemplates.Column(sdf, "SELECT [Swell] FROM [SelectedSwells]"));
            // CopyPlateMapTasks only has a jobB row, so its table exists in the archive but stays
            // empty.
            Assert.Equal(0, Convert.ToInt32(SdfTemplates.Scalar(sdf, "SELECT COUNT(*) FROM [CopyPlateMapTasks]")));
            Assert.Equal(Path.Combine(Dir, "A"), SdfTemplates.Scalar(sdf, "SELECT [ArchiveDir] FROM [ArchiveJobs]"));
            // Not filtered: copied whole.
            Assert.Equal(updates, Convert.ToInt32(SdfTemplates.Scalar(sdf, "SELECT COUNT(*) FROM [DbUpdates]")));

            // Keys are applied once the rows are in.
            Assert.ThrowsAny<Exception>(() => SdfTemplates.Execute(sdf, "INSERT INTO [AjVessels] ([ArchiveJobID], [VesselID]) VALUES (" + jobA + ", 7)"));
        }

        [Fact]
        public void ExistingFileIsReplaced()
        {
            var host = SqlServerStandInHost.Shared;
            string cs = host.ConnectionString("ArchiveJobDB");
            int job = DeviceDb.AddArchiveJob(cs, Path.Combine(Dir, "C"));

            // Leaves a read-only non-database file at the target path. Create must replace it
            // despite the read-only flag.
            string sdf = Path.Combine(Dir, "C", "ArchiveJobDB.sdf");
            Directory.CreateDirectory(Path.GetDirectoryName(sdf));
            File.WriteAllText(sdf, "left over from an earlier attempt");
            File.SetAttributes(sdf, FileAttributes.ReadOnly);

            new ArchiveJobDbArchiveDbCreator(cs, new[] { job }).Create(sdf, "pw", false);

            Assert.Equal(new[] { job.ToString() }, SdfTemplates.Column(sdf, "SELECT [ArchiveJobID] FROM [ArchiveJobs]"));
        }

        /// <summary>
        /// A source table that has no archive table definition in the code stops the copy before
        /// the file is made: an archive never silently leaves a table behind.
        /// </summary>
        [Fact]
        public void SourceTableWithoutDefinitionStopsTheCopyBeforeAFileIsMade()
        {
            var host = SqlServerStandInHost.Shared;
            // A uniquely named database keeps the extra table out of the shared ArchiveJobDB that
            // the other tests use.
            string name = "ArchiveJobDB_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string cs = DeviceDb.CreateFromScript(host, name, Path.Combine(TestFolders.SchemaDir, "ArchiveJobDB.sql"));
            // A table the creator has no archive definition for.
            DeviceDb.Execute(cs, "CREATE TABLE [UnknownNotes] ([NoteID] int NOT NULL, [Text] nvarchar(50) NULL)");
            int job = DeviceDb.AddArchiveJob(cs, Path.Combine(Dir, "D"));

            string sdf = Path.Combine(Dir, "D", "ArchiveJobDB.sdf");
            // The exception names the ValidateTables step, and its full report names the offending
            // table.
            var x = Assert.Throws<IncuCyteDbArchiveSdfException>(() => new ArchiveJobDbArchiveDbCreator(cs, new[] { job }).Create(sdf, "pw", false));
            Assert.Contains("ValidateTables", x.Message);
            Assert.Contains("UnknownNotes", x.GetFullReport());
            Assert.False(File.Exists(sdf));
        }

        [Fact]
        public void CreatorRefusesRepeatedOrMissingSelections()
        {
            // The constructor refuses repeated job IDs, an empty connection string and a null
            // selection.
            Assert.ThrowsAny<Exception>(() => new ArchiveJobDbArchiveDbCreator("Data Source=x", new[] { 3, 3 }));
            Assert.ThrowsAny<Exception>(() => new ArchiveJobDbArchiveDbCreator("", new[] { 3 }));
            Assert.ThrowsAny<Exception>(() => new ArchiveJobDbArchiveDbCreator("Data Source=x", null));
        }
    }
}
