/*
 * Prepares a shared test device once per test process and then runs SQL against its IncuCyteDB
 * database. The first use of the lazy host fetches the shared database host, points the program's
 * connection-format setting at its port, creates a scratch working folder holding the installer's
 * device details file, and makes that folder the current directory. Start only triggers that
 * setup, and Rows and Execute trigger it as well through _host.Value. ScannedVessel runs the
 * vessel script's inserts through Execute at most once per process.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Solletra.IncuCyte.Tests;

namespace Solletra.IncuCyte.Web.Tests
{
    /// <summary>
    /// The device as the site sees it: the SQL Server stand-in with the shipped IncuCyteDB, the
    /// program's connection-format setting pointed at it, and the device folders (C:\ProgSolletra,
    /// D:\SolletraFiles) under a scratch working folder with the installer's device details file.
    /// </summary>
    internal static class DeviceSite
    {
        /// <summary>
        /// Lazy&lt;T&gt; runs this body at most once, even when tests race, so the setting, the
        /// folder and the current directory are set a single time.
        /// </summary>
        private static readonly Lazy<SqlServerStandInHost> _host = new Lazy<SqlServerStandInHost>(() =>
        {
            var host = SqlServerStandInHost.Shared;
            // Only the {1} placeholder is used, and it receives the catalog name, while the server
            // part is fixed to the host's loopback port.
            Properties.Settings.Default["SqlServer_ConnectionStringFormat"] =
                "Data Source=127.0.0.1," + host.Port + ";Initial Catalog={1};User ID=sa;Password=standin;Enlist=false";
            string cwd = TestFolders.NewTempDir("site");
            // These are the same D:, SolletraFiles segments that SiteHost's shares and the support
            // tests combine, so all of them reach the same folders.
            Directory.CreateDirectory(Path.Combine(cwd, "D:", "SolletraFiles", "Settings"));
            File.Copy(Path.Combine(TestFolders.RepoRoot, "examples", "WebSite", "DevDetails.txt"),
                Path.Combine(cwd, "D:", "SolletraFiles", "Settings", "DevDetails.txt"));
            // The current directory is process-wide, so from here on every relative path in any
            // test resolves against the scratch folder.
            Environment.CurrentDirectory = cwd;
            return host;
        });

        /// <summary>
        /// Only lines that start with INSERT run, each as its own command, so every insert in the
        /// script must fit on one line and all other lines are skipped. The fixed 1 is the ID that
        /// ScannedVessel returns.
        /// </summary>
        private static readonly Lazy<int> _scannedVessel = new Lazy<int>(() =>
        {
            foreach (var line in File.ReadAllLines(Path.Combine(TestFolders.RepoRoot, "tests", "Solletra.IncuCyte.Web.Tests", "ScannedVessel.sql")))
                if (line.StartsWith("INSERT")) Execute(line);
            return 1;
        });

        public static void Start()
        {
            var h = _host.Value;
        }

        /// <summary>Adds the scanned vessel of ScannedVessel.sql once and returns its ID.</summary>
        public static int ScannedVessel()
        {
            return _scannedVessel.Value;
        }

        public static List<object[]> Rows(string sql, params object[] nameValues)
        {
            var rows = new List<object[]>();
            using (var c = new SqlConnection(_host.Value.ConnectionString("IncuCyteDB")))
            {
                c.Open();
                var cmd = new SqlCommand(sql, c);
                for (int i = 0; i < nameValues.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        r.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        /// <summary>
        /// Takes the same name and value pairs as Rows, and the affected-row count is discarded.
        /// </summary>
        public static void Execute(string sql, params object[] nameValues)
        {
            using (var c = new SqlConnection(_host.Value.ConnectionString("IncuCyteDB")))
            {
                c.Open();
                using (var cmd = new SqlCommand(sql, c))
                {
                    for (int i = 0; i < nameValues.Length; i += 2)
                        cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
