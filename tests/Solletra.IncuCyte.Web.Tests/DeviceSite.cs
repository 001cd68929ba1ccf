using System;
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
        private static readonly Lazy<SqlServerStandInHost> _host = new Lazy<SqlServerStandInHost>(() =>
        {
            var host = SqlServerStandInHost.Shared;
            Properties.Settings.Default["SqlServer_ConnectionStringFormat"] =
                "Data Source=127.0.0.1," + host.Port + ";Initial Catalog={1};User ID=sa;Password=standin;Enlist=false";
            string cwd = TestFolders.NewTempDir("site");
            Directory.CreateDirectory(Path.Combine(cwd, "D:", "SolletraFiles", "Settings"));
            File.Copy(Path.Combine(TestFolders.RepoRoot, "examples", "WebSite", "DevDetails.txt"),
                Path.Combine(cwd, "D:", "SolletraFiles", "Settings", "DevDetails.txt"));
            Environment.CurrentDirectory = cwd;
            return host;
        });

        public static void Start()
        {
            var h = _host.Value;
        }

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
