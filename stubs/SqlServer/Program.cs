// Stand-in for the device's Microsoft SQL Server instance (.\ZoomPlus): a TDS endpoint on a loopback port that
// System.Data.SqlClient logs in to; each database is one SQLite file in the data folder, and T-SQL is run there
// through TSqlOnSqlite (the translation of the SQL Server Compact stand-in). BACKUP DATABASE writes a copy of the
// database's file (a device path such as C:\ProgSolletra\X.bak resolves under the working folder).
//
//   mono SqlServerStandIn.exe [--port 1433] [--data DIR] [--schema DIR]
//
// --schema DIR: for each NAME.sql in DIR whose database does not exist yet, creates database NAME from it.
//   mono SqlServerStandIn.exe --sdf-templates SCRIPTDIR OUTDIR
// makes OUTDIR/NAME.sdf (a SQL Server Compact file of the stand-in) from each SCRIPTDIR/NAME.sql, then exits.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using TSqlOnSqlite;

namespace SqlServerStandIn
{
    public sealed class Server : IDatabaseHost
    {
        public readonly string DataDir;
        internal readonly QueryNotifications Notifications = new QueryNotifications();

        public Server(string dataDir)
        {
            DataDir = dataDir;
            Directory.CreateDirectory(dataDir);
            if (!File.Exists(FileOf("master"))) Create("master");
        }

        public string FileOf(string database) { return Path.Combine(DataDir, database + ".db"); }

        public bool Exists(string database) { return File.Exists(FileOf(database)); }

        public IEnumerable<string> Databases
        {
            get { return Directory.GetFiles(DataDir, "*.db").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n == "master" ? "" : n).ToList(); }
        }

        public SqliteSession Open(string database)
        {
            return new SqliteSession(FileOf(database), database, 30000, "Wal") { Host = this, Committed = Notifications.Changed };
        }

        public void Use(SqliteSession session, string database)
        {
            if (!Exists(database)) throw new TSqlException(911, "Database '" + database + "' does not exist. Make sure that the name is entered correctly.");
            session.ChangeFile(FileOf(database), database);
        }

        public void Create(string database)
        {
            if (Exists(database)) throw new TSqlException(1801, "Database '" + database + "' already exists. Choose a different database name.");
            SqliteSession.CreateFile(FileOf(database));
            using (var c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + FileOf(database) + ";Version=3"))
            {
                c.Open();
                using (var cmd = c.CreateCommand()) { cmd.CommandText = "PRAGMA journal_mode = WAL"; cmd.ExecuteNonQuery(); }
            }
        }

        public void Drop(string database)
        {
            if (!Exists(database)) throw new TSqlException(3701, "Cannot drop the database '" + database + "', because it does not exist or you do not have permission.");
            Mono.Data.Sqlite.SqliteConnection.ClearAllPools();
            foreach (var f in new[] { "", "-wal", "-shm" }) if (File.Exists(FileOf(database) + f)) File.Delete(FileOf(database) + f);
        }

        /// <summary>Writes a copy of the database to the file (a device path, its backslashes taken as folder separators).</summary>
        public void Backup(string database, string file)
        {
            if (!Exists(database)) throw new TSqlException(911, "Database '" + database + "' does not exist. Make sure that the name is entered correctly.");
            file = file.Replace('\\', '/');
            if (File.Exists(file)) File.Delete(file);   // WITH INIT
            using (var c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + FileOf(database) + ";Version=3;Journal Mode=Wal"))
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "VACUUM INTO @file";
                    cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@file", file));
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Creates each database of DIR/NAME.sql that is missing, running the script's batches (split at GO lines).</summary>
        public void CreateFromScripts(string dir)
        {
            foreach (var script in Directory.GetFiles(dir, "*.sql").OrderBy(f => f))
            {
                string db = Path.GetFileNameWithoutExtension(script);
                if (Exists(db)) continue;
                Create(db);
                using (var s = Open(db)) RunScript(s, script);
                Console.WriteLine("created database " + db + " from " + script);
            }
        }

        static void RunScript(SqliteSession s, string script)
        {
            foreach (var batch in System.Text.RegularExpressions.Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                foreach (var r in s.Execute(batch, null)) if (r.Reader != null) r.Reader.Dispose();
        }

        static void MakeSdfTemplates(string scriptDir, string outDir)
        {
            Directory.CreateDirectory(outDir);
            foreach (var script in Directory.GetFiles(scriptDir, "*.sql").OrderBy(f => f))
            {
                string sdf = Path.Combine(outDir, Path.GetFileNameWithoutExtension(script) + ".sdf");
                if (File.Exists(sdf)) File.Delete(sdf);
                SqliteSession.CreateFile(sdf);
                using (var s = new SqliteSession(sdf, Path.GetFileNameWithoutExtension(sdf), 2000)) RunScript(s, script);
                Console.WriteLine("made " + sdf);
            }
        }

        public static int Main(string[] args)
        {
            int port = 1433;
            string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SqlServerStandIn");
            string schema = null;
            if (args.Length == 3 && args[0] == "--sdf-templates") { MakeSdfTemplates(args[1], args[2]); return 0; }
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") data = args[i + 1];
                else if (args[i] == "--schema") schema = args[i + 1];
            }
            var server = new Server(data);
            if (schema != null) server.CreateFromScripts(schema);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", databases in " + data);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                var t = new Thread(() => new TdsConnection(server, client).Run()) { IsBackground = true };
                t.Start();
            }
        }
    }
}
