/*
 * Gathers setup, license, database-check, updater and error log files of the local device into one
 * in-memory zip archive and returns its bytes. GetSetupFilesZip starts from a fixed list of paths,
 * then appends the paths found by the license-backup, job-processor, update-log and delete-log
 * searches. Each path is checked, opened as a stream and added under its bare file name. Failures
 * do not stop the run: they are traced and appended to the errorLog field. That text is added to
 * the archive as SetupFilesZipErrorLog.txt, so the zip records which files are missing and why.
 */
using Solletra.IncuCyte.IO;
using Solletra.IO;
using Ionic.Utils.Zip;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.IO;
using IO = Solletra.IncuCyte.Server.MyIncuCyte.IO;

namespace Solletra.IncuCyte.Server.MyIncuCyte
{
    public class SetupFiles
    {
        public byte[] GetSetupFilesZip()
        {
            // All device-specific paths below come from this one SpecialIO instance, which the
            // search helpers also receive.
            SpecialIO sio = SpecialIO.CreateForLocalDevice();

            List<string> fileNames = new List<string>();

            fileNames.AddRange(new List<string>
            {
                sio.Files.Calib,
                sio.Files.CpuMoboInfo,
                sio.Files.ArchiveDbCheckResults,
                sio.Files.DbCheckResults,
                sio.Files.License,
                sio.Files.LicenseSignature,
	            sio.Files.UpdaterConfig,
                sio.Files.UpdaterLogSummary,
                IO.File.SpecialFiles.BackupDatabaseScript,
                IO.File.SpecialFiles.SrInteropErrorLog,
                IO.File.SpecialFiles.IncuCyteWsErrorLog,
                IO.File.SpecialFiles.DatabaseErrorLog,
                IO.File.SpecialFiles.Errors,
                IO.File.SpecialFiles.FirmwareRestart,
                IO.File.SpecialFiles.FuiLog,
                IO.File.SpecialFiles.FuiLogPrev,
                IO.File.SpecialFiles.History,
                IO.File.SpecialFiles.MCU_Errors,
                IO.File.SpecialFiles.ServerInteropRegistrationLog,
                IO.File.SpecialFiles.SrJobProcessorLog,
            });

            // Each search runs right away and its results are appended after the fixed list; a
            // null or empty result adds nothing.
            AddRangeFiles(() => GetLicenseBackups(sio), fileNames);
            AddRangeFiles(() => GetJobProcessorLogs(), fileNames);
            AddRangeFiles(() => GetUpdateLogFiles(sio), fileNames);
            AddRangeFiles(() => GetSpecialDeleteLogs(sio), fileNames);

            using (MemoryStream memoryStream = new MemoryStream())
            {
                ZipFile zipFile = new ZipFile(memoryStream);
                List<FileStream> fileStreams = new List<FileStream>();

                byte[] returnResult = null;

                foreach (string fileName in fileNames)
                {
                    string filenameOnly = null;

                    #region nested - createFilepathlessFileName

                    try
                    {
                        // A file failing this check is logged and skipped, so one unreadable file
                        // does not abort the archive.
                        SnIO.Asserts.FileReadable(fileName);
                        // Only the name part goes into the archive, so entries are flat: a path
                        // such as C:\Logs\History.txt is stored as History.txt.
                        filenameOnly = Path.GetFileName(fileName);
                    }
                    catch (Exception ex)
                    {
                        SnTrace.WriteLine(ex: ex);
                        errorLog += $"==============================" + Environment.NewLine;
                        errorLog += $"File Loadable Check Exception:" + Environment.NewLine;
                        errorLog += $"==============================" + Environment.NewLine;
                        errorLog += $"File: \"{fileName}\"" + Environment.NewLine;
                        errorLog += ex.GetFullReport();
                        continue;
                    }

                    #endregion

                    // Reached when the check passed but no name part came back; the path is
                    // written to errorLog and nothing is added for it.
                    if (filenameOnly == null)
                    {
                        errorLog += $"===================================" + Environment.NewLine;
                        errorLog += $"File Loadable Check Filename Error:" + Environment.NewLine;
                        errorLog += $"===================================" + Environment.NewLine;
                        errorLog += $"File: \"{fileName}\"" + Environment.NewLine;
                        // no continue since we still need to zip up logged Exceptions in errorLog
                    }
                    else
                    {
                        #region nested - recoverable

                        #region zip logs up

                        try
                        {
                            FileStream fileStream = IO.File.ToFileStream(fileName);
                            // A null stream skips the file without any errorLog entry.
                            if (fileStream == null) continue;

                            zipFile.AddFileStream(filenameOnly, "", fileStream);
                            // Streams stay open in this list until after Save has written the
                            // archive.
                            fileStreams.Add(fileStream);
                        }
                        catch (Exception ex)
                        {
                            SnTrace.WriteLine(ex: ex);
                            errorLog += $"====================" + Environment.NewLine;
                            errorLog += $"File Load Exception:" + Environment.NewLine;
                            errorLog += $"====================" + Environment.NewLine;
                            errorLog += $"File: \"{fileName}\"" + Environment.NewLine;
                            errorLog += ex.GetFullReport();
                        }

                        #endregion
                        #endregion
                    }
                }
                #region zip up supplemental logs

                // Added on every run, even when errorLog is empty, so the archive always contains
                // at least this entry.
                zipFile.AddStringAsFile(errorLog, "SetupFilesZipErrorLog.txt", "");

                #endregion

                #region zip and save bytes

                zipFile.Save();
                // ToArray copies the whole stream regardless of its position, so no rewind is
                // needed here.
                returnResult = memoryStream.ToArray();

                foreach (FileStream fileStream in fileStreams)
                {
                    fileStream.Close();
                }

                #endregion

                return returnResult;
            }
        }

        /// <summary>
        /// Runs the supplied search and appends its paths to result; a null or empty sequence
        /// leaves result unchanged.
        /// </summary>
        private void AddRangeFiles(Func<IEnumerable<string>> getFiles, List<string> result)
        {
            IEnumerable<string> files = getFiles.Invoke();
            if (files != null && files.Any())
            {
                result.AddRange(files);
            }
        }

        /// <summary>
        /// Lists files in the settings backup folder whose names end with the license file name
        /// from IncuCyteConstants.
        /// </summary>
        public IEnumerable<string> GetLicenseBackups(SpecialIO sio)
        {
            DirectoryInfo settingsBackupDi = new DirectoryInfo(sio.Folders.SettingsBackup);
            return GetFiles(settingsBackupDi, IncuCyteConstants.PathlessFileNames.LicensePiz, "License Backups");
        }

        /// <summary>
        /// Returns full paths of job processor log files; on any exception it traces it, writes it
        /// to errorLog and returns an empty list.
        /// </summary>
        public IEnumerable<string> GetJobProcessorLogs()
        {
            var result = new List<string>();

            try
            {
                var jobProcessorCommonApplicationData = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                var jobProcessorInfo = FileVersionInfo.GetVersionInfo(IO.File.SpecialFiles.JobProcessor);
                // The folder is CommonApplicationData plus the company, product name and product
                // version from the job processor executable's version info. Path.Combine throws if
                // any of these is null, which lands in the catch below.
                var jobProcessorFolder = Path.Combine(jobProcessorCommonApplicationData, jobProcessorInfo.CompanyName, jobProcessorInfo.ProductName, jobProcessorInfo.ProductVersion);
                if (Directory.Exists(jobProcessorFolder))
                {
                    var jobProcessorDir = new DirectoryInfo(jobProcessorFolder);
                    //*20160526-IncuCyteAnalysisJobProcessor-29916.txt
                    var logs = jobProcessorDir.GetFiles("*-IncuCyteAnalysisJobProcessor-*.txt", System.IO.SearchOption.TopDirectoryOnly).ToList();
                    // Only the top directory is searched, and each match is added as a full path.
                    result.AddRange(logs.Select(l => l.FullName));
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex: ex);
                errorLog += $"============================" + Environment.NewLine;
                errorLog += $"JobProcessor Logs Exception:" + Environment.NewLine;
                errorLog += $"============================" + Environment.NewLine;
                errorLog += ex.GetFullReport();
            }

            return result;
        }

        /// <summary>
        /// Lists files in the device's Solletra logs folder whose names end with UpdateLog.txt.
        /// </summary>
        public IEnumerable<string> GetUpdateLogFiles(SpecialIO sio)
        {
            var solletraLogsDirInfo = new DirectoryInfo(sio.Folders.SolletraFilesLogs);
            return GetFiles(solletraLogsDirInfo, "UpdateLog.txt", "Update Logs");
        }

        /// <summary>
        /// Combines four searches of the same logs folder, each with its own name ending and
        /// errorLog heading. Results are concatenated in that order, and a failing search
        /// contributes nothing.
        /// </summary>
        public IEnumerable<string> GetSpecialDeleteLogs(SpecialIO sio)
        {
            DirectoryInfo solletraLogsDirInfo = new DirectoryInfo(sio.Folders.SolletraFilesLogs);

            List<string> result = new List<string>();

            result.AddRange(GetFiles(solletraLogsDirInfo, "DeleteVesselFailureReport.txt", "Delete Vessel Failure Report Logs"));
            result.AddRange(GetFiles(solletraLogsDirInfo, "DeleteVesselEx.txt", "Delete Vessel Exception Logs"));
            result.AddRange(GetFiles(solletraLogsDirInfo, "DeleteAnalysisJobFailureReport.txt", "Delete Analysis Failure Report Logs"));
            result.AddRange(GetFiles(solletraLogsDirInfo, "DeleteAnalysisJobEx.txt", "Delete Analysis Exception Logs"));

            return result;
        }

        /// <summary>
        /// Error text shared by GetSetupFilesZip and every search helper on this instance; each
        /// failure appends a block that starts with a banner heading and is followed by the details
        /// and the exception report.
        /// </summary>
        private string errorLog = string.Empty;

        /// <summary>
        /// Returns the paths in the top level of di whose names end with the fragment, since the
        /// pattern is "*" plus the fragment: DeleteVesselEx.txt becomes *DeleteVesselEx.txt. A
        /// missing folder yields an empty list. An exception is traced and logged under the
        /// description, and also yields an empty list.
        /// </summary>
        private IEnumerable<string> GetFiles(DirectoryInfo di, string fileNameFragmentPathless, string errorReportFileTypeDescription)
        {
            var result = new List<string>();

            try
            {
                if (di.Exists)
                {
                    var folder = di.FullName;
                    var searchPattern = string.Format("*{0}", fileNameFragmentPathless);
                    result = Directory.GetFiles(folder, searchPattern).ToList();
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex: ex);
                errorLog += $"==========================" + Environment.NewLine;
                errorLog += $"{errorReportFileTypeDescription} Exception:" + Environment.NewLine;
                errorLog += $"==========================" + Environment.NewLine;
                errorLog += ex.GetFullReport();
            }

            return result;
        }
    }
}
