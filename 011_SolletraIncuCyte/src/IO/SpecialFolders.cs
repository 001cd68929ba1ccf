/*
 * Resolves the application's named folders as full paths from two root directories fixed at
 * construction: either the device defaults from IncuCyteConstants or subfolders of an archive
 * directory. Each folder property joins a fixed name to a root, or to another folder property, on
 * first read and caches the result. Nested folders such as the calibration image folders therefore
 * build on their parent's cached path. No folder property touches the disk; EnsureFolder is the
 * member that creates a directory.
 */
using System.IO;
using Solletra.IncuCyte.Models;
namespace Solletra.IncuCyte.IO
{
    /// <summary>
    /// Resolves named folders under two roots: ProgSolletra holds program files, DB templates,
    /// Tools and No-D-Partition, while SolletraFiles holds everything else.
    /// </summary>
    public class SpecialFolders
    {
        /// <summary>
        /// Roots are stored as given; a null root would make the first Path.Combine that uses it
        /// throw ArgumentNullException.
        /// </summary>
        public SpecialFolders(string aProgSolletra, string aSolletraFiles) {
            ProgSolletra = aProgSolletra;
            SolletraFiles = aSolletraFiles;
        }
        public static SpecialFolders CreateForLocalDevice() {
            return new SpecialFolders(IncuCyteConstants.DirPathes.ProgSolletraDirDefault, 
                                    IncuCyteConstants.DirPathes.SolletraFilesDirDefault);
        }
        /// <summary>
        /// For "X" this gives "X\ProgSolletra" and "X\SolletraFiles", mirroring the device layout
        /// inside the archive.
        /// </summary>
        public static SpecialFolders CreateForArchive(string archiveDir) {
            string progSolletraForArchive = Path.Combine(archiveDir, "ProgSolletra");
            string solletraFilesForArchive = Path.Combine(archiveDir, "SolletraFiles");
            return new SpecialFolders(progSolletraForArchive, solletraFilesForArchive);
        }
        /// <summary>
        /// Set only by the constructor, so the cached folder paths below cannot go out of step with
        /// the roots.
        /// </summary>
        public string ProgSolletra { get; private set; }
        public string SolletraFiles { get; private set; }
        /// <summary>
        /// Directory.CreateDirectory also creates any missing parents, and it does nothing for a
        /// folder that already exists.
        /// </summary>
        public static void EnsureFolder(string folder) {
            if(!Directory.Exists(folder)) { 
                Directory.CreateDirectory(folder);
            }
        }
        #region ConfigurationManagement
        #region BackingFields
        private string _Settings;
        private string _SettingsBackup;
        #endregion BackingFields
        public string Settings { get {
                if(_Settings == null) {
                    _Settings = Path.Combine(SolletraFiles, "Settings");
                }
                return _Settings; } }
        /// <summary>
        /// Returns the same path as Settings rather than a separate folder.
        /// </summary>
        public string Licensing { get { return Settings; } }
        /// <summary>
        /// Nested one level inside Settings: SolletraFiles\Settings\Backup.
        /// </summary>
        public string SettingsBackup { get {
                if(_SettingsBackup == null) {
                    _SettingsBackup = Path.Combine(Settings, "Backup");
                }
                return _SettingsBackup; } }
        #endregion ConfigurationManagement
        #region JobManagement
        #region BackingFields
        private string _Jobs;
        #endregion backingFields
        public string AlysJobs { get {
                if(_Jobs == null) {
                    _Jobs = Path.Combine(SolletraFiles, "Jobs");
                }
                return _Jobs; } }
        /// <summary>
        /// The job ID is concatenated to an empty string to form the folder name, so job 42 gives
        /// SolletraFiles\Jobs\42. SpecialIO.FormAlysJobFolderPath builds the same path by separator
        /// concatenation.
        /// </summary>
        public string FormAlysJobFolderPath(int jobID) {
            return Path.Combine(AlysJobs, "" + jobID);
        }
        #endregion JobManagement
        #region BackingFields
        private string _PlateMaps;
        private string _RecycleBin;
        private string _ScanData;
        #endregion Backing Fields
        public string PlateMaps { get {
                if(_PlateMaps == null) { 
                    _PlateMaps = Path.Combine(SolletraFiles, "PlateMaps");
                }
                return _PlateMaps; } }
        public string RecycleBin { get {
                if(_RecycleBin == null) {
                    _RecycleBin = Path.Combine(SolletraFiles, "RecycleBin");
                }
                return _RecycleBin; } }
        private string _db;
        /// <summary>
        /// DB, NoDPartition and Tools sit under ProgSolletra; every other folder here sits under
        /// SolletraFiles.
        /// </summary>
        public string DB { get {
                if(_db == null) {
                    _db = Path.Combine(ProgSolletra, "DB");
                }
                return _db; } }
        private string _noDPartition;
        public string NoDPartition {
            get {
                if(_noDPartition == null) {
                    _noDPartition = Path.Combine(ProgSolletra, "No-D-Partition");
                }
                return _noDPartition;
            }
        }
        public string ScanData { get {
                if(_ScanData == null) {
                    _ScanData = Path.Combine(SolletraFiles, "ScanData");
                }
                return _ScanData; } }
        private string _Tools;
        public string Tools { get {
                if(_Tools == null) {
                    _Tools = Path.Combine(ProgSolletra, "Tools");
                }
                return _Tools; } }
        private string _Util;
        public string Util { get {
                if(_Util == null) {
                    _Util = Path.Combine(SolletraFiles, "Util");
                }
                return _Util; } }
        private string _SolletraFilesLogs;
        public string SolletraFilesLogs { get {
                if(_SolletraFilesLogs == null) {
                    _SolletraFilesLogs = Path.Combine(SolletraFiles, "Logs");
                }
                return _SolletraFilesLogs; } }
        private string _ArchiveJobsTemp;
        /// <summary>
        /// SpecialIO.FormArchiveJobsTempFolderPath adds an archive job ID beneath this folder.
        /// </summary>
        public string ArchiveJobsTemp { get {
                if(_ArchiveJobsTemp == null){
                    _ArchiveJobsTemp = Path.Combine(SolletraFiles, "ArchiveJobsTemp");
                }
                return _ArchiveJobsTemp;
            } }
        private string _SolletraFilesBackupsConfigurator;
        public string SolletraFilesBackupsConfigurator {
            get {
                if(_SolletraFilesBackupsConfigurator == null) {
                    // Two levels deep: SolletraFiles\Backups\Configurator.
                    _SolletraFilesBackupsConfigurator = Path.Combine(SolletraFiles, "Backups", "Configurator");
                }
                return _SolletraFilesBackupsConfigurator;
            }
        }
        private string _Cal;
        /// <summary>
        /// Root of the calibration tree. CalImages and the three *CalTest folders chain from it,
        /// e.g. SolletraFiles\Cal\Images\FlrCalTest.
        /// </summary>
        public string Cal { get {
                if(_Cal == null) {
                    _Cal = Path.Combine(SolletraFiles, "Cal");
                }
                return _Cal; } }
        private string _CalImages;
        public string CalImages { get {
                if(_CalImages == null) {
                    _CalImages = Path.Combine(Cal, "Images");
                }
                return _CalImages; } }
        private string _FlrCalImages;
        public string FlrCalImages { get {
                if(_FlrCalImages == null) {
                    _FlrCalImages = Path.Combine(CalImages, "FlrCalTest");
                }
                return _FlrCalImages; } }
        private string _OpticsCalImages;
        public string OpticsCalImages { get {
                if(_OpticsCalImages == null) {
                    _OpticsCalImages = Path.Combine(CalImages, "OpticsCalTest");
                }
                return _OpticsCalImages; } }
        private string _SpatialCalImages;
        public string SpatialCalImages { get {
                if(_SpatialCalImages == null) {
                    _SpatialCalImages = Path.Combine(CalImages, "SpatialCalTest");
                }
                return _SpatialCalImages; } }
        private string _ImageStacks;
        public string ImageStacks { get {
                if(_ImageStacks == null) {
                    _ImageStacks = Path.Combine(SolletraFiles, "ImageStacks");
                }
                return _ImageStacks; } }
    }
}
