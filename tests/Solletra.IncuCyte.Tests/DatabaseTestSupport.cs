using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// Folders of the checkout and scratch folders for the database tests.
    /// </summary>
    internal static class TestFolders
    {
        private static string _RepoRoot;

        /// <summary>The checkout: the first folder above the test assembly that holds 011_SolletraIncuCyte.</summary>
        public static string RepoRoot
        {
            get
            {
                if (_RepoRoot == null)
                {
                    // CodeBase is where the runner found the assembly, Location may be a shadow copy.
                    var dir = new DirectoryInfo(Path.GetDirectoryName(new Uri(typeof(TestFolders).Assembly.CodeBase).LocalPath));
                    while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "011_SolletraIncuCyte")))
                        dir = dir.Parent;
                    if (dir == null) throw new InvalidOperationException("011_SolletraIncuCyte not found above the test assembly");
                    _RepoRoot = dir.FullName;
                }
                return _RepoRoot;
            }
        }

        /// <summary>The shipped schemas: IncuCyteDB, ArchiveJobDB and UtilityDB for SQL Server.</summary>
        public static string SchemaDir
        {
            get { return Path.Combine(RepoRoot, "011_SolletraIncuCyte", "src", "Models", "Data", "Schemas"); }
        }

        /// <summary>The shipped scripts of the job, job-scan and job-object .sdf templates.</summary>
        public static string SqlCeSchemaDir
        {
            get { return Path.Combine(SchemaDir, "SqlCe"); }
        }

        /// <summary>A new empty folder under the system temp folder.</summary>
        public static string NewTempDir(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "icdbtests-" + name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static void DeleteQuietly(string dir)
        {
            try
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }

    /// <summary>
    /// SQL Server Compact files of the stand-in made from the shipped scripts, the way the
    /// stand-in's --sdf-templates step makes the ProgSolletra\DB templates.
    /// </summary>
    internal static class SdfTemplates
    {
        /// <summary>Makes OUTDIR/NAME.sdf for each shipped SqlCe script (AlysJobDB, AlysJobScanDB, AlysJobjectDB).</summary>
        public static void MakeAll(string outDir)
        {
            int rc = SqlServerStandIn.Server.Main(new[] { "--sdf-templates", TestFolders.SqlCeSchemaDir, outDir });
            if (rc != 0) throw new InvalidOperationException("--sdf-templates returned " + rc);
        }

        public static object Scalar(string sdfPath, string sql)
        {
            using (var c = new SqlCeConnection("Data Source=" + sdfPath))
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = sql;
                    return cmd.ExecuteScalar();
                }
            }
        }

        public static void Execute(string sdfPath, params string[] statements)
        {
            using (var c = new SqlCeConnection("Data Source=" + sdfPath))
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

        public static List<string> Column(string sdfPath, string sql)
        {
            var result = new List<string>();
            using (var c = new SqlCeConnection("Data Source=" + sdfPath))
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = sql;
                    using (IDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read()) result.Add(Convert.ToString(r.GetValue(0)));
                    }
                }
            }
            return result;
        }
    }

    /// <summary>
    /// The SQL Server stand-in (stubs/SqlServer) run inside the test process on a free loopback
    /// port, with its databases made from the shipped schemas in a scratch folder.
    /// </summary>
    internal sealed class SqlServerStandInHost
    {
        private static SqlServerStandInHost _Shared;
        private static readonly object SharedLock = new object();

        /// <summary>One server for the test run; it listens on a background thread until the process ends.</summary>
        public static SqlServerStandInHost Shared
        {
            get
            {
                lock (SharedLock)
                {
                    if (_Shared == null) _Shared = new SqlServerStandInHost();
                    return _Shared;
                }
            }
        }

        public int Port { get; private set; }
        public string DataDir { get; private set; }

        private SqlServerStandInHost()
        {
            DataDir = TestFolders.NewTempDir("sqlserver");
            Port = FreePort();
            var args = new[] { "--port", Port.ToString(), "--data", DataDir, "--schema", TestFolders.SchemaDir };
            var t = new Thread(() => SqlServerStandIn.Server.Main(args)) { IsBackground = true, Name = "SqlServerStandIn" };
            t.Start();
            WaitForListener(TimeSpan.FromSeconds(120));
        }

        /// <summary>The program's SqlServer_ConnectionStringFormat for the stand-in, filled in for one database.</summary>
        public string ConnectionString(string database)
        {
            return "Data Source=127.0.0.1," + Port + ";Initial Catalog=" + database + ";User ID=sa;Password=standin;Enlist=false";
        }

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private void WaitForListener(TimeSpan limit)
        {
            var until = DateTime.UtcNow + limit;
            while (true)
            {
                try
                {
                    using (var c = new TcpClient())
                    {
                        c.Connect(IPAddress.Loopback, Port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    if (DateTime.UtcNow > until) throw new TimeoutException("SQL Server stand-in did not listen on port " + Port);
                    Thread.Sleep(200);
                }
            }
        }
    }
}
