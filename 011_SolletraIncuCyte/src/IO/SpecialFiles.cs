/*
 * Maps each well-known file the application uses to a full path by joining a fixed file name to
 * one of the folders from the SpecialFolders instance passed to the constructor. Each public
 * property computes its path on first read, caches it in a backing field and returns the cached
 * string afterwards. The private Path*File helpers decide the directory: Settings, ProgSolletra,
 * No-D-Partition, SolletraFiles Logs, DB or Tools. No property checks whether the file exists, so
 * callers get only a path.
 */
using System.IO;
using Solletra;
using Solletra.IO;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing;
namespace Solletra.IncuCyte.IO
{
    public class SpecialFiles
    {
        /// <summary>
        /// SnAssert checks that aFolders is non-null before it is stored, since every path property
        /// dereferences Folders.
        /// </summary>
        public SpecialFiles(SpecialFolders aFolders) {
            SnAssert.NotNull(aFolders);
            Folders = aFolders;
        }
        /// <summary>
        /// Set only by the constructor; every path below is derived from it.
        /// </summary>
        public SpecialFolders Folders { get; private set; }

        #region BackingFields
        /// <summary>
        /// Each field stays null until its property is first read and then holds the combined path,
        /// so null means "not yet computed".
        /// </summary>
        private string _License;
        private string _LicenseSignature;
        private string _updater;
        private string _updaterConfig;
        private string _updaterLog;
        private string _updaterLogSummary;
        private string _incuCyteBuild;
        private string _deviceDetails;
        private string _watchDogDisable;
        private string _jobDbTemplate;
        private string _alysjScanDbTemplate;
        private string _jobjectDbTemplate;
        private string _AppWindowsServiceConfigFile;
        private string _DbCheckResults;
        private string _ArchiveDbCheckResults;
        private string _ArchIncuCyteDB;
        private string _ArchArchiveJobDB;
        private string _Calib;
        private string _CalibNoDPartitionBackUp;
        private string _CpuMoboInfo;
        #endregion
        /// <summary>
        /// Settings lies under the SolletraFiles root, giving for example
        /// SolletraFiles\Settings\License.xml.
        /// </summary>
        public string License {
            get { 
                if(_License == null) {
                    _License = PathSettingsFile("License.xml");
                }
                return _License; 
            } 
        }
        /// <summary>
        /// Kept beside License.xml in the same Settings folder.
        /// </summary>
        public string LicenseSignature {
            get { 
                if(_LicenseSignature == null) {
                    _LicenseSignature = PathSettingsFile("Signature.txt");
                }
                return _LicenseSignature; 
            } 
        }
        /// <summary>
        /// Resolved directly in the ProgSolletra root, not under SolletraFiles.
        /// </summary>
        public string Updater {
            get { 
                if(_updater == null) {
                    _updater = PathProgSolletraFile("updater.exe"); 
                }
                return _updater; 
            } 
        }
        public string UpdaterConfig {
            get { 
                if(_updaterConfig == null) { 
                    _updaterConfig = PathProgSolletraFile("updater.xml"); 
                }
                return _updaterConfig; 
            } 
        }
        /// <summary>
        /// Both updater log files resolve to SolletraFiles\Logs, away from the ProgSolletra folder
        /// that holds updater.exe and updater.xml.
        /// </summary>
        public string UpdaterLog {
            get { 
                if(_updaterLog == null) { 
                    _updaterLog = PathSolletraFilesLogsFile("UpdateLog.txt"); 
                }
                return _updaterLog; 
            } 
        }
        public string UpdaterLogSummary {
            get { 
                if(_updaterLogSummary == null) { 
                    _updaterLogSummary = PathSolletraFilesLogsFile("UpdateLogSummary.txt"); 
                }
                return _updaterLogSummary; 
            } 
        }
        public string IncuCyteBuild {
            get { 
                if(_incuCyteBuild == null) { 
                    _incuCyteBuild = PathProgSolletraFile("IncuCyteBuild.txt"); 
                }
                return _incuCyteBuild; 
            } 
        }
        /// <summary>
        /// Another Settings-folder file, resolved the same way as License.xml.
        /// </summary>
        public string DeviceDetails {
            get { 
                if(_deviceDetails == null) { 
                    _deviceDetails = PathSettingsFile("DevDetails.txt"); 
                }
                return _deviceDetails; 
            } 
        }
        /// <summary>
        /// Resolved under ProgSolletra\Tools.
        /// </summary>
        public string WatchDogDisable {
            get { 
                if(_watchDogDisable == null) { 
                    _watchDogDisable = PathToolsFile("WatchdogDisable.exe"); 
                }
                return _watchDogDisable; 
            } 
        }
        /// <summary>
        /// These templates live under ProgSolletra\DB, and SpecialIO copies them to create per-job,
        /// per-scan and per-site databases.
        /// </summary>
        public string AlysJobDbTemplate {
            get { 
                if(_jobDbTemplate == null) { 
                    _jobDbTemplate = PathDbFile("AlysJobDB.sdf"); 
                }
                return _jobDbTemplate; 
            } 
        }
        public string AlysJobScanDbTemplate {
            get { 
                if(_alysjScanDbTemplate == null) { 
                    _alysjScanDbTemplate = PathDbFile("AlysJobScanDB.sdf"); 
                }
                return _alysjScanDbTemplate; 
            } 
        }
        public string AlysJobjectDbTemplate {
            get { 
                if(_jobjectDbTemplate == null) { 
                    _jobjectDbTemplate = PathDbFile("AlysJobjectDB.sdf"); 
                }
                return _jobjectDbTemplate; 
            } 
        }
        /// <summary>
        /// Resolved in the ProgSolletra root next to the other program files.
        /// </summary>
        public string AppWindowsServiceConfigFile {
            get { 
                if(_AppWindowsServiceConfigFile == null) {
                    _AppWindowsServiceConfigFile = PathProgSolletraFile("IncuCyteAppWindowsService.exe.config"); 
                }
                return _AppWindowsServiceConfigFile; 
            } 
        }
        /// <summary>
        /// DbCheckResults and ArchiveDbCheckResults both resolve into SolletraFiles\Logs.
        /// </summary>
        public string DbCheckResults{
            get { 
                if(_DbCheckResults == null) { 
                    _DbCheckResults = PathSolletraFilesLogsFile("DbCheckResults.txt"); 
                }
                return _DbCheckResults; 
            } 
        }
        public string ArchiveDbCheckResults {
            get { 
                if(_ArchiveDbCheckResults == null) { 
                    _ArchiveDbCheckResults = PathSolletraFilesLogsFile("ArchiveDbCheckResults.txt"); 
                }
                return _ArchiveDbCheckResults; 
            } 
        }
        /// <summary>
        /// Despite the Arch prefix, this resolves to the DB folder of whatever roots Folders has.
        /// For folders made by CreateForArchive("X") the result is
        /// X\ProgSolletra\DB\IncuCyteDB.sdf, and for the local device it is the default
        /// ProgSolletra\DB.
        /// </summary>
        public string ArchIncuCyteDB {
            get { 
                if(_ArchIncuCyteDB == null) { 
                    _ArchIncuCyteDB = PathDbFile("IncuCyteDB.sdf"); 
                }
                return _ArchIncuCyteDB; 
            } 
        }
        public string ArchArchiveJobDB {
            get { 
                if(_ArchArchiveJobDB == null) { 
                    _ArchArchiveJobDB = PathDbFile("ArchiveJobDB.sdf"); 
                }
                return _ArchArchiveJobDB; 
            } 
        }
        public string Calib {
            get { 
                if(_Calib == null){
                    _Calib = PathSettingsFile("calib.txt");
                }
                return _Calib; 
            } 
        }
        /// <summary>
        /// The file name matches Calib, but this copy lives under ProgSolletra\No-D-Partition
        /// rather than Settings.
        /// </summary>
        public string NoDPartitionCalib {
            get { 
                if(_CalibNoDPartitionBackUp == null){
                    _CalibNoDPartitionBackUp = PathProgSolletraNoDPartitionFile("calib.txt");
                }
                return _CalibNoDPartitionBackUp; 
            } 
        }
        /// <summary>
        /// Resolved in Settings like License.xml and calib.txt.
        /// </summary>
        public string CpuMoboInfo {
            get { 
                if(_CpuMoboInfo == null){
                    _CpuMoboInfo = PathSettingsFile("CPU_Mobo_Info.txt");
                }
                return _CpuMoboInfo; 
            } 
        }
        /// <summary>
        /// The helpers differ only in which SpecialFolders property supplies the directory. All of
        /// them use Path.Combine, so a rooted file name would replace the folder entirely.
        /// </summary>
        private string PathSettingsFile(string fileNamePathless) {
            return Path.Combine(Folders.Settings, fileNamePathless);
        }
        private string PathProgSolletraFile(string fileNamePathless) {
            return Path.Combine(Folders.ProgSolletra, fileNamePathless);
        }
        private string PathProgSolletraNoDPartitionFile(string fileNamePathless) {
            return Path.Combine(Folders.NoDPartition, fileNamePathless);
        }
        private string PathSolletraFilesLogsFile(string fileNamePathless) {
            return Path.Combine(Folders.SolletraFilesLogs, fileNamePathless);
        }
        /// <summary>
        /// Unlike the other helpers this one is public, so callers can resolve any file name inside
        /// the DB folder, not just the fixed templates.
        /// </summary>
        public string PathDbFile(string fileNamePathless) {
            return Path.Combine(Folders.DB, fileNamePathless);
        }
        private string PathToolsFile(string fileNamePathless) {
            return Path.Combine(Folders.Tools, fileNamePathless);
        }
    }
}
