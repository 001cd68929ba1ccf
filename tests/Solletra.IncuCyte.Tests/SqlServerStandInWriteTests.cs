using System;
using System.Data.SqlClient;
using System.IO;
using Solletra.IncuCyte.Data.SqlServers;
using Solletra.IncuCyte.Models.Domain.Vessels.Exceptions;
using Solletra.IncuCyte.Repositories.Locals;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// Device writes that rest on SQL Server's own behaviour in the stand-in: the rowversion that
    /// LINQ to SQL checks on update, real columns compared at single precision, and BACKUP DATABASE.
    /// </summary>
    [Collection(SqlServerStandInCollection.Name)]
    public class SqlServerStandInWriteTests : IDisposable
    {
        /// <summary>
        /// One host serves every test. The xUnit collection attribute keeps the classes in that
        /// collection from running in parallel against it.
        /// </summary>
        private static readonly SqlServerStandInHost Host = SqlServerStandInHost.Shared;
        /// <summary>
        /// A field initializer runs before the constructor body, so this captures the shipped
        /// format before the constructor overwrites it.
        /// </summary>
        private readonly object _shippedFormat = Properties.Settings.Default["SqlServer_ConnectionStringFormat"];

        public SqlServerStandInWriteTests()
        {
            // The {1} placeholder takes the catalog name. Enlist=false keeps connections out of
            // any ambient System.Transactions transaction.
            Properties.Settings.Default["SqlServer_ConnectionStringFormat"] =
                "Data Source=127.0.0.1," + Host.Port + ";Initial Catalog={1};User ID=sa;Password=standin;Enlist=false";
        }

        public void Dispose()
        {
            // Settings.Default is shared across the process, so a format left changed would leak
            // into later tests.
            Properties.Settings.Default["SqlServer_ConnectionStringFormat"] = _shippedFormat;
        }

        /// <summary>
        /// Opens a fresh connection for each call and returns the first column of the first row.
        /// </summary>
        private static object Scalar(string sql)
        {
            using (var c = new SqlConnection(Host.ConnectionString("IncuCyteDB")))
            {
                c.Open();
                return new SqlCommand(sql, c).ExecuteScalar();
            }
        }

        // An update against the version read goes through and changes the version; one against the
        // old version is stale.
        [Fact]
        public void Documentation_updates_check_and_renew_the_row_version()
        {
            // SCOPE_IDENTITY() returns a numeric value, which is why Convert.ToInt32 is used
            // instead of a cast.
            int id = Convert.ToInt32(Scalar("INSERT INTO VesselDocumentations (Name, Passage, Notes, UserID) VALUES (N'Plate B', 3, N'', 2); SELECT SCOPE_IDENTITY()"));
            Models.Domain.Vessels.VesselDocumentationState read;
            using (var set = new DeviceRepositorySet())
                read = set.Vessels.GetDocumentation(id);
            // A SQL Server rowversion is always 8 bytes.
            Assert.Equal(8, read.Version.Length);

            var edit = WithLabel(read, "Plate B2");
            using (var set = new DeviceRepositorySet())
            {
                // The version inside read is the one the update is checked against.
                set.Vessels.UpdateDocumentation(edit, read);
                set.Commit();
            }
            using (var set = new DeviceRepositorySet())
            {
                var after = set.Vessels.GetDocumentation(id);
                Assert.Equal("Plate B2", after.Label);
                Assert.NotEqual(read.Version, after.Version);
                // read still holds the version from before the first update, so a second update
                // based on it is refused as stale.
                Assert.Throws<VesselDocumentationStaleException>(() => set.Vessels.UpdateDocumentation(WithLabel(read, "Plate B3"), read));
            }
        }

        // A session that has read inside its open transaction does not hold up another session's
        // commit, as SQL Server's readers take no lock past the read.
        [Fact]
        public void A_reading_transaction_does_not_hold_up_another_sessions_commit()
        {
            int id = Convert.ToInt32(Scalar("INSERT INTO VesselDocumentations (Name, Passage, Notes, UserID) VALUES (N'Plate C', 1, N'', 2); SELECT SCOPE_IDENTITY()"));
            using (var reader = new SqlConnection(Host.ConnectionString("IncuCyteDB")))
            {
                reader.Open();
                using (var tran = reader.BeginTransaction())
                {
                    // Under the default READ COMMITTED level, this read's shared locks are
                    // released once it finishes. If they were held, the commit below would wait on
                    // this open transaction.
                    new SqlCommand("SELECT COUNT(*) FROM VesselDocumentations", reader, tran).ExecuteScalar();
                    using (var set = new DeviceRepositorySet())
                    {
                        var read = set.Vessels.GetDocumentation(id);
                        set.Vessels.UpdateDocumentation(WithLabel(read, "Plate C2"), read);
                        set.Commit();
                    }
                    // The reading transaction commits only after the other session has committed,
                    // so that commit cannot have waited on it.
                    tran.Commit();
                }
            }
            Assert.Equal("Plate C2", Scalar("SELECT Name FROM VesselDocumentations WHERE VesselDocumentationID = " + id));
        }

        /// <summary>
        /// Every field is copied, Version included, so the edit carries the version it was read
        /// with.
        /// </summary>
        private static Models.Domain.Vessels.VesselDocumentationState WithLabel(Models.Domain.Vessels.VesselDocumentationState s, string label)
        {
            return new Models.Domain.Vessels.VesselDocumentationState { ID = s.ID, Label = label, CellType = s.CellType, Notes = s.Notes, Passage = s.Passage, UserID = s.UserID, Version = s.Version };
        }

        // A vessel row written with a literal real (as the installer's and test scripts write them)
        // is found again by LINQ to SQL's where-all-columns update, which sends the single it read.
        [Fact]
        public void A_vessel_with_a_literal_real_takes_its_immutables_flag()
        {
            // The 1.24 written as a literal lands in a real column at single precision. The update
            // must match it with the single it read.
            int id = Convert.ToInt32(Scalar("INSERT INTO Vessels (VesselTypeID, AcquisitionTypeID, WideMode, VesselDocumentationID, ImageMirrored, ImageRotation, ObjectiveID, Width_pixels, Height_pixels, MicronsPerPixel, PhaseOn, ImmutablesOn, AdherentCellByCell, NonAdherentCellByCell, IsAutomation, CreatedAt, ScheduleDurationMode, IsScheduleDurationExpired) "
                + "VALUES (1, 1, 0, 1, 0, 0, 2, 1408, 1040, 1.24, 1, 0, 0, 0, 0, GETDATE(), 1, 0); SELECT SCOPE_IDENTITY()"));
            using (var set = new DeviceRepositorySet())
            {
                set.Vessels.UpdateVesselImmutablesFlag(id, true);
                set.Commit();
            }
            // A bit column comes back as bool, so the cast holds.
            Assert.True((bool)Scalar("SELECT ImmutablesOn FROM Vessels WHERE VesselID = " + id));
        }

        [Fact]
        public void BackupDB_writes_a_copy_of_the_database()
        {
            string dir = TestFolders.NewTempDir("backup");
            try
            {
                string bak = Path.Combine(dir, "IncuCyteDB.bak");
                // The check reads the Users row with ID 2 from the backup file itself, which the
                // seeded database names "System".
                IncuCyteSqlServerDbSet.BackupDB("IncuCyteDB", bak);
                Assert.Equal("System", SdfTemplates.Scalar(bak, "SELECT UserName FROM Users WHERE UserID = 2"));
            }
            finally
            {
                // The finally block removes the folder even when the backup or the check fails.
                TestFolders.DeleteQuietly(dir);
            }
        }
    }
}
