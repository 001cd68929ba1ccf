using System;
using System.Data.SqlClient;
using System.Linq;
using Solletra.IncuCyte.Data.SqlServers;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Logs.System;
using Solletra.IncuCyte.Repositories.Locals;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// The device database in the SQL Server stand-in, reached through the program's
    /// connection-format setting: the repository set's one transaction per set, LINQ to SQL inserts
    /// that read back their identities, the temperature history's ROW_NUMBER query, and the
    /// configurator's database structure update.
    /// </summary>
    [Collection(SqlServerStandInCollection.Name)]
    public class DeviceDatabaseTests : IDisposable
    {
        private static readonly SqlServerStandInHost Host = SqlServerStandInHost.Shared;
        private readonly object _shippedFormat = Properties.Settings.Default["SqlServer_ConnectionStringFormat"];

        // Each test points the program's setting at the stand-in and puts the shipped one back.
        public DeviceDatabaseTests()
        {
            Properties.Settings.Default["SqlServer_ConnectionStringFormat"] =
                "Data Source=127.0.0.1," + Host.Port + ";Initial Catalog={1};User ID=sa;Password=standin;Enlist=false";
        }

        public void Dispose()
        {
            Properties.Settings.Default["SqlServer_ConnectionStringFormat"] = _shippedFormat;
        }

        private static object Scalar(string sql, string text = "")
        {
            using (var c = new SqlConnection(Host.ConnectionString("IncuCyteDB")))
            {
                c.Open();
                var cmd = new SqlCommand(sql, c);
                cmd.Parameters.AddWithValue("@t", text);
                return cmd.ExecuteScalar();
            }
        }

        private static int Count(string sql, string text)
        {
            return Convert.ToInt32(Scalar(sql, text));
        }

        // The event log's inserts: each entry gets the next identity, the same text shares one
        // short-entry row (its identity handed on to the entry), and only a commit keeps them.
        [Fact]
        public void Committed_log_entries_keep_their_identities_and_rolled_back_ones_are_gone()
        {
            string kept = "kept " + Guid.NewGuid().ToString("N");
            string dropped = "dropped " + Guid.NewGuid().ToString("N");
            int first, second;
            using (var set = new DeviceRepositorySet())
            {
                first = set.Logs.AddClientEntry(kept);
                second = set.Logs.AddClientEntry(kept);
                set.Commit();
            }
            using (var set = new DeviceRepositorySet())
            {
                set.Logs.AddClientEntry(dropped);
                set.Rollback();
            }

            using (var set = new DeviceRepositorySet())
            {
                var entries = set.Logs.GetLogEntries(-1, LogEntryFilterTypeCode.All, LogEntrySourceTypeCode.Client).ToList();
                Assert.True(first > 0 && second == first + 1);
                Assert.Equal(2, entries.Count(e => e.Entry == kept));
                Assert.DoesNotContain(entries, e => e.Entry == dropped);
            }
            Assert.Equal(1, Count("SELECT COUNT(*) FROM LogShortUniqueEntries WHERE Name = @t", kept));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM LogShortUniqueEntries WHERE Name = @t", dropped));
        }

        // Temperature history: ten readings thinned to at most four keep every third one in time
        // order (ROW_NUMBER() OVER (ORDER BY DeviceDateTime) % 3 = 0); the plain range reads all.
        [Fact]
        public void Temperature_history_keeps_every_nth_reading_when_thinned()
        {
            var start = new DateTime(2031, 5, 6, 7, 0, 0);
            using (var set = new DeviceRepositorySet())
            {
                for (int i = 0; i < 10; i++)
                    set.DeviceTemperatures.Add(new DeviceTemperature(start.AddMinutes(i), DeviceActivityTypeCode.Idle, 30 + i, 37, 1));
                set.Commit();
            }

            using (var set = new DeviceRepositorySet())
            {
                var end = start.AddMinutes(9);
                var thinned = set.DeviceTemperatures.GetDeviceTemperatures(start, end, 4).ToList();
                var all = set.DeviceTemperatures.GetDeviceTemperatures(start, end).ToList();

                Assert.Equal(new[] { 2, 5, 8 }, thinned.Select(t => (int)(t.DeviceDateTime - start).TotalMinutes).ToArray());
                Assert.Equal(new[] { 32f, 35f, 38f }, thinned.Select(t => t.GantryBoardDegreesCelcius).ToArray());
                Assert.Equal(10, all.Count);
                Assert.Empty(set.DeviceTemperatures.GetDeviceTemperatures(start, end, 0));
            }
        }
    
        // The configurator's "Update Database Structure" runs the code's absent DbUpdater steps on
        // the device's databases; on an IncuCyteDB one step behind (the 2020B release step not
        // recorded, its pass criterion at the older value) it applies and records that step.
        [Fact]
        public void Database_structure_update_applies_the_one_missing_step()
        {
            Scalar("INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (1, 12, 100, 10, NULL, 0.4)");
            Scalar("DELETE FROM DbUpdates WHERE UpdateName = @t", "2020Breleases20B1");

            // The set the configurator makes, on the program's connection strings; the update half
            // needs no creation script (the test runner has no executable folder to find it in).
            var log = new IncuCyteSqlServerDbSet(IcConnectionString.SqlServer.MasterDB, IcConnectionString.SqlServer.IncuCyteDB,
                IcConnectionString.SqlServer.ArchiveJobDB, IcConnectionString.SqlServer.UtilityDB, null).EnsureDbsUpdated();

            var icdb = log.UpdateResult.GetUpdateIncuCyteDbResult();
            Assert.Null(icdb.Ex);
            Assert.Equal(new[] { "2020Breleases20B1" }, icdb.DoSkips.Dos.Select(d => d.UpdateName).ToArray());
            Assert.Equal(16f, Convert.ToSingle(Scalar("SELECT MinFlux_numPerMs FROM CubeColorObjectiveFlrCalTestPassCriterias WHERE ObjectiveID = 1 AND CubeColorID = 12")));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM DbUpdates WHERE UpdateName = @t", "2020Breleases20B1"));
        }

        // Removing an image-stack set also removes its stacks' colour-unmix rows, which reference
        // the stacks (FK_ProcDefImageStackUnmixes_ProcDefImageStacks on a device).
        [Fact]
        public void Removing_an_image_stack_set_removes_its_stacks_unmix_rows()
        {
            string name = "set " + Guid.NewGuid().ToString("N").Substring(0, 8);
            int setId = Convert.ToInt32(Scalar("INSERT INTO ProcDefImageStackSets (Name, CubeID, ObjectiveMagnificationID, JobTypeID, UserID, AllChips, PhaseOn, Width_pixels, Height_pixels, MicronsPerPixel, AlysJobCopy) VALUES (@t, 1, 1, 1, 1, 0, 1, 100, 100, 1, 0); SELECT MAX(ProcDefImageStackSetID) FROM ProcDefImageStackSets", name));
            Scalar("INSERT INTO ProcDefImageStacks (ProcDefImageStackSetID, VesselID, ScanDateTime, SwellColumn, SwellRow, ImageIndex) VALUES (" + setId + ", 1, '2031-05-06 07:00:00.000', 0, 0, 0)");
            Scalar("INSERT INTO ProcDefImageStackUnmixes (ProcDefImageStackID, ContributorColorChannelTypeID, RecipientColorChannelTypeID, Value_ratio) SELECT ProcDefImageStackID, 1, 2, 0.5 FROM ProcDefImageStacks WHERE ProcDefImageStackSetID = " + setId);

            using (var set = new DeviceRepositorySet())
            {
                set.ImageStacks.RemoveSet(setId);
                set.Commit();
            }

            Assert.Equal(0, Count("SELECT COUNT(*) FROM ProcDefImageStackSets WHERE Name = @t", name));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM ProcDefImageStackUnmixes WHERE ProcDefImageStackID NOT IN (SELECT ProcDefImageStackID FROM ProcDefImageStacks)", ""));
        }

        // A scan optics row whose cube creation time was never recorded (the column allows NULL)
        // still loads and converts to its state.
        [Fact]
        public void A_scan_optics_row_without_a_cube_creation_time_loads()
        {
            string revision = Guid.NewGuid().ToString("N").Substring(0, 7);
            int id = Convert.ToInt32(Scalar("INSERT INTO ScanOpticsConfigs (CubeID, CubeCreatedAt, ObjectiveID, CubeRevision) VALUES (2, NULL, 2, @t); SELECT MAX(ScanOpticsConfigID) FROM ScanOpticsConfigs", revision));

            using (var set = new DeviceRepositorySet())
            {
                var entity = set.DbContext.MainDbContext.DB.ScanOpticsConfigs.Single(o => o.ScanOpticsConfigID == id);
                var state = set.DbContext.MainDbContext.TypeConverter.Convert(entity, new[] { 2 });

                Assert.Equal(id, state.ID);
                Assert.Equal(2, state.Cube.ID);
            }
        }
    }
}
