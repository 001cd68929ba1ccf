/*
 * Checks the connection strings IcConnectionString builds by parsing them back with the ADO.NET
 * builders rather than comparing text, so keyword order and quoting do not matter. SQL Server
 * strings are read with SqlConnectionStringBuilder. SQL Server Compact strings are read with the
 * generic DbConnectionStringBuilder, which keeps keywords such as "SSCE:Max Database Size" as
 * plain string keys. The last test creates a real .sdf with SqlCeEngine, writes to it, and reopens
 * it with the same string.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.Models.Data;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// The connection strings every repository set opens its databases with: the device's SQL
    /// Server catalogs on the local ZoomPlus instance, and the SQL Server Compact files of
    /// archives, demos, exports and analysis jobs.
    /// </summary>
    public class ConnectionStringTests
    {
        private static DbConnectionStringBuilder Parse(string cs)
        {
            // The generic builder matches keywords without regard to case, and its indexer throws
            // for an absent keyword, so tests that index a key require it to be present.
            return new DbConnectionStringBuilder { ConnectionString = cs };
        }

        /// <summary>An empty value leaves the keyword out of the parsed string.</summary>
        private static string Value(DbConnectionStringBuilder b, string keyword)
        {
            object v;
            // TryGetValue lets an absent keyword read as "" instead of throwing as the indexer
            // would.
            return b.TryGetValue(keyword, out v) ? Convert.ToString(v) : "";
        }

        [Fact]
        public void DeviceCatalogsAreOnTheLocalZoomPlusInstance()
        {
            var ic = new SqlConnectionStringBuilder(IcConnectionString.SqlServer.IncuCyteDB);
            // "." is the local machine, so this is its named instance ZoomPlus.
            Assert.Equal(@".\ZoomPlus", ic.DataSource);
            Assert.Equal("IncuCyteDB", ic.InitialCatalog);
            // Integrated security is on, so no user name or password is in the string.
            Assert.True(ic.IntegratedSecurity);

            Assert.Equal("master", new SqlConnectionStringBuilder(IcConnectionString.SqlServer.MasterDB).InitialCatalog);
            Assert.Equal("ArchiveJobDB", new SqlConnectionStringBuilder(IcConnectionString.SqlServer.ArchiveJobDB).InitialCatalog);
            Assert.Equal("UtilityDB", new SqlConnectionStringBuilder(IcConnectionString.SqlServer.UtilityDB).InitialCatalog);
            Assert.Equal("IncuCyteDB_2", new SqlConnectionStringBuilder(IcConnectionString.SqlServer.GetIncuCyteDB("IncuCyteDB_2")).InitialCatalog);
        }

        [Fact]
        public void SqlServerFormatTakesTheDataSourceThenTheCatalog()
        {
            var b = new SqlConnectionStringBuilder(IcConnectionString.SqlServer.CreateConnectionString("127.0.0.1,1433", "UtilityDB"));
            Assert.Equal("127.0.0.1,1433", b.DataSource);
            Assert.Equal("UtilityDB", b.InitialCatalog);
        }

        [Fact]
        public void JobDatabasesOpenWithoutPassword()
        {
            // The file is never opened; the path only has to come back unchanged as Data Source.
            string sdf = Path.Combine("J", "Jobs", "7", "AlysJobDB.sdf");
            foreach (var cs in new[]
                     {
                         IcConnectionString.SqlCe.AlysJobDB(sdf),
                         IcConnectionString.SqlCe.AlysJobScanDB(sdf),
                         IcConnectionString.SqlCe.AlysJobjectDB(sdf),
                     })
            {
                var b = Parse(cs);
                Assert.Equal(sdf, b["Data Source"]);
                Assert.Equal("", Value(b, "Password"));
                // The generic builder keeps values as text, so numbers are compared as strings.
                Assert.Equal("4091", b["SSCE:Max Database Size"]);
                Assert.Equal("60000", b["SSCE:Default Lock Timeout"]);
            }
        }

        [Fact]
        public void ArchiveDatabasesGetTheGivenPasswordOrAFreshRandomOne()
        {
            var given = Parse(IcConnectionString.SqlCe.IncuCyteDB("x.sdf", "abc"));
            Assert.Equal("x.sdf", given["Data Source"]);
            Assert.Equal("abc", given["Password"]);

            // Without a password argument, each call makes a new one, so two calls for the same
            // file must differ.
            string p1 = (string)Parse(IcConnectionString.SqlCe.IncuCyteDB("x.sdf"))["Password"];
            string p2 = (string)Parse(IcConnectionString.SqlCe.IncuCyteDB("x.sdf"))["Password"];
            string p3 = (string)Parse(IcConnectionString.SqlCe.ArchiveJobDB("y.sdf"))["Password"];
            foreach (var p in new[] { p1, p2, p3 })
            {
                Assert.Equal(16, p.Length);
                // Each generated password, including the ArchiveJobDB one, must be 16 characters,
                // all letters or digits.
                Assert.True(p.All(char.IsLetterOrDigit));
            }
            Assert.NotEqual(p1, p2);
        }

        [Fact]
        public void ArchiveFolderDatabasesAreUnderProgSolletraDB()
        {
            // Example: an archive at Temp\Run1 gives Temp\Run1\ProgSolletra\DB\IncuCyteDB.sdf and
            // ...\ArchiveJobDB.sdf.
            string arch = Path.Combine(Path.GetTempPath(), "Run1");
            string db = Path.Combine(arch, "ProgSolletra", "DB");
            Assert.Equal(Path.Combine(db, "IncuCyteDB.sdf"), Parse(IcConnectionString.SqlCe.IncuCyteDbFromArchDir(arch))["Data Source"]);
            Assert.Equal(Path.Combine(db, "ArchiveJobDB.sdf"), Parse(IcConnectionString.SqlCe.ArchiveJobDbFromArchDir(arch))["Data Source"]);
        }

        [Fact]
        public void CompactConnectionStringOpensAFileOfTheStandIn()
        {
            string dir = TestFolders.NewTempDir("cs");
            try
            {
                string sdf = Path.Combine(dir, "ProcDefExport.sdf");
                string cs = IcConnectionString.SqlCe.ProcDefExportDB(sdf);
                // CreateDatabase needs the file not to exist, which the fresh temp folder ensures.
                using (var engine = new SqlCeEngine(cs)) engine.CreateDatabase();
                Assert.True(File.Exists(sdf));

                using (var c = new SqlCeConnection(cs))
                {
                    c.Open();
                    using (var cmd = c.CreateCommand())
                    {
                        cmd.CommandText = "CREATE TABLE [AppSettings] ([AppSettingID] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Name] nvarchar(100) NOT NULL, [Value] nvarchar(500) NOT NULL)";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "INSERT INTO [AppSettings] ([Name], [Value]) VALUES (N'ArchiveIsDemo', N'false')";
                        cmd.ExecuteNonQuery();
                    }
                }
                // A second connection is opened, so the read proves the row reached the file
                // rather than staying in the first connection.
                using (var c = new SqlCeConnection(cs))
                {
                    c.Open();
                    using (var cmd = c.CreateCommand())
                    {
                        cmd.CommandText = "SELECT [Value] FROM [AppSettings] WHERE [Name] = N'ArchiveIsDemo'";
                        Assert.Equal("false", cmd.ExecuteScalar());
                    }
                }
            }
            finally
            {
                TestFolders.DeleteQuietly(dir);
            }
        }
    }
}
