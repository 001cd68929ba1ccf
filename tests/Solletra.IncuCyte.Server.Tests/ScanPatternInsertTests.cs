/*
 * Checks that inserting a scan pattern through the server's DAL stores the ID of the user named by
 * the pattern's UserName in the new ScanPatterns row. The static Host field points the program's
 * connection string format at the shared server's port before DAL opens any connection. Scalar
 * then creates the user and reads the stored owner directly from IncuCyteDB.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Solletra.IncuCyte.Server.DomainModel;
using Solletra.IncuCyte.Tests;
using Xunit;

namespace Solletra.IncuCyte.Server.Tests
{
    /// <summary>
    /// The server's scan pattern insert, run by its own T-SQL on the device database in the SQL Server stand-in.
    /// </summary>
    public class ScanPatternInsertTests
    {
        /// <summary>
        /// A static initializer, so the settings change in Start runs before this class's test
        /// reaches DAL.
        /// </summary>
        private static readonly SqlServerStandInHost Host = Start();

        private static SqlServerStandInHost Start()
        {
            var host = SqlServerStandInHost.Shared;
            // Only the port differs from the program's own format; the database name is still
            // filled in at {1}.
            IncuCyte.Properties.Settings.Default["SqlServer_ConnectionStringFormat"] =
                "Data Source=127.0.0.1," + host.Port + ";Initial Catalog={1};User ID=sa;Password=standin;Enlist=false";
            return host;
        }

        private static object Scalar(string sql, object value)
        {
            using (var c = new SqlConnection(Host.ConnectionString("IncuCyteDB")))
            {
                c.Open();
                var cmd = new SqlCommand(sql, c);
                // Each query takes its single value as @value, so names and IDs are passed without
                // quoting.
                cmd.Parameters.AddWithValue("@value", value);
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void A_new_pattern_is_owned_by_the_user_who_saved_it()
        {
            // The random suffix, e.g. scanner3f9a1c07, keeps the user name new on every run
            // against the shared database.
            string userName = "scanner" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Insert and SELECT run as one batch, so SCOPE_IDENTITY returns the row just added.
            int userId = Convert.ToInt32(Scalar("INSERT INTO Users (UserName, Password, UserPermissionLevelTypeID, Available, Cloaked) VALUES (@value, N'x', 1, 1, 0) SELECT UserID FROM Users WHERE UserID = SCOPE_IDENTITY()", userName));
            var pattern = new ScanPattern
            {
                VesselTypeID = 7,
                Name = "Centre",
                UserName = userName,
                IsSample = false,
                ImagesPerSector = 4,
                Sectors = new List<Sector> { new Sector("A1") }
            };

            using (IDbConnection connection = DAL.Database.GetOpenConnection())
            using (IDbCommand command = DAL.Database.GetCommand(connection))
            {
                DAL.ScanPatterns.InsertScanPattern(pattern, command);
            }

            // ScanPatternID is read from the pattern after the insert, so InsertScanPattern must
            // set it on the object.
            Assert.Equal(userId, Convert.ToInt32(Scalar("SELECT UserID FROM ScanPatterns WHERE ScanPatternID = @value", pattern.ScanPatternID)));
        }
    }
}
