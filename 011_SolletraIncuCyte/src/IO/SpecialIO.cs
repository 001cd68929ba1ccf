/*
 * Builds the on-disk paths and connection strings for scan data and per-job analysis databases,
 * and creates those databases by copying template files. A SpecialIO is built as SpecialFolders,
 * then SpecialFiles, then SpecialIO, either for the local device or for an archive directory, so
 * the same path logic serves both. Job databases sit in Jobs\<jobID>, scan databases in a per-scan
 * folder beneath that, and Jobject databases in that scan folder or its Fail subfolder. Creating a
 * job or scan database first deletes the whole target folder; creating a Jobject database only
 * overwrites the file.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Solletra;
using Solletra.IO;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.Currentifiables;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing;
namespace Solletra.IncuCyte.IO
{
    public class SpecialIO
    {
        /// <summary>
        /// Also creates the IcDirNamer that FormAlysJobScanFolderPath uses. SnAssert guards the
        /// files object that Folders reads through.
        /// </summary>
        public SpecialIO(SpecialFiles aFiles) {
            SnAssert.NotNull(aFiles);
            Files = aFiles;
            DirNamer = new IcDirNamer();
        }
        public static SpecialIO CreateForLocalDevice() {
            SpecialFolders sfs = SpecialFolders.CreateForLocalDevice();
            SpecialFiles sf = new SpecialFiles(sfs);
            return new SpecialIO(sf);
        }
        public static SpecialIO CreateForArchive(string archiveDir) {
            SpecialFolders sfs = SpecialFolders.CreateForArchive(archiveDir);
            SpecialFiles sf = new SpecialFiles(sfs);
            return new SpecialIO(sf);
        }
        private IcDirNamer DirNamer;
        /// <summary>
        /// Reads through Files, so folders and files always come from the same SpecialFolders
        /// instance.
        /// </summary>
        public SpecialFolders Folders { get { return Files.Folders; } }
        public SpecialFiles Files { get; private set; }
        /// <summary>
        /// Joins ScanData and the DirFragmentFormer fragment with the platform separator by string
        /// concatenation, not Path.Combine.
        /// </summary>
        public string FormScanFolderPath(DateTime sdt) {
            char sep = Path.DirectorySeparatorChar;
            string fragment = DirFragmentFormer.Scan(sep, sdt);
            return Folders.ScanData + sep + fragment;
        }
        public string FormScanVesselFolderPath(DateTime sdt, int vesselID) {
            char sep = Path.DirectorySeparatorChar;
            string fragment = DirFragmentFormer.ScanVessel(sep, sdt, vesselID);
            return Folders.ScanData + sep + fragment;
        }
        /// <summary>
        /// Same result as Folders.FormAlysJobFolderPath for the same job, for example Jobs\42 for
        /// job 42.
        /// </summary>
        public string FormAlysJobFolderPath(int jobID) {
            return Folders.AlysJobs + Path.DirectorySeparatorChar + jobID;
        }
        /// <summary>
        /// The scan subfolder name comes from IcDirNamer here, whereas the database paths below
        /// build the job-and-scan part with DirFragmentFormer.JobScan.
        /// </summary>
        public string FormAlysJobScanFolderPath(int jobID, DateTime sdt) {
            string jobFolderPath = FormAlysJobFolderPath(jobID);
            string scanFolder = DirNamer.JobScan(sdt);
            return Path.Combine(jobFolderPath, scanFolder);
        }
        /// <summary>
        /// A fixed SWIM subfolder inside the job folder, e.g. Jobs\42\SWIM for job 42.
        /// </summary>
        public string FormScratchWoundInitialMaskFolderPath(int jobID){
            string jobFolderPath = FormAlysJobFolderPath(jobID);
            string scanFolder = "SWIM";
            return Path.Combine(jobFolderPath, scanFolder);
        }
        #region AlysJobDB
        public string FormAlysJobDbPath(int jobID) {
            return Path.Combine(Folders.FormAlysJobFolderPath(jobID), "AlysJobDB.sdf");
        }
        /// <summary>
        /// The destination directory is the job folder itself, so this deletes everything already
        /// in Jobs\&lt;jobID&gt;, scan subfolders included, before copying the template. It then
        /// runs BeCurrent on the copy through UpdatableCurrentifier.
        /// </summary>
        public void CreateAlysJobDB(int jobID) {
            FileInfo templateAlysJobDbFile = new FileInfo(Files.AlysJobDbTemplate);
            FileInfo alysJobDbFile = new FileInfo(FormAlysJobDbPath(jobID));
            CopyTemplateFileDeletingExistingDir(templateAlysJobDbFile, alysJobDbFile);
            UpdatableCurrentifier.CreateAlysJobDB(alysJobDbFile).BeCurrent();
        }
        /// <summary>
        /// The connection string is derived from the path alone; it does not check that the file
        /// exists.
        /// </summary>
        public string GetAlysJobDbConnectionString(int jobID) {
            return IcConnectionString.SqlCe.AlysJobDB(FormAlysJobDbPath(jobID));
        }
        #endregion AlysJobDB
        #region AlysJobScanDB
        /// <summary>
        /// The DirFragmentFormer fragment supplies the job-and-scan part below Jobs, and the fixed
        /// file name is appended after it.
        /// </summary>
        public string FormAlysJobScanDbPath(int jobID, ScanDateTime sdt) {
            string[] fragments = { Folders.AlysJobs,
                                    DirFragmentFormer.JobScan(Path.DirectorySeparatorChar, jobID, sdt),
                                    "AlysJobScanDB.sdf" };
            return Path.Combine(fragments);
        }
        /// <summary>
        /// Returns true when the database already exists or has just been created. Any exception
        /// from forming the path or creating the file is logged with its full report and returned
        /// as false.
        /// </summary>
        public bool CreateAlysJobScanDBIfNotExists(int jobID, ScanDateTime sdt){
            try{
                    string alysJobScanDbPath = FormAlysJobScanDbPath(jobID, sdt); 
                    if(!File.Exists(alysJobScanDbPath)){
                        AlysJobProcessorLogger.LogOtherSafe(string.Format("Analysis Job Scan Database was missing for Job ID: {0} Scan Time: {1} Full File Path: {2}", jobID, sdt.ToString(), alysJobScanDbPath));
                        AlysJobProcessorLogger.LogOtherSafe("Attempting to create new Analysis Job Scan Database");
                         CreateAlysJobScanDB(jobID, sdt);
                        AlysJobProcessorLogger.LogOtherSafe("New Analysis Job Scan Database created successfully");
                    
                    }
                    return true;
            }catch(Exception e){
                AlysJobProcessorLogger.LogOtherSafe(e.GetFullReport());
            }
            return false;
        }
        /// <summary>
        /// Any existing scan folder is deleted first, taking with it the Jobject databases and the
        /// Fail subfolder stored there. Unlike CreateAlysJobDB, no BeCurrent step follows the copy.
        /// </summary>
        public void CreateAlysJobScanDB(int jobID, ScanDateTime sdt) {
            FileInfo srcDbFile = new FileInfo(Files.AlysJobScanDbTemplate);
            FileInfo dstDbFile = new FileInfo(FormAlysJobScanDbPath(jobID, sdt));
            CopyTemplateFileDeletingExistingDir(srcDbFile, dstDbFile);
        }
        public string GetAlysJobScanDbConnectionString(int jobID, ScanDateTime sdt) {
            string fileFullPath = FormAlysJobScanDbPath(jobID, sdt);
            return GetAlysJobScanDbConnectionString(fileFullPath);
        }
        public string GetAlysJobScanDbConnectionString(string dbFullFileName) {
            return IcConnectionString.SqlCe.AlysJobScanDB(dbFullFileName);
        }
        #endregion AlysJobScanDB
        #region AlysJobjectDB
        /// <summary>
        /// When passAndBackground is false the file goes into a Fail subfolder of the scan folder.
        /// IcResNamer derives the file name from the Swell and SwellSite.
        /// </summary>
        public string FormAlysJobjectDbPath(int jobID, ScanDateTime sdt, Swell sw, SwellSite sws, bool passAndBackground) {
            List<string> fileOrFolderList = new List<string>();
            fileOrFolderList.Add(Folders.AlysJobs);
            fileOrFolderList.Add(DirFragmentFormer.JobScan(Path.DirectorySeparatorChar, jobID, sdt));
            if(!passAndBackground){
                fileOrFolderList.Add("Fail");
            }
            IcResNamer namer = new IcResNamer();
            fileOrFolderList.Add(namer.AlysJobjectDB(sw, sws));
            return Path.Combine(fileOrFolderList.ToArray());
        }
        /// <summary>
        /// Checks only for existence, with no age test; JobjectDbExistsNotStale adds one.
        /// </summary>
        public bool AlysJobjectDbExists(int jobID, ScanDateTime sdt, Swell s, SwellSite ss, bool passAndBackground) {
            return File.Exists(FormAlysJobjectDbPath(jobID, sdt, s, ss, passAndBackground));
        }
        #region staleFile
        /// <summary>
        /// True only if the file exists and was created within staleFileTime_ms of now, both times
        /// being local. With 60000, a file created 30 s ago counts as fresh and one created 90 s
        /// ago as stale.
        /// </summary>
        public bool JobjectDbExistsNotStale(int jobID, ScanDateTime sdt, Swell s, SwellSite ss, bool passAndBackground, int staleFileTime_ms) {
            string db = FormAlysJobjectDbPath(jobID, sdt, s, ss, passAndBackground);
            if(File.Exists(db)) {
                DateTime fcreadeTime = File.GetCreationTime(db);
                return fcreadeTime.AddMilliseconds(staleFileTime_ms) >= DateTime.Now;
            }
            return false;
        }
        #endregion
        #region findAndDelete
        /// <summary>
        /// Creates the target folder, which is a no-op if it exists, and copies the template over
        /// any existing file without clearing the folder. It then runs BeCurrent on the copy.
        /// </summary>
        public void CreateAlysJobjectDB(int jobID, ScanDateTime sdt, Swell sw, SwellSite sws, bool passAndBackground) {
            string alysJobjectDBPath = FormAlysJobjectDbPath(jobID, sdt, sw, sws, passAndBackground);
            FileInfo dbFile = new FileInfo(alysJobjectDBPath);
            Directory.CreateDirectory(dbFile.DirectoryName);
            File.Copy(Files.AlysJobjectDbTemplate, alysJobjectDBPath, true);
            UpdatableCurrentifier.CreateAlysJobjectDB(dbFile).BeCurrent();
        }
        /// <summary>
        /// Unpacks the identifier into the job ID and scan-vessel parts, then uses the overload
        /// below.
        /// </summary>
        public void DeleteAlysJobjectDBSafe(ImageStackIdentifierState id, bool passAndBackground) {
            DeleteAlysJobjectDBSafe(id.JobID, id.ScanVesselIdentifier.ScanDateTime, id.ScanVesselIdentifier.Swell, id.ScanVesselIdentifier.SwellSite, passAndBackground);
        }
        /// <summary>
        /// Rebuilds the domain objects from their state forms so that FormAlysJobjectDbPath can be
        /// reused. Any exception, including one from those constructors or from File.Delete, is
        /// traced and not rethrown.
        /// </summary>
        public void DeleteAlysJobjectDBSafe(int jobID, DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, bool passAndBackground) {
            try {
                ScanDateTime dateTime = new ScanDateTime(scanDateTime);
                Swell sw = new Swell(swell);
                SwellSite swSite = new SwellSite(swellSite);
                File.Delete(FormAlysJobjectDbPath(jobID, dateTime, sw, swSite, passAndBackground));
            }
            catch(Exception e) { SnTrace.WriteLine(e); }
        }
        public string GetAlysJobjectDbConnectionString(int jobID, ScanDateTime sdt, Swell s, SwellSite ss, bool passAndBackground) {
            string dbFullFileName = FormAlysJobjectDbPath(jobID, sdt, s, ss, passAndBackground);
            return GetAlysJobjectDbConnectionString(dbFullFileName);
        }
        public string GetAlysJobjectDbConnectionString(string dbFullFileName) {
            return IcConnectionString.SqlCe.AlysJobjectDB(dbFullFileName);
        }
        #endregion AlysJobjectDB
        #endregion AlysJobjectDb
        #region PrivateMethods
        /// <summary>
        /// Wipes the destination's whole directory, not just the file, so nothing from an earlier
        /// run remains beside the fresh copy. The delete call gets 2 retries, a 1000 ms timeout and
        /// delExceptions false. The template is then copied with overwrite and
        /// IncuCyteConstants.ImpatientIORetrySpec.
        /// </summary>
        private void CopyTemplateFileDeletingExistingDir(FileInfo src, FileInfo dest) {
            DirectoryInfo destDir = dest.Directory;
            // destDir exists == when a Job reprocesses a scan that has already processed previously
            // destDir not exist == when a Job processes a scan for the first time
            if(destDir.Exists) {
                string msg = "'" + destDir.FullName + "' already exists so delete it, create it and copy template file.";
                SnTrace.WriteLine(msg);
                AlysJobProcessorLogger.LogOtherSafe(msg); // Always log retries for an existing Db
                const int retries = 2;
                const int msTimeout = 1000;
                const bool delExceptions = false;
                SnIO.DeleteDir(destDir.FullName, retries, msTimeout, delExceptions);
            }
            // Runs whether or not a delete happened. DirectoryInfo.Create does nothing if the
            // folder is still present.
            destDir.Create();
            const bool overWrite = true;
            SnIO.CopyFile(src, dest, overWrite, IncuCyteConstants.ImpatientIORetrySpec);
        }
        #endregion PrivateMethods
        #region ArchiveIO
        /// <summary>
        /// Archive job 7 gives SolletraFiles\ArchiveJobsTemp\7.
        /// </summary>
        public string FormArchiveJobsTempFolderPath(int archiveJobID) {
            return Path.Combine(Folders.ArchiveJobsTemp, archiveJobID.ToString());
        }
        #endregion ArchiveIO
    }
}
