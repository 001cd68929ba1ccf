/*
 * Manages the SQL Server databases IncuCyteDB, ArchiveJobDB and UtilityDB. It reports whether they
 * and some of their tables exist and hold rows, drops them, backs them up, runs an external
 * creation script and updater, and writes hardware configuration and device status. Existence
 * checks and backups go through the master connection, while row counts and status writes use the
 * IncuCyteDB connection string. Every query opens and disposes its own SqlConnection, so nothing
 * is held between calls. Dropping needs IIS stopped and the connection pools cleared first, with
 * IIS restarted afterwards.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Solletra.IncuCyte;
using Solletra.IncuCyte.Data.SqlServers;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.LocalDevices;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Properties;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IO;
using Solletra.IisManagement;
using Solletra.Reflections;

namespace Solletra.IncuCyte.Data.SqlServers
{
    public class IncuCyteSqlServerDbSet
    {
        private const string BackupDatabaseCommandFormat = @"BACKUP DATABASE {0} TO DISK = @fileName WITH INIT, BLOCKSIZE=16384, BUFFERCOUNT=256, MAXTRANSFERSIZE=4194304";
        /// <summary>
        /// Uses the standard SqlServer connection strings and takes the creation script path from
        /// the settings.
        /// </summary>
        public IncuCyteSqlServerDbSet()
            : this(IcConnectionString.SqlServer.MasterDB, IcConnectionString.SqlServer.IncuCyteDB, IcConnectionString.SqlServer.ArchiveJobDB, IcConnectionString.SqlServer.UtilityDB, DefaultEnsureDatabasesCreatedScript)
        {
        }

        private static string DefaultEnsureDatabasesCreatedScript
        {
            get
            {
                return ExpandRelativeFilePathToMe(Settings.Default.Config_EnsureDatabasesCreatedScript_RelativeFilePath);
            }
        }

        /// <summary>
        /// Resolves against the running executable's folder rather than the working directory: with
        /// the executable in folder F, a setting of Scripts\a.cmd gives F\Scripts\a.cmd.
        /// Path.Combine returns a rooted setting unchanged.
        /// </summary>
        private static string ExpandRelativeFilePathToMe(string relativeFilePath)
        {
            string executableFolder = new FileInfo((SnAssembly.GetCurrentExecutablePath())).DirectoryName;
            return Path.Combine(executableFolder, relativeFilePath);
        }

        public IncuCyteSqlServerDbSet(string aMasterDbConnectionString, string aIncuCyteDbConnectionString, string aArchiveJobDbConnectionString, string utilityDbConnectionString, string aEnsureDbCreatedScriptFileName)
        {
            MasterDbConnectionString = aMasterDbConnectionString;
            IncuCyteDbConnectionString = aIncuCyteDbConnectionString;
            ArchiveJobDbConnectionString = aArchiveJobDbConnectionString;
            UtilityDbConnectionString = utilityDbConnectionString;
            EnsureDatabasesCreatedScriptFileName = aEnsureDbCreatedScriptFileName;
        }

        public string MasterDbConnectionString { get; private set; }

        public string IncuCyteDbConnectionString { get; private set; }

        public string ArchiveJobDbConnectionString { get; private set; }

        public string UtilityDbConnectionString { get; private set; }

        public string EnsureDatabasesCreatedScriptFileName { get; private set; }


        /// <summary>
        /// A single TrayTypes row does not count; there must be more than one. Because of the ||
        /// order, later tables are queried only while the earlier counts fail, and each query uses
        /// its own connection.
        /// </summary>
        public bool AnyVesselwareDetected
        {
            get { return (TrayTypeCount > 1) || (VesselTypeCount > 0) || (ScanPatternCount > 0); }
        }

        /// <summary>
        /// Cubes is queried first, and Objectives only when no cube row exists.
        /// </summary>
        public bool AnyOpticsRefDataDetected
        {
            get { return (CubeCount > 0) || (ObjectiveCount > 0); }
        }

        #region Vesselware

        /// <summary>
        /// Each read opens a fresh connection to IncuCyteDB, and the query throws if the table is
        /// missing, so the database and table must already exist.
        /// </summary>
        public int TrayTypeCount
        {
            get { return ExecuteScalarInt32IncuCyteDb("select count(*) from TrayTypes"); }
        }

        public int VesselTypeCount
        {
            get { return ExecuteScalarInt32IncuCyteDb("select count(*) from VesselTypes"); }
        }

        public int ScanPatternCount
        {
            get { return ExecuteScalarInt32IncuCyteDb("select count(*) from ScanPatterns"); }
        }

        #endregion


        #region Scans

        /// <summary>
        /// Looks in IncuCyteDB's information_schema, so a table with this name in any schema
        /// counts.
        /// </summary>
        public bool ScansTableExists
        {
            get { return DoesTableExist(IncuCyteDbConnectionString, @"Scans"); }
        }

        public int ScanCount
        {
            get { return ExecuteScalarInt32IncuCyteDb("select count(*) from Scans"); }
        }

        #endregion


        #region OpticsRefData

        public int CubeCount
        {
            get { return ExecuteScalarInt32IncuCyteDb("select count(*) from Cubes"); }
        }

        public int ObjectiveCount
        {
            get { return ExecuteScalarInt32IncuCyteDb("select count(*) from Objectives"); }
        }
        #endregion


        /// <summary>
        /// UtilityDB is not considered here; DropAnyExistingDB checks it separately.
        /// </summary>
        public bool AnyDbExists
        {
            get { return IncuCyteDbExists || ArchiveJobDbExists; }
        }

        public bool IncuCyteDbExists
        {
            get { return DbExists("IncuCyteDB"); }
        }

        public bool ArchiveJobDbExists
        {
            get { return DbExists("ArchiveJobDB"); }
        }

        public bool UtilityDbExists
        {
            get { return DbExists("UtilityDB"); }
        }

        /// <summary>
        /// The query returns a single 1 or 0, which ExecuteScalarBool turns into true or false.
        /// </summary>
        private bool DoesTableExist(string connectionString, string tableName)
        {
            return ExecuteScalarBool(connectionString, @"if EXISTS(SELECT * FROM information_schema.tables WHERE TABLE_NAME = N'" + tableName + @"') select 1 as bit else select 0 as bit");
        }

        /// <summary>
        /// Runs against master, because sys.databases there lists every database on the server,
        /// including ones the other connection strings cannot open.
        /// </summary>
        private bool DbExists(string dbName)
        {
            return ExecuteScalarBool(MasterDbConnectionString, @"if EXISTS(SELECT * FROM sys.databases WHERE name = N'{0}') select 1 as bit else select 0 as bit".FormatSafe(dbName));
        }

        private int ExecuteScalarInt32IncuCyteDb(string sql)
        {
            return ExecuteScalarInt32(IncuCyteDbConnectionString, sql);
        }

        /// <summary>
        /// Opens, runs and disposes a connection on each call, so nothing stays open between
        /// properties. The scalar returned by count(*) is converted to an int.
        /// </summary>
        private int ExecuteScalarInt32(string connectionString, string sql)
        {
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        private bool ExecuteScalarBool(string connectionString, string sql)
        {
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return Convert.ToBoolean(command.ExecuteScalar());
            }
        }

        private bool ExecuteUpdateCommand(string connectionString, string sql)
        {
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return Convert.ToBoolean(command.ExecuteScalar());
            }
        }

        public void DropAnyExistingDB(bool stopIisAndClearDbConnectionPools)
        {
            // Existence is captured once, before IIS is stopped, and only these snapshots decide
            // which drops run. If none of the three databases exists, nothing is traced or
            // stopped.
            bool incuCyteDbExists = IncuCyteDbExists;
            bool archiveJobDbExists = ArchiveJobDbExists;
            bool utilityDbExists = DbExists("UtilityDB");
            bool anyDbExists = incuCyteDbExists || archiveJobDbExists || utilityDbExists;
            if (!anyDbExists) return;

            SnTrace.WriteLine(@"ZoomDatabaseSet.DropAnyExistingDB: begin");
            SnTrace.WriteLine("IncuCyteDB Exists: {0}", incuCyteDbExists);
            SnTrace.WriteLine("ArchiveJobDB Exists: {0}", archiveJobDbExists);
            SnTrace.WriteLine("UtilityDB Exists: {0}", utilityDbExists);

            // DROP DATABASE fails while sessions are using the database, so when the caller asks,
            // IIS and the pooled connections are shut down first.
            if (stopIisAndClearDbConnectionPools)
            {
                StopIisAndClearDbConnectionPools();
            }

            // The drops run over the master connection because a session cannot drop the database
            // it is connected to.
            using (SqlConnection connection = new SqlConnection(MasterDbConnectionString))
            using (SqlCommand command = connection.CreateCommand())
            {
                connection.Open();

                if (incuCyteDbExists)
                {
                    // The catalog named in each connection string decides which database is
                    // dropped.
                    command.CommandText = GenerateDropTableCommand(IncuCyteDbConnectionString);
                    command.ExecuteNonQuery();
                }
                if (archiveJobDbExists)
                {
                    command.CommandText = GenerateDropTableCommand(ArchiveJobDbConnectionString);
                    command.ExecuteNonQuery();
                }
                if (utilityDbExists)
                {
                    command.CommandText = GenerateDropTableCommand(UtilityDbConnectionString);
                    command.ExecuteNonQuery();
                }
            }
            // IIS is started again only when it was stopped above.
            if (stopIisAndClearDbConnectionPools)
            {
                StartIis();
            }
            SnTrace.WriteLine(@"ZoomDatabaseSet.DropAnyExistingDB: end");
        }

        /// <summary>
        /// Stopping IIS first ends the web side's sessions. ClearAllPools then closes pooled
        /// connections held by this process, such as those returned to the pool by earlier queries.
        /// </summary>
        public void StopIisAndClearDbConnectionPools()
        {
            SnTrace.WriteLine(@"ZoomDatabaseSet.DropAnyExistingDB: Stop IIS begin");
            IisManager.One.Stop();
            SnTrace.WriteLine(@"ZoomDatabaseSet.DropAnyExistingDB: Stop IIS end");

            SnTrace.WriteLine(@"ZoomDatabaseSet.DropAnyExistingDB: ClearAllPools begin");
            SqlConnection.ClearAllPools();
            SnTrace.WriteLine(@"ZoomDatabaseSet.DropAnyExistingDB: ClearAllPools end");
        }

        /// <summary>
        /// Hands this set to IncuCyteSqlServerDbSetBackuper, which creates the backups.
        /// </summary>
        public void BackupSqlDatabasesIfPresent()
        {
            var backUpper = new IncuCyteSqlServerDbSetBackuper();
            backUpper.CreateBackupsForConfigurator(this);
        }

        public void StartIis()
        {
            SnTrace.WriteLine(@"ZoomDatabaseSet.DropAnyExistingDB: Start IIS begin");
            IisManager.One.Start();
            SnTrace.WriteLine(@"ZoomDatabaseSet.DropAnyExistingDB: Start IIS end");
        }

        /// <summary>
        /// Runs the script at EnsureDatabasesCreatedScriptFileName and returns a log of its output
        /// and exit code. A failing script shows up only in that log, not as an exception.
        /// </summary>
        public DatabasesCreationLog EnsureDbsCreated()
        {
            var log = new DatabasesCreationLog();
            EnsureDbsCreated(EnsureDatabasesCreatedScriptFileName, log);
            return log;
        }
        
        /// <summary>
        /// Applies the database updates through LocalDeviceDbSetUpdater and returns a log holding
        /// their result.
        /// </summary>
        public DatabasesUpdateLog EnsureDbsUpdated()
        {
            var log = new DatabasesUpdateLog();
            DoUpdates(log);
            return log;
        }

        /// <summary>
        /// Runs the creation script as a hidden child process and records its output and exit code.
        /// Stderr is read in the background while stdout is read to the end, so neither pipe can
        /// fill and block both processes.
        /// </summary>
        private void EnsureDbsCreated(string scriptFileName, DatabasesLog log)
        {
            SnTrace.WriteLine(@"ZoomDatabaseSet.EnsureDbsCreatedOrUpdated: begin");

            using (Process process = new Process())
            {
                process.StartInfo.FileName = scriptFileName;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;

                // Start throws if the script file is missing or cannot be run.
                process.Start();
                var stdErrorPreTask = process.StandardError.ReadToEndAsync();
                log.StdOutPre = process.StandardOutput.ReadToEnd();
                log.StdErrorPre = stdErrorPreTask.Result;
                process.WaitForExit();
                // ExitCode is only available once WaitForExit has returned.
                log.ProcessExitCode = process.ExitCode;
                // Both streams were already read to their end above, so these reads return empty
                // strings.
                log.StdOutPost = process.StandardOutput.ReadToEnd();
                log.StdErrorPost = process.StandardError.ReadToEnd();
                process.Close();
            }

            SnTrace.WriteLine(@"ZoomDatabaseSet.EnsureDbsCreatedOrUpdated: end");
        }

        private void DoUpdates(DatabasesUpdateLog log)
        {
            var updater = new LocalDeviceDbSetUpdater(null);
            log.UpdateResult = updater.DoAllAbsentUpdates();
        }

        /// <summary>
        /// Keeps the Initial Catalog value: Data Source=S;Initial Catalog=IncuCyteDB;Integrated
        /// Security=True becomes DROP DATABASE IncuCyteDB. Data Source must come before Initial
        /// Catalog, and a semicolon must follow the name; without a match, Regex.Replace returns
        /// the string unchanged.
        /// </summary>
        private static string GenerateDropTableCommand(string connectionString)
        {
            var patternAny = @"(Data Source=.*Initial Catalog=)(.*)(;.*)";
            return Regex.Replace(connectionString, patternAny, "DROP DATABASE $2");
        }

        /// <summary>
        /// Any failure to read the setting is traced and treated as false.
        /// </summary>
        private bool ShowDatabaseUpdateScriptOutput
        {
            get
            {
                try
                {
                    return Settings.Default.Config_ShowDatabaseScriptExecution;
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns false and changes nothing when IncuCyteDB does not exist. Otherwise it converts
        /// the int to a BuildTypeCode, records it as the hardware configuration, aligns the
        /// schedule cubes with it and saves both changes with one Commit. If either step throws,
        /// Commit is skipped and the repository set is still disposed.
        /// </summary>
        public bool SetHardwareConfigurationUpdate(int buildType)
        {
            if (!IncuCyteDbExists) return false;
            using (var repos = new DeviceRepositorySet())
            {
                BuildTypeCode value = buildType.ToBuildTypeCode();
                repos.DeviceStatuses.SetHardwareConfig(value);
                repos.Schedules.AlignCubeWithBuildType(value);
                
                repos.Commit();
            }
            return true;
        }

        /// <summary>
        /// Percentage and time are written only when the activity has time components; otherwise
        /// both columns get SQL NULL. The statement has no WHERE clause, so every DeviceStatuses
        /// row is set.
        /// </summary>
        public bool UpdateDeviceStatusSafe(DeviceActivityTypeCode activity, int percentageComplete, int timeToComplete)
        {
            int? percentage = null;
            int? time = null;
            if (activity.HasDeviceStatusTimeComponents())
            {
                percentage = percentageComplete;
                time = timeToComplete;
            }

            byte activityValue = activity.ToDeviceActivityTypeCodeValue();
            string percentageText = percentage != null ? percentage.Value.ToString() : "null";
            string timeText = time != null ? time.Value.ToString() : "null";
            // Example: activity byte a with 40 and 120 gives update DeviceStatuses set
            // DeviceActivityTypeID = a, PercentageComplete = 40, TimeToComplete = 120;
            string sql = string.Format("update DeviceStatuses set DeviceActivityTypeID = {0}, PercentageComplete = {1}, TimeToComplete = {2};", activityValue, percentageText, timeText);
            return ExecuteScalarBool(IncuCyteDbConnectionString, sql);
        }

        #region Backup

        /// <summary>
        /// Because this method is static, it always connects through the master connection string
        /// from IcConnectionString rather than this instance's. A null file name is sent as an
        /// empty string.
        /// </summary>
        private static void ExecuteBackupDB(string commandText, string fileName, int commandTimeout)
        {
            using (var connection = new SqlConnection(IcConnectionString.SqlServer.MasterDB))
            using (var command = connection.CreateCommand())
            {
                command.CommandText = commandText;
                command.Parameters.AddWithValue("@fileName", fileName ?? string.Empty);
                // The timeout from IncuCyteConstants replaces the 30-second default for the backup
                // command.
                command.CommandTimeout = commandTimeout;
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
        

        /// <summary>
        /// Writes a backup of IncuCyteDB to fileName on the database server; the ArchiveJobDB and
        /// UtilityDB variants differ only in the database name.
        /// </summary>
        public static void BackupIncuCyteDB(string fileName)
        {
            ExecuteBackupDB(BackupDatabaseCommandFormat.FormatSafe("IncuCyteDB"), fileName, IncuCyteConstants.BackupDatabaseCommandTimeoutSeconds);
        }

        public static void BackupArchiveJobDB(string fileName)
        {
            ExecuteBackupDB(BackupDatabaseCommandFormat.FormatSafe("ArchiveJobDB"), fileName, IncuCyteConstants.BackupDatabaseCommandTimeoutSeconds);
        }

        public static void BackupUtilityDB(string fileName)
        {
            ExecuteBackupDB(BackupDatabaseCommandFormat.FormatSafe("UtilityDB"), fileName, IncuCyteConstants.BackupDatabaseCommandTimeoutSeconds);
        }

        public static void BackupDB(string dbName, string fileName)
        {
            // Only IncuCyteDB, ArchiveJobDB or UtilityDB, matched case-sensitively, may reach the
            // command text, where the name is inserted unquoted.
            SnAssert.IsTrue(new[] { "IncuCyteDB", "ArchiveJobDB", "UtilityDB" }.Contains(dbName));
            ExecuteBackupDB(BackupDatabaseCommandFormat.FormatSafe(dbName), fileName, IncuCyteConstants.BackupDatabaseCommandTimeoutSeconds);
        }

        #endregion
    }
}
