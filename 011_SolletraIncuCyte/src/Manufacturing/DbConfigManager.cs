/*
 * Runs the database part of manufacturing configuration as a fixed sequence. It clears earlier
 * check results, ensures the DB folder, recreates the databases, applies updates, writes device
 * identity settings, loads vesselware and sets the hardware configuration. Each step runs in its
 * own try block. The first failure records Failed and a step-specific message on the ConfigResults
 * and ends the sequence by returning false, and only a full run marks the step Succeeded. Instance
 * members share one lazily created IncuCyteSqlServerDbSet, while the static helpers work on files
 * and repositories directly.
 */
using System;
using System.IO;

using Solletra.DateTimeManagement;
using Solletra.IncuCyte.Data.SqlServers;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Repositories.Locals;

using Solletra;

namespace Solletra.IncuCyte.Manufacturing
{
    /// <summary>
    /// Manages the multi-step process of configuring the device DB configurations.
    /// </summary>
    public class DbConfigManager
    {
        #region static
        /// <summary>
        /// Deletes the current and archived DbCheckResults files if they are present. Absent files
        /// are not an error, so the call can be repeated.
        /// </summary>
        public static void ClearDbCheckResults()
        {
            var FilesIO = SpecialIO.CreateForLocalDevice();
            string along = FilesIO.Files.DbCheckResults;
            if (File.Exists(along))
            {
                File.Delete(along);
            }
            string archiveDbCheckResultsPath = FilesIO.Files.ArchiveDbCheckResults;
            if (File.Exists(archiveDbCheckResultsPath))
            {
                File.Delete(archiveDbCheckResultsPath);
            }
        }
        /// <summary>
        /// Ensure the ~/SiC/DB folder exists.
        /// </summary>
        public static void EnsureDatabaseFolder()
        {
            string dbPath = SpecialIO.CreateForLocalDevice().Folders.DB;
            if (!Directory.Exists(dbPath))
            {
                Directory.CreateDirectory(dbPath);
            }
        }
        #endregion
        /// <summary>
        /// Configure the device databases (creation and update), store the logs, and save them to disk.
        /// </summary>
        /// <param name="spec"></param>
        /// <param name="results"></param>
        /// <param name="buildType"></param>
        public bool Configure(ConfigSpec spec, ConfigResults results, int buildType)
        {
            SnTrace.WriteLine("DbConfigManager begin");
            try
            {
                SnTrace.WriteLine("DbConfigManager: ClearDbCheckResults begin");
                // Runs first, so a failure here stops the sequence before any database is touched.
                ClearDbCheckResults();
                SnTrace.WriteLine("DbConfigManager: ClearDbCheckResults end");
            }
            catch (Exception x)
            {
                SnTrace.WriteLine(x);
                results.ConfigDatabaseStatus = ConfigStepStatusCode.Failed;
                results.ConfigDatabaseStatusMessage = "Failed to delete existing DbCheckResults file ({0}).".FormatSafe(x.Message);
                return false;
            }
            try
            {
                SnTrace.WriteLine("DbConfigManager: EnsureDatabaseFolder begin");
                EnsureDatabaseFolder();
                SnTrace.WriteLine("DbConfigManager: EnsureDatabaseFolder end");
            }
            catch (Exception x)
            {
                SnTrace.WriteLine(x);
                results.ConfigDatabaseStatus = ConfigStepStatusCode.Failed;
                results.ConfigDatabaseStatusMessage = "Creating DB folder failed ({0}).".FormatSafe(x.Message);
                return false;
            }
            try
            {
                SnTrace.WriteLine("DbConfigManager: EnsureDbsCreation begin");
                // The creation log is stored before the update step runs, so results keep it even
                // if EnsureDbsUpdated later throws.
                results.DbCreationLog = EnsureDbsCreation();
                SnTrace.WriteLine("DbConfigManager: EnsureDbsCreation end");
            }
            catch (Exception x)
            {
                SnTrace.WriteLine(x);
                results.ConfigDatabaseStatus = ConfigStepStatusCode.Failed;
                results.ConfigDatabaseStatusMessage = "EnsureDbsCreation failed ({0}).".FormatSafe(x.Message);
                return false;
            }
            try
            {
                SnTrace.WriteLine("DbConfigManager: EnsureDbsUpdated begin");
                results.DbUpdateLog = EnsureDbsUpdated();
                SnTrace.WriteLine("DbConfigManager: EnsureDbsUpdated end");
            }
            catch (Exception x)
            {
                SnTrace.WriteLine(x);
                results.ConfigDatabaseStatus = ConfigStepStatusCode.Failed;
                results.ConfigDatabaseStatusMessage = "EnsureDbsUpdated failed ({0}).".FormatSafe(x.Message);
                return false;
            }
            try
            {
                SnTrace.WriteLine("DbConfigManager: set Expected/Detected CSN begin");
                // Sets both the expected and current device tags to the spec's value and records
                // the controller machine name in one commit. This runs after creation and update,
                // so the values are written into the rebuilt databases.
                using (var repoSet = new DeviceRepositorySet())
                {
                    repoSet.AppSettings.ExpectedDeviceTag = spec.ExpectedDeviceTag;
                    repoSet.AppSettings.DeviceTag = spec.ExpectedDeviceTag;
                    repoSet.AppSettings.ControllerMachineName = Environment.MachineName;
                    repoSet.DbContext.Commit();
                }
                SnTrace.WriteLine("DbConfigManager: set Expected/Detected CSN end");
            }
            catch (Exception x)
            {
                SnTrace.WriteLine(x);
                results.ConfigDatabaseStatus = ConfigStepStatusCode.Failed;
                results.ConfigDatabaseStatusMessage = "Setting SystemIdentifier failed ({0}).".FormatSafe(x.Message);
                return false;
            }
            try
            {
                SnTrace.WriteLine("DbConfigManager: ApplyVesselware begin");
                ApplyVesselware(spec.VesselwareDirectory);
                SnTrace.WriteLine("DbConfigManager: ApplyVesselware end");
            }
            catch (Exception x)
            {
                SnTrace.WriteLine(x);
                results.ConfigDatabaseStatus = ConfigStepStatusCode.Failed;
                results.ConfigDatabaseStatusMessage = "Applying vessel configuration files failed ({0}).".FormatSafe(x.Message);
                return false;
            }
            try
            {
                // A false return, rather than an exception, is reported as the database not being
                // found. Exceptions fall through to the catch below with their own message.
                if (!SetHardwareConfigurationUpdate(buildType))
                {
                    results.ConfigDatabaseStatus = ConfigStepStatusCode.Failed;
                    results.ConfigDatabaseStatusMessage = "Setting HardwareConfiguration failed (Database not found).";
                    return false;
                }
            }
            catch (Exception x)
            {
                SnTrace.WriteLine(x);
                results.ConfigDatabaseStatus = ConfigStepStatusCode.Failed;
                results.ConfigDatabaseStatusMessage = "Setting HardwareConfiguration failed ({0}).".FormatSafe(x.Message);
                return false;
            }
            // Reached only when every step above succeeded, because each failure path has already
            // returned false.
            results.ConfigDatabaseStatus = ConfigStepStatusCode.Succeeded;
            SnTrace.WriteLine("DbConfigManager end");
            return true;
        }

        /// <summary>
        /// Stops IIS and clears connection pools, then backs up existing databases, drops them and
        /// creates them anew, tracing the elapsed time of each step. The finally block restarts IIS
        /// whether creation succeeds or throws.
        /// </summary>
        DatabasesCreationLog EnsureDbsCreation()
        {
            SnStopwatch watch = new SnStopwatch();
            try
            {
                DatabaseSet.StopIisAndClearDbConnectionPools();
                SnTrace.WriteLine("EnsureDbsCreation: StopIisAndClearAllSqlPools: {0}".FormatSafe(watch.ElapsedSinceLastCheck));
                DatabaseSet.BackupSqlDatabasesIfPresent();
                SnTrace.WriteLine("EnsureDbsCreation: BackupSqlDatabasesIfPresent: {0}".FormatSafe(watch.ElapsedSinceLastCheck));
                DatabaseSet.DropAnyExistingDB(false);
                SnTrace.WriteLine("EnsureDbsCreation: DropAnyExistingDB: {0}".FormatSafe(watch.ElapsedSinceLastCheck));
                // And create the DBs
                var result = DatabaseSet.EnsureDbsCreated();
                SnTrace.WriteLine("EnsureDbsCreation: create/update: {0}".FormatSafe(watch.ElapsedSinceLastCheck));
                return result;
            }
            finally
            {
                DatabaseSet.StartIis();
            }
        }

        DatabasesUpdateLog EnsureDbsUpdated()
        {
            return DatabaseSet.EnsureDbsUpdated();
        }
        bool SetHardwareConfigurationUpdate(int buildType)
        {
            return DatabaseSet.SetHardwareConfigurationUpdate(buildType);
        }
        /// <summary>
        /// Looks for VesselWare.zip first and falls back to VesselWare.piz in the same folder. If
        /// neither exists, or the chosen file is empty, FileNotFoundException is thrown before the
        /// database is opened.
        /// </summary>
        public static void ApplyVesselware(string vesselwareDirPath)
        {
            string vesselWareZipPath = Path.Combine(vesselwareDirPath, "VesselWare.zip");
            if (!File.Exists(vesselWareZipPath))
            {
                vesselWareZipPath = Path.Combine(vesselwareDirPath, "VesselWare.piz");
                if (!File.Exists(vesselWareZipPath))
                {
                    throw new FileNotFoundException("Neither vesselware zip file nor piz file can be found in {0}".FormatSafe(vesselwareDirPath));
                }
            }
            var data = File.ReadAllBytes(vesselWareZipPath);
            if (data.Length == 0)
            {
                throw new FileNotFoundException("Vesselware zip/piz file was empty");
            }
            using (var repoSet = new DeviceRepositorySet())
            {
                // Logged under the system user (ID 2), as the controller updater's vesselware update is.
                repoSet.Database.UpdateDatabaseRepositoryVesselWareAndTrays(data, 2);
                repoSet.DbContext.Commit();
            }
        }

        /// <summary>
        /// Created on first use by DatabaseSet and reused for the life of this manager.
        /// </summary>
        IncuCyteSqlServerDbSet _dbSet;
        IncuCyteSqlServerDbSet DatabaseSet
        {
            get
            {
                if (_dbSet == null)
                {
                    _dbSet = new IncuCyteSqlServerDbSet();

                }
                return _dbSet;
            }
        }
        /// <summary>
        /// Reads a database config file as text from the vesselware folder. Because the empty-file
        /// exception is thrown inside the try, the catch rewraps it with the "Failed to read"
        /// message and keeps the original as the inner exception. spath starts empty so that a
        /// Path.Combine failure can still be formatted into the message.
        /// </summary>
        static string ReadFileToEnd(
            string itemName,
            string vesselwareDir,
            string fileName)
        {
            string spath = string.Empty;
            try
            {
                spath = Path.Combine(vesselwareDir, fileName);
                string s = IncuCyteFile.ToString(spath);
                if (s.Length == 0)
                {
                    throw new DbConfigException("The {0} database config file is empty using path {1}", itemName, spath);
                }
                return s;
            }
            catch (Exception x)
            {
                throw new DbConfigException(x, "Failed to read {0} database config file using path {1} ({2})", itemName, spath, x.Message);
            }
        }

        /// <summary>
        /// True whenever any device database exists, because configuring drops and recreates
        /// existing databases.
        /// </summary>
        public bool IsDatabaseReloadRequired
        {
            get
            {
                return DatabaseSet.AnyDbExists;
            }
        }

        /// <summary>
        /// Checks in order that the IncuCyte DB exists, that its scans table exists and that it
        /// holds at least one scan, so the count is read only when both exist.
        /// </summary>
        public bool HasScans
        {
            get
            {
                return DatabaseSet.IncuCyteDbExists && DatabaseSet.ScansTableExists && DatabaseSet.ScanCount > 0;
            }
        }
    }
}
