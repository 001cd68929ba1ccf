/*
 * Finds, reads, sizes and deletes IncuCyte archive folders on local drives. Candidate drives come
 * from GetLocalViaDeviceOrAutoArchiveTargetDriveCandidates, and their root folders are searched
 * depth first by CollectInto, which uses IsArchiveDir to recognise archives. GetLocalArchMap turns
 * each archive URI into an ArchMap. It does this by copying the header and both databases into a
 * temporary folder, applying missing database updates to the copy, and reading the map from that
 * copy, so the source archive is only read. Failures on a single drive, folder or archive are
 * traced and skipped, so a search returns what it could read.
 */
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Data.Management;
using Solletra.IncuCyte.Models.Data.Management.DBs.Reflections;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.Archives;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IO;
using Solletra.OSes.Windows;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.IO;

namespace Solletra.IncuCyte.Models.Domain.Archiving.IO
{
    public static class ArchIO
    {
        /// <summary>
        /// This is an iterator, so the rescan and the drive query run only when enumeration starts.
        /// It yields ready drives that pass the type and name filters and whose serial number
        /// lookup succeeds.
        /// </summary>
        public static IEnumerable<ArchDriveInfo> GetLocalViaDeviceOrAutoArchiveTargetDriveCandidates()
        {
            new WinOS().RescanLocalDrives();
            DriveInfo[] dis = DriveInfo.GetDrives();
            // Of the DriveType values, only Fixed and Removable drives pass this filter.
            var prohibitedDriveTypes = new List<DriveType>() { DriveType.CDRom, DriveType.Network, DriveType.NoRootDirectory, DriveType.Ram, DriveType.Unknown };
            // "/" is the system drive of a platform without drive letters, as C: is.
            var prohibitedDriveNames = new string[] { IncuCyteConstants.CDriveName, IncuCyteConstants.DDriveName, "/" };

            foreach (DriveInfo di in dis) {
                if (!di.IsReady || prohibitedDriveTypes.Contains(di.DriveType) || prohibitedDriveNames.Contains(di.Name))
                    continue;
                string vsn;
                try {
                    // A drive whose serial lookup throws is dropped instead of being yielded
                    // without a serial.
                    vsn = SnIO.MappedDriveAndUncIO.GetVolumeSerialNumber(di.Name);
                } catch (Exception ex) {
                    SnTrace.WriteLine(ex);
                    continue;
                }
                yield return new ArchDriveInfo(di, vsn);
            }
        }

        /// <summary>
        /// Unlike the drive iterator, this runs the whole search at once and returns a filled list.
        /// </summary>
        public static IEnumerable<IncuCyteArchiveUri> CollectArchUris(DirectoryInfo searchFrom)
        {
            var archiveDescriptors = new List<IncuCyteArchiveUri>();
            CollectInto(searchFrom, archiveDescriptors);
            return archiveDescriptors;
        }

        /// <summary>
        /// Once a folder qualifies as an archive, it is added and its subfolders are not searched,
        /// so an archive nested inside another is never found. If the archive test throws, the
        /// error is traced and the subfolders are still searched.
        /// </summary>
        static void CollectInto(DirectoryInfo di, List<IncuCyteArchiveUri> archiveDescriptors)
        {
            try {
                if (IsArchiveDir(di)) {
                    var localArchiveUri = IncuCyteArchiveUri.FromDirectoryInfo(di);
                    archiveDescriptors.Add(localArchiveUri);
                    return;
                }
            } catch (Exception e) {
                SnTrace.WriteLine(e);
            }
            // Errors from listing or filtering the subfolders are not caught in this method.
            // Inside a child call they reach the parent's catch, which abandons the rest of that
            // child's folders; from the top call they reach the caller of CollectArchUris.
            foreach (DirectoryInfo childDi in di.EnumerateDirectories()) {
                if (ShouldNotExploreDirectory(childDi))
                    continue;
                try {
                    CollectInto(childDi, archiveDescriptors);
                } catch (Exception e) {
                    SnTrace.WriteLine(e);
                }
            }
        }

        /// <summary>
        /// Skips folders with the System attribute, the two program folder names, and any folder
        /// that directly holds ImagingConfigs.dsc. Hidden folders are still searched, although
        /// IsArchiveDir never accepts one.
        /// </summary>
        static bool ShouldNotExploreDirectory(DirectoryInfo di)
        {
            if ((di.Attributes & FileAttributes.System) == FileAttributes.System)
                return true;

            if (di.Name == "ProgSolletra" || di.Name == "SolletraFiles")
                return true;

            if (Directory.GetFiles(di.FullName, "ImagingConfigs.dsc", SearchOption.TopDirectoryOnly).FirstOrDefault() != null)
                return true;

            return false;
        }

        /// <summary>
        /// An archive folder is visible and not a system folder, has at least one .icarch header at
        /// its top level, and holds ProgSolletra\DB\IncuCyteDB.sdf.
        /// </summary>
        public static bool IsArchiveDir(DirectoryInfo di)
        {
            if (di == null)
                return false;
            if (!di.Exists)
                return false;
            if (di.Name == "ProgSolletra" || di.Name == "SolletraFiles")
                return false;
            if ((di.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                return false;
            if ((di.Attributes & FileAttributes.System) == FileAttributes.System)
                return false;
            IEnumerable<FileInfo> fis = GetArchHeaders(di);
            if (fis == null || !fis.Any())
                return false;

            // For D:\Arch1 this checks D:\Arch1\ProgSolletra\DB\IncuCyteDB.sdf.
            var incuCyteDbFi = new FileInfo(Path.Combine(di.FullName, "ProgSolletra", "DB", "IncuCyteDB.sdf"));
            if (!incuCyteDbFi.Exists)
                return false;
            return true;
        }

        public static IEnumerable<FileInfo> GetArchHeaders(DirectoryInfo di)
        {
            // The result is lazy and lists only files directly in the folder.
            return di.EnumerateFiles("*.icarch", SearchOption.TopDirectoryOnly);
        }

        public static IEnumerable<ArchMap> GetLocalArchMaps(string searchFromDir, bool onlyDemo = false)
        {
            return GetLocalArchMaps(new DirectoryInfo(searchFromDir), onlyDemo);
        }

        public static IEnumerable<ArchMap> GetLocalArchMaps(DirectoryInfo searchFromDir, bool onlyDemo)
        {
            // A missing start folder gives an empty result instead of an exception.
            if (!searchFromDir.Exists)
                return new ArchMap[] { }; 
            return GetLocalArchMaps(CollectArchUris(searchFromDir), onlyDemo);
        }

        /// <summary>
        /// Keeps only the maps whose IsDemo equals onlyDemo: false returns non-demo archives and
        /// true returns demo ones. Mismatches are traced. An archive whose map cannot be built is
        /// traced and left out.
        /// </summary>
        public static IEnumerable<ArchMap> GetLocalArchMaps(IEnumerable<IncuCyteArchiveUri> uris, bool onlyDemo)
        {
            var returned = new List<ArchMap>();
            foreach (IncuCyteArchiveUri uri in uris) {
                try {
                    ArchMap localArchMap = GetLocalArchMap(uri);
                    if (onlyDemo == localArchMap.IsDemo) {
                        returned.Add(localArchMap);
                    } else {
                        if (onlyDemo) {
                            SnTrace.WriteLine(string.Format("Demo search ignoring archive: {0}", uri));
                        } else {
                            SnTrace.WriteLine(string.Format("Archive search ignoring demo: {0}", uri));
                        }
                    }
                } catch (Exception e) {
                    SnTrace.WriteLine(e);
                }
            }
            return returned;
        }

        public static ArchMap GetLocalArchMap(string archiveUri)
        {
            return GetLocalArchMap(new IncuCyteArchiveUri(archiveUri));
        }

        public static ArchMap GetLocalArchMap(IncuCyteArchiveUri uri)
        {
            Guid guid = Guid.NewGuid();
            // A new GUID gives each call its own temporary folder under
            // LocalApplicationData\SnTemp, so two reads never share copies.
            string tempDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SnTemp", guid.ToString());
            try {
                SpecialIO sourceArchiveIO = SpecialIO.CreateForArchive(uri.ArchiveDir);
                SpecialIO tempIO = SpecialIO.CreateForArchive(tempDir);
                // CreateDirectory also creates the missing parents, so tempDir exists before the
                // header is copied into it below.
                Directory.CreateDirectory(tempIO.Folders.DB);

                UpdateDoSkipSet sourceUpdates;

                FileInfo targetArchiveHeader = new FileInfo(uri.ArchiveHeaderFullName);
                FileInfo archHeaderCopy = new FileInfo(Path.Combine(tempDir, targetArchiveHeader.Name));
                SnIO.CopyFile(targetArchiveHeader, archHeaderCopy, true, IncuCyteConstants.ImpatientIORetrySpec);

                FileInfo source = new FileInfo(sourceArchiveIO.Files.ArchIncuCyteDB);
                FileInfo dest = new FileInfo(tempIO.Files.ArchIncuCyteDB);
                SnIO.CopyFile(source, dest, true, IncuCyteConstants.ImpatientIORetrySpec);

                ArchiveIncuCyteDbUpdater tmp;
                // The updater works on the temporary copy. sourceUpdates records which updates it
                // applied (Dos) and which it skipped (Skips), and these lists decide
                // WebServiceVersion below.
                var fileNameUpdater = new UpdateFileName(tempIO.Files.ArchIncuCyteDB);
                using (tmp = new ArchiveIncuCyteDbUpdater(fileNameUpdater)) {
                    sourceUpdates = tmp.DoAllAbsentUpdates();
                }
                fileNameUpdater.FinalizeInPlaceUpdate();

                FileInfo sourceJobDb = new FileInfo(sourceArchiveIO.Files.ArchArchiveJobDB);
                FileInfo destJobDb = new FileInfo(tempIO.Files.ArchArchiveJobDB);
                SnIO.CopyFile(sourceJobDb, destJobDb, true, IncuCyteConstants.ImpatientIORetrySpec);


                ArchMap result;
                var sub = new SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySetBehaviors(tempDir);
                result = sub.GetArchMap();
                // Points the map at the real header, not at the temporary copy that finally
                // deletes.
                result.MapLocalArchiveUri = uri.ArchiveHeaderFullName;

                // WebServiceVersion is replaced only when at least one update had to be applied.
                // If some were skipped, their names are passed as found tables and the most recent
                // version among them in the provider's specs is used. If none were skipped, the
                // Release2017A version string is used. If no update was applied, the value read
                // from the database stays.
                if (sourceUpdates.Dos.Any()) {
                    if (sourceUpdates.Skips.Any()) {
                        var r1 = DbUpdatesDiscoveryResult.CreateTableFound(sourceUpdates.Skips.Select(skip => skip.UpdateName));
                        IncuCyteDbUpdaterSpecsProvider sp = new IncuCyteDbUpdaterSpecsProvider();
                        IEnumerable<DbUpdateSpec> updates = sp.GetUpdateSpecs();
                        IncuCyteVersion mostRecentUpdate = r1.GetMostRecentVersion(updates, false);
                        result.WebServiceVersion = mostRecentUpdate.Details.ToString();
                    } else {
                        result.WebServiceVersion = IncuCyteConstants.AppReleases.Release2017A.VersionString;
                    }
                }
                return result;
            } catch (Exception e) {
                SnTrace.WriteLine(e);

                // The fallback reads the map straight from the archive folder without updates. It
                // does not set MapLocalArchiveUri, and an exception here reaches the caller after
                // finally runs.
                var sub = new SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySetBehaviors(uri.ArchiveDir);
                return sub.GetArchMap();
            } finally {
                // Runs on success and on failure, so the temporary copies are removed either way.
                SnIO.DeleteDir(tempDir, 2, 200, true);
            }
        }

        /// <summary>
        /// Lazy. For each candidate drive it searches the drive's root folder for non-demo archives
        /// and yields their maps. An exception from searching one drive's folders ends the
        /// enumeration.
        /// </summary>
        public static IEnumerable<ArchMap> GetDeviceAttachedLocalArchMaps()
        {
            IEnumerable<ArchDriveInfo> candidates = GetLocalViaDeviceOrAutoArchiveTargetDriveCandidates();
            foreach (ArchDriveInfo adi in candidates) {
                var di = new DriveInfo(adi.DriveName);
                IEnumerable<ArchMap> maps = GetLocalArchMaps(di.RootDirectory, false);
                foreach (ArchMap am in maps) {
                    yield return am;
                }
            }
            yield break;
        }

        public static long GetLocalArchSize_bytes(string archiveUri)
        {
            return GetLocalArchSize_bytes(new IncuCyteArchiveUri(archiveUri));
        }

        public static long GetLocalArchSize_bytes(IncuCyteArchiveUri uri)
        {
            // Measures the whole folder that holds the archive header.
            return SnIO.GetDirSize_bytes(new DirectoryInfo(uri.ArchiveDir), true);
        }

        public static void DeleteLocalArchiveByArchDir(string archDir)
        {
            // Uses the first .icarch header in the folder, if there is one. With no header, only
            // the folder is deleted.
            FileInfo fi = GetArchHeaders(new DirectoryInfo(archDir)).FirstOrDefault();
            string zafFullFileName = null;
            if (fi != null)
                zafFullFileName = fi.FullName;
            DeleteLocalArchiveCore(zafFullFileName, archDir);
        }

        public static void DeleteLocalArchive(string archiveUri)
        {
            DeleteLocalArchive(new IncuCyteArchiveUri(archiveUri));
        }

        public static void DeleteLocalArchive(IncuCyteArchiveUri uri)
        {
            var headerFi = new FileInfo(uri.ArchiveHeaderFullName);
            // The archive folder is taken to be the folder that holds the header file.
            string archDir = headerFi.DirectoryName;
            DeleteLocalArchiveCore(headerFi.FullName, archDir);
        }

        /// <summary>
        /// The header is deleted before the folder, and a failure to delete it is traced so that
        /// the folder deletion still runs. Errors from the folder deletion are not caught here.
        /// </summary>
        static void DeleteLocalArchiveCore(string zafFullFileName, string archDir)
        {
            if (!string.IsNullOrEmpty(zafFullFileName)) {
                FileInfo zafFi = new FileInfo(zafFullFileName);
                try {
                    if (zafFi.Exists)
                        SnIO.DeleteFile(zafFi, 2, 1000);
                } catch (Exception e) {
                    SnTrace.WriteLine(e);
                }
            }
            SnIO.DeleteDir(archDir, 2, 1000, false);
        }

        /// <summary>
        /// Returns false for a missing folder. Otherwise it returns true when the folder or any
        /// ancestor holds an .icarch file directly; for example, D:\Arch1\ProgSolletra\DB counts as
        /// in an archive when D:\Arch1 holds a header.
        /// </summary>
        public static bool IsDirInArchive(string dir)
        {
            var di = new DirectoryInfo(dir);
            if (!di.Exists)
                return false;
            return ContainsArchHeaderHereOrAbove(di);
        }

        static bool ContainsArchHeaderHereOrAbove(DirectoryInfo di)
        {
            if (GetArchHeaders(di).Any())
                return true;
            // The recursion stops at the root, which has no parent.
            if (di.Parent == null)
                return false;
            return ContainsArchHeaderHereOrAbove(di.Parent);
        }

        public static void DeleteStagingDirForFileSystemCleanup(int archiveJobID)
        {
            var io = SpecialIO.CreateForLocalDevice();
            // The staging path is derived from the job ID for the local device, and it is deleted
            // only if it exists.
            string stagingDirPath = io.FormArchiveJobsTempFolderPath(archiveJobID);
            if (Directory.Exists(stagingDirPath)) {
                SnIO.DeleteDir(stagingDirPath, 2, 1000, false);
            }
        }		
    }
}
