using System;
using System.IO;
using System.Collections.Generic;
using Solletra.IO.Deleting;
using Solletra.OSes.Windows;
using System.Linq;
using System.Runtime.InteropServices;

namespace Solletra.IO
{
    public static class SnIO
    {
        /// <summary>
        ///     Gets the drives matching the query: 1) Not
        ///     one of a set of specified drive types. 2) Not
        ///     one of a specifiec set of drive names.
        /// </summary>
        /// <param name="prohibitedDriveTypes">The criteria 1) above. Uses null to mean
        ///     that this criterion nothing should be matched.</param>
        /// <param name="prohibitedDriveNames">The criteria 2) above. Uses null to mean
        ///     that this criterion nothing should be matched.</param>
        /// <returns>The list of lists that meets the criteria</returns>
        public static IEnumerable<string> GetDrives(List<DriveType> prohibitedDriveTypes, string[] prohibitedDriveNames)
        {
            // The local drive list is rescanned before DriveInfo is read, so drives added since
            // start-up are seen.
            var os = new WinOS();
            os.RescanLocalDrives();
            var drives = DriveInfo.GetDrives();

            foreach (var driveInfo in drives)
            {
                // Drives that are not ready, such as an empty optical drive, are skipped; reading
                // their details would throw.
                if (!driveInfo.IsReady)
                    continue;


                if (prohibitedDriveTypes != null && prohibitedDriveTypes.Contains(driveInfo.DriveType))
                    continue;

                // The match is exact and case-sensitive against DriveInfo.Name, which has the form
                // "C:\", so excluded names must include the trailing backslash.
                if (prohibitedDriveNames != null && prohibitedDriveNames.Contains(driveInfo.Name))
                    continue;

                yield return driveInfo.Name;
            }
        }


        /// <summary>
        ///  Gets the list of drives that are not of a specific type
        ///  or name
        /// </summary>
        /// <param name="prohibitedDriveNames">The names of prohibited drives</param>
        /// <returns>The list of drives</returns>
        public static IEnumerable<string> GetReadableDrives(string[] prohibitedDriveNames)
        {
            // Only Unknown drive types are excluded; CD-ROM drives count as readable.
            return GetDrives(new List<DriveType> { DriveType.Unknown }, prohibitedDriveNames);
        }


        /// <summary>
        ///  Gets the list of drives that can be written to, i.e. exclusing
        ///  ROM drives as a type and any drive names specified    
        /// </summary>
        /// <param name="prohibitedDriveNames">Te names of drives prohibited / excluded</param>
        /// <returns>The list of drives</returns>
        public static IEnumerable<string> GetWritableDrives(string[] prohibitedDriveNames)
        {
            // CD-ROM drives are excluded as well as Unknown ones, since they are treated as not
            // writable.
            return GetDrives(new List<DriveType> { DriveType.Unknown, DriveType.CDRom }, prohibitedDriveNames);
        }


        #region NetResource and API definitions

        // ReSharper disable once InconsistentNaming
        private struct structNetResource
        {
            public int iScope;
            public int iType;
            public int iDisplayType;
            public int iUsage;
            public string sLocalName;
            public string sRemoteName;
            public string sComment;
            public string sProvider;
        }

        private const int RESOURCETYPE_DISK = 0x1;

        private const int CONNECT_INTERACTIVE = 0x00000008; //1
        private const int CONNECT_PROMPT = 0x00000010; //2


        [DllImport("mpr.dll")]
        // ReSharper disable once InconsistentNaming
        private static extern int WNetAddConnection2A(ref structNetResource pstNetRes, string psPassword,
                                                      string psUsername, int piFlags);


        [DllImport("mpr.dll")]
        // ReSharper disable once InconsistentNaming
        private static extern int WNetCancelConnection2A(string psName, int piFlags, int pfForce);

        #endregion


        /// <summary>
        ///     Checks whether a path is a UNC path
        /// </summary>
        /// <param name="path">The path to check</param>
        /// <returns>True, if the path starts with two backslashes, false otherwise</returns>
        public static bool IsUncPath(string path)
        {
            if (path == null)
                return false;
            // A string shorter than two characters cannot begin with the two-backslash prefix.
            if (path.Length < 2)
                return false;

            return path.StartsWith(@"\\");
        }


        /// <summary>
        ///     Checks a path and tries to establish a connection to it and
        ///     reports whether the connection is enstablished or not.
        /// </summary>
        /// <param name="path">The path of the directory</param>
        /// <returns>True, if the check and connectivity succeeds, false otherwise</returns>
        public static bool CheckAndConnectUncPath(string path)
        {
            //check without connecting
            var check = true;

            //if the directory doesn't exists, we're out of luck
            if (!Directory.Exists(path))
            {
                //if it's a UNC path let's try and _connect to it!
                if (IsUncPath(path))
                {
                    var needsConnect = false;

                    //don't connect yet, just check
                    var nr = new structNetResource
                             {
                                 iScope = 2,
                                 iType = 1,
                                 iDisplayType = 3,
                                 iUsage = 1,
                                 sRemoteName = path
                             };
                    const int intFlags = 0;

                    // A first attempt with no flags; any positive result is treated as needing an
                    // interactive connect, and zero means the share is now reachable.
                    if (0 < WNetAddConnection2A(ref nr, null, null, intFlags))
                        needsConnect = true;

                    //we need to connect
                    if (needsConnect)
                    {
                        var nrCon = new structNetResource
                                    {
                                        iScope = 2,
                                        iType = 1,
                                        iDisplayType = 3,
                                        iUsage = 1,
                                        sRemoteName = path
                                    };

                        var iFlags = 0;
                        iFlags += CONNECT_INTERACTIVE;
                        iFlags += CONNECT_PROMPT; // prompt if user/password needs to be used

                        // The second attempt may show a credentials prompt; a positive result is
                        // the only case where a missing UNC folder yields false.
                        if (0 < WNetAddConnection2A(ref nrCon, null, null, iFlags))
                            check = false;
                    }
                }
                    //doesn't exists and not UNC => fail
                else
                    check = false;
            }

            return check;
        }


        /// <summary>
        ///     Disconnects from a UNC path
        /// </summary>
        /// <param name="path">The UNC path to disconnect from</param>
        /// <param name="force">Whether to force the disconnect or not</param>
        /// <returns>True, if all goes well, false otherwise</returns>
        public static bool DisconnectUncPath(string path, bool force)
        {
            var disconnected = true;
            if (IsUncPath(path))
            {
                int intFlags = 0x0;
                // A positive result means the cancel failed; zero counts as success.
                if (0 < WNetCancelConnection2A(path, intFlags, force.ToInt()))
                    disconnected = false;
            }
            else
                disconnected = false;

            return disconnected;
        }


        /// <summary>
        ///     Copies a directory from source to destination, optionally
        ///     overwriting files
        /// </summary>
        /// <param name="src">The source directory</param>
        /// <param name="dest">The destination directory</param>
        /// <param name="overwrite">Whether to overwrite or not</param>
        public static void CopyDirectory(DirectoryInfo src, DirectoryInfo dest, bool overwrite)
        {
            var c = new Microsoft.VisualBasic.Devices.Computer();
            c.FileSystem.CopyDirectory(src.FullName, dest.FullName, overwrite);
        }

        public static string PathAddEndBackslash(string folder)
        {
            // Last() throws on an empty string, so folder must be non-empty.
            if (folder.Last() != '\\')
                return folder + '\\';

            return folder;
        }

        public static string PathRemoveEndBackslash(string folder)
        {
            if (folder.Last() != '\\')
                return folder;

            // Removes exactly one trailing backslash: "C:\a\\" becomes "C:\a\".
            return folder.Remove(folder.Length - 1, 1);
        }

        public static long GetDirSize_bytes(string dirName, bool includeSubDirs)
        {
            return GetDirSize_bytes(new DirectoryInfo(dirName), includeSubDirs);
        }

        public static long GetDirSize_bytes(DirectoryInfo di, bool includeSubDirs)
        {
            if (!di.Exists)
                return 0L;

            // Only direct files are summed here; subfolders are added below by recursion when
            // requested.
            long size = di.EnumerateFiles().Sum(file => file.Length);

            if (includeSubDirs)
                size += di.EnumerateDirectories().Sum(dir => GetDirSize_bytes(dir, true));

            return size;
        }

        public static long GetDirSizeFileFilter_bytes(DirectoryInfo di, bool includeSubDirs, string filter)
        {
            if (!di.Exists)
                return 0L;

            long size = di.EnumerateFiles(filter).Sum(file => file.Length);
            if (includeSubDirs)
                size += di.EnumerateDirectories().Sum(dir => GetDirSizeFileFilter_bytes(dir, true, filter));

            return size;
        }

        public static long GetDirSizeFileFilter_bytes(DirectoryInfo di, bool includeSubDirs, string filter, string skipDirName)
        {
            if (!di.Exists)
                return 0L;

            long size = di.EnumerateFiles(filter).Sum(file => file.Length);
            if (includeSubDirs)
                size += di.EnumerateDirectories()
                    .Where(dir => !string.Equals(dir.Name, skipDirName, System.StringComparison.OrdinalIgnoreCase))
                    .Sum(dir => GetDirSizeFileFilter_bytes(dir, true, filter, skipDirName));

            return size;
        }

        public static long GetDirSize_bytes(DirectoryInfo di, bool includeSubDirs, string skipDirName)
        {
            if (!di.Exists)
                return 0L;

            long size = di.EnumerateFiles().Sum(file => file.Length);

            if (includeSubDirs)
                size += di.EnumerateDirectories()
                    .Where(dir => !string.Equals(dir.Name, skipDirName, System.StringComparison.OrdinalIgnoreCase))
                    .Sum(dir => GetDirSize_bytes(dir, true, skipDirName));

            return size;
        }


        /// <summary>
        ///     Deletes a directory
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="attemptCountMax"></param>
        /// <param name="sleepBetweenAttempts_ms"></param>
        public static void DeleteDir(string dir, int attemptCountMax, int sleepBetweenAttempts_ms, bool suppressException = false)
        {
            // Failures are collected rather than thrown so that the choice below can either throw
            // or only trace.
            var dds = new DeleteDirSet(attemptCountMax, sleepBetweenAttempts_ms);
            dds.Dirs.Add(dir);
            List<FailedDirDelete> failures = dds.DeleteSafe();
            if (failures.Any())
            {
                // Only the first failure is reported or traced; the rest are dropped.
                FailedDirDelete failure = failures.First();
                if (suppressException == false)
                    throw SnExFactory.NewIOException(failure.Ex, "Failed to delete dir {0}.", failure.Dir);

                SnTrace.WriteLine(failure.Ex);
            }
        }


        /// <summary>
        ///     Deletes a file at the specified file name
        /// </summary>
        /// <param name="fileName">The file name</param>
        /// <param name="attemptCountMax">The number of attempts - defaults to 2.</param>
        /// <param name="sleepBetweenAttempts_ms">The time to sleep between attempts</param>
        public static List<FailedFileDelete> DeleteFile(string fileName,
                                                        int attemptCountMax = 2,
                                                        int sleepBetweenAttempts_ms = 200)
        {
            return DeleteFile(new FileInfo(fileName), attemptCountMax, sleepBetweenAttempts_ms);
        }


        /// <summary>
        ///     Deletes a file at the specified file name or returns
        ///     the failures, if any have occurred.
        /// </summary>
        /// <param name="inf">The fileinfo of the file to delete</param>
        /// <param name="attemptCountMax">The number of attempts - defaults to 2.</param>
        /// <param name="sleepBetweenAttempts_ms">The time to sleep between attempts</param>
        /// <returns>A failures list</returns>
        public static List<FailedFileDelete> DeleteFile(FileInfo inf,
                                                        int attemptCountMax = 2,
                                                        int sleepBetweenAttempts_ms = 200)
        {
            var failures = new List<FailedFileDelete>();
            if (!inf.Exists)
                return failures;

            // The loop ends early once the file is gone. Every failed attempt adds its own entry,
            // so a file deleted on the second try still returns one failure.
            for (int attempt = 1; attempt <= attemptCountMax && inf.Exists; attempt++)
                try
                {
                    inf.Delete();
                }
                catch (System.Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    failures.Add(new FailedFileDelete(inf.FullName, ex, attempt));
                    // The pause follows each failure, including the last, so a file that can never
                    // be deleted costs attemptCountMax times this wait.
                    System.Threading.Thread.Sleep(sleepBetweenAttempts_ms);
                }


            return failures;
        }


        public static FileInfo PrefixSuffixFilename(FileInfo fi, string prefix, string suffix = null)
        {
            // remove the extension from the filename
            string sWithoutExtension = Path.GetFileNameWithoutExtension(fi.Name);

            // add the prefix and suffix
            string sNewFileName = StringExtensions.FormatSafe("{0}{1}{2}", prefix, sWithoutExtension, suffix);

            // return with the extension re-added
            return new FileInfo(Path.Combine(fi.DirectoryName, sNewFileName + fi.Extension));
        }

        public static void BackupExistingFile(FileInfo fi, string prefix = null, string suffix = null)
        {
            if (!fi.Exists)
                return;

            // see https://github.com/dotnet/runtime/issues/18491
            fi = new FileInfo(fi.FullName);

            if (string.IsNullOrWhiteSpace(prefix) && string.IsNullOrWhiteSpace(suffix))
                prefix = System.DateTime.Now.ToUnambiguousYear2MonthDayHour24MinSecString() + "_";

            FileInfo newName = PrefixSuffixFilename(fi, prefix, suffix);
            // MoveTo throws if a file with the backup name already exists.
            fi.MoveTo(newName.FullName);
        }


        public static DirectoryInfo PrefixSuffixDirectory(DirectoryInfo di, string prefix, string suffix)
        {
            // add the prefix and suffix
            string sNewFileName = prefix + di.Name + suffix;

            DirectoryInfo parentDir = di.Parent;
            // A root has no parent, so no sibling name can be built for it.
            if(parentDir == null)
                throw new InvalidOperationException("You cannot rename the root.");
            
            return new DirectoryInfo(Path.Combine(parentDir.FullName, sNewFileName));
        }


        public static void BackupExistingDirectory(DirectoryInfo di, string prefix = null, string suffix = null)
        {
            if (!di.Exists)
                return;

            // see https://github.com/dotnet/runtime/issues/18491
            di = new DirectoryInfo(di.FullName);

            if (string.IsNullOrWhiteSpace(prefix) && string.IsNullOrWhiteSpace(suffix))
                prefix = System.DateTime.Now.ToUnambiguousYear2MonthDayHour24MinSecString() + "_";

            DirectoryInfo newName = PrefixSuffixDirectory(di, prefix, suffix);
            di.MoveTo(newName.FullName);
        }


        public static void CopyFile(FileInfo src, FileInfo dest, bool overwrite, IReadOnlyRetrySpec retrySpec)
        {
            CopyFile(src, dest, overwrite, RetrySpec.From(retrySpec));
        }

        public static void CopyFile(FileInfo src, FileInfo dest, bool overwrite, RetrySpec retrySpec)
        {
            // The copy runs through the retry executor, so retrySpec decides how many attempts are
            // made and how long to wait between them.
            Commands.RetryingCommandExecuter rce
                = new Commands.RetryingCommandExecuter(new Commands.FileCopyCommand(src, dest, overwrite), retrySpec);

            rce.Execute();
        }

        public static class MappedDriveAndUncIO
        {
            private static class UncIO
            {
                [Flags]
                private enum FileSystemFeature : uint
                {
                    CaseSensitiveSearch = 0x00000001,
                    CasePreservedNames = 0x00000002,
                    UnicodeOnDisk = 0x00000004,
                    PersistentACLS = 0x00000008,
                    FileCompression = 0x00000010,
                    VolumeQuotas = 0x00000020,
                    SupportsSparseFiles = 0x00000040,
                    SupportsReparsePoints = 0x00000080,
                    VolumeIsCompressed = 0x00008000,
                    SupportsObjectIDs = 0x00010000,
                    SupportsEncryption = 0x00020000,
                    NamedStreams = 0x00040000,
                    ReadOnlyVolume = 0x00080000,
                    SequentialWriteOnce = 0x00100000,
                    SupportsTransactions = 0x00200000
                } ;

                [DllImport("Kernel32", CharSet = CharSet.Auto, SetLastError = true)]
                [return: MarshalAs(UnmanagedType.Bool)]
                private static extern bool GetDiskFreeSpaceEx(
                    string lpszPath,
                    ref long lpFreeBytesAvailable,
                    ref long lpTotalNumberOfBytes,
                    ref long lpTotalNumberOfFreeBytes);

                [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
                private static extern bool GetVolumeInformation(
                    string RootPathName, System.Text.StringBuilder VolumeNameBuffer, int VolumeNameSize,
                    out uint VolumeSerialNumber, out uint MaximumComponentLength,
                    out FileSystemFeature FileSystemFlags, System.Text.StringBuilder FileSystemNameBuffer,
                    int nFileSystemNameSize);


                private class VolumeInfoState
                {
                    public string VolumeName;
                    public string VolumeSerialNumber;
                }

                public static string GetVolumeSerialNumber(string unc)
                {
                    return GetVolumeInfoState(unc).VolumeSerialNumber;
                }

                public static long GetAvailableFreeSpace_bytes(string unc)
                {
                    var uncRootDirName = GetAssuredUncRootDir(unc);
                    long lpFreeBytesAvailable = 0;
                    long lpTotalNumberOfBytes = 0;
                    long lpTotalNumberOfFreeBytes = 0;

                    if (!GetDiskFreeSpaceEx(
                        uncRootDirName, ref lpFreeBytesAvailable, ref lpTotalNumberOfBytes, ref lpTotalNumberOfFreeBytes))
                        Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());

                    return lpFreeBytesAvailable;
                }

                public static DriveType GetDriveType(string path)
                {
                    // Every UNC path is reported as a network drive without asking the system.
                    return DriveType.Network;
                }

                public static string GetVolumeName(string unc)
                {
                    return GetVolumeInfoState(unc).VolumeName;
                }

                private static VolumeInfoState GetVolumeInfoState(string unc)
                {
                    var uncRootDirName = GetAssuredUncRootDir(unc);

                    // 261 characters is enough for a name of up to MAX_PATH (260) plus its
                    // terminating null.
                    const int bufSize = 261;
                    var sbVolumeName = new System.Text.StringBuilder(bufSize);
                    var sbFile = new System.Text.StringBuilder(bufSize);
                    uint volumeSerialNumber, maxComponentLength;
                    FileSystemFeature flags;

                    if (
                        !GetVolumeInformation(
                            uncRootDirName, sbVolumeName, sbVolumeName.Capacity, out volumeSerialNumber,
                            out maxComponentLength, out flags, sbFile, sbFile.Capacity))
                        Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());

                    return new VolumeInfoState
                           {
                               VolumeName = sbVolumeName.ToString(),
                               VolumeSerialNumber = volumeSerialNumber.ToString()
                           };
                }

                private static string GetAssuredUncRootDir(string unc)
                {
                    // The volume functions want a root ending in a separator, as in
                    // "\\server\share\".
                    return MappedDriveAndUncIO.EnsureDir(Path.GetPathRoot(unc));
                }
            }

            private static class MappedDriveIO
            {
                public static string GetVolumeSerialNumber(string path)
                {
                    // Windows' logical disks (WMI) are all that hold the serial; a drive without one
                    // gives an empty string, as below.
                    if (Path.DirectorySeparatorChar == '/')
                        return string.Empty;
                    using (var logical =
                        GetVolumeManagementObject(Path.GetPathRoot(path).Replace(@"\", null)))
                    {
                        // The property can be null, for example on a drive with no media, and is
                        // returned as an empty string.
                        var serial = logical["VolumeSerialNumber"];
                        if (serial == null)
                            return string.Empty;
                        return serial.ToString();
                    }
                }

                private static System.Management.ManagementObject GetVolumeManagementObject(string driveLetterColon)
                {
                    var logical = new System.Management.ManagementObject(@"Win32_LogicalDisk.DeviceID=""" +
                                                                         driveLetterColon +
                                                                         @"""");
                    logical.Get();
                    return logical;
                }


                public static long GetAvailableFreeSpace_bytes(string path)
                {
                    return GetDriveInfo(path).AvailableFreeSpace;
                }

                public static DriveType GetDriveType(string path)
                {
                    return GetDriveInfo(path).DriveType;
                }

                public static string GetVolumeName(string path)
                {
                    return GetDriveInfo(path).VolumeLabel;
                }

                private static DriveInfo GetDriveInfo(string path)
                {
                    return new DriveInfo(Path.GetPathRoot(path));
                }
            }

            private static void JustForToDo()
            {
            }

            // see if we need to call to the per-volume specific IO
            // otherwise, given that we have a backslash at the end,
            // we can pass it through as is and the P/Invoke will
            // accept it (tested).

            public static string GetVolumeSerialNumber(string path)
            {
                // UNC is checked first; a path that is neither UNC nor starts with a drive letter
                // throws UnexpectedCaseException.
                if (IsUnc(path))
                    return UncIO.GetVolumeSerialNumber(path);

                if (IsMappedDrive(path))
                    return MappedDriveIO.GetVolumeSerialNumber(path);
                
                throw GetNeitherUncNorMappedDriveEx(path);
            }

            public static long GetAvailableFreeSpace_bytes(string path)
            {
                if (IsUnc(path))
                    return UncIO.GetAvailableFreeSpace_bytes(path);

                if (IsMappedDrive(path))
                    return MappedDriveIO.GetAvailableFreeSpace_bytes(path);

                throw GetNeitherUncNorMappedDriveEx(path);
            }

            public static System.IO.DriveType GetDriveType(string path)
            {
                if (IsUnc(path))
                    return UncIO.GetDriveType(path);

                if (IsMappedDrive(path))
                    return MappedDriveIO.GetDriveType(path);

                throw GetNeitherUncNorMappedDriveEx(path);
            }

            public static string GetVolumeName(string path)
            {
                if (IsUnc(path))
                    return UncIO.GetVolumeName(path);

                if (IsMappedDrive(path))
                    return MappedDriveIO.GetVolumeName(path);

                throw GetNeitherUncNorMappedDriveEx(path);
            }

            public static bool IsUnc(string path)
            {
                return IsUncPath(path);
            }

            public static bool IsMappedDrive(string path)
            {
                if (path == null)
                    return false;
                if (path.Length == 0)
                    return false;
                // any nonempty string that just has the drive letter
                if (path.Length == 1 && char.IsLetter(path[0]))
                    return true;
                // A platform without drive letters roots every local path at its one drive, "/".
                if (path[0] == '/' && Path.DirectorySeparatorChar == '/')
                    return true;
                // Only the shape "X:" is checked; whether the drive exists or is actually mapped
                // is not.
                return ((path.Length > 1) && (char.IsLetter(path[0]) && (path[1] == ':')));
            }

            private static UnexpectedCaseException GetNeitherUncNorMappedDriveEx(string rootDir)
            {
                return new UnexpectedCaseException("{0} is neither a UNC nor mapped drive.", rootDir);
            }

            public static string EnsureDir(string s)
            {
                // Last() throws on an empty string, so s must be non-empty.
                if (s == null)
                    throw new System.ArgumentNullException();
                if (s.Last() == Path.DirectorySeparatorChar)
                    return s;
                return s + Path.DirectorySeparatorChar;
            }
        }

        public static class Asserts
        {
            /// <summary>
            ///     Checks that a file exists and  that we can
            ///     Read from it.
            ///     
            ///     @throws ApplicationException if the file name does not exist or
            ///     it is erronuous in some way.
            /// </summary>
            /// <param name="filename">The filename to check</param>
            public static void FileReadable(string filename)
            {
                //just check at the beginning, simple and obvious errors
                if (string.IsNullOrEmpty(filename))
                    throw new ApplicationException("Filename is not set.");
                if (filename.IndexOfAny(Path.GetInvalidPathChars()) > -1)
                    throw new ApplicationException("File path contains invalide characters.");
                if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(filename))))
                    throw new ApplicationException("File directory does not exist.");

                //check read access to the directory
                var fPermDir =
                    new System.Security.PermissionSet(System.Security.Permissions.PermissionState.None);
                var fpDir = new System.Security.Permissions.FileIOPermission(
                    System.Security.Permissions.FileIOPermissionAccess.Read,
                    Path.GetDirectoryName(Path.GetFullPath(filename)));
                fPermDir.AddPermission(fpDir);
                // The check compares declared code-access permissions with the AppDomain grant; it
                // does not read the file's ACLs, so a full-trust domain passes even when Windows
                // would refuse access.
                if (!fPermDir.IsSubsetOf(System.AppDomain.CurrentDomain.PermissionSet))
                    throw new ApplicationException("Directory is not accessible.");
                // A missing file throws here, so the block below always runs when reached.
                if (!File.Exists(Path.GetFullPath(filename)))
                    throw new ApplicationException("File does not exist.");

                //check read access to the file
                if (File.Exists(Path.GetFullPath(filename)))
                {
                    var fPermFile =
                        new System.Security.PermissionSet(System.Security.Permissions.PermissionState.None);
                    var fpFile = new System.Security.Permissions.FileIOPermission(
                        System.Security.Permissions.FileIOPermissionAccess.Read, Path.GetFullPath(filename));
                    fPermFile.AddPermission(fpFile);
                    if (!fPermFile.IsSubsetOf(System.AppDomain.CurrentDomain.PermissionSet))
                        throw new ApplicationException("File is not accessible.");
                }
            }


            /// <summary>
            ///     Checks that a file and its containing directory exist
            ///     and that we can write to the file. If the file does not
            ///     exist, the method throws an exception.
            ///     
            ///     @throws ApplicationException if the parameters are out of bounds or if
            ///     the file does not exist or it is out of bounds.
            /// </summary>
            /// <param name="filename">The filename to check</param>
            public static void FileWriteable(string filename)
            {
                //just check at the beginning, simple and obvious errors
                if (string.IsNullOrEmpty(filename))
                    throw new ApplicationException("Filename is not set.");
                if (filename.IndexOfAny(Path.GetInvalidPathChars()) > -1)
                    throw new ApplicationException("File path contains invalide characters.");
                if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(filename))))
                    throw new ApplicationException("File directory does not exist.");

                //check create file (create+write)
                var fPermDir =
                    new System.Security.PermissionSet(System.Security.Permissions.PermissionState.None);
                var fpDir = new System.Security.Permissions.FileIOPermission(
                    System.Security.Permissions.FileIOPermissionAccess.Write,
                    Path.GetDirectoryName(Path.GetFullPath(filename)));
                fPermDir.AddPermission(fpDir);
                if (!fPermDir.IsSubsetOf(System.AppDomain.CurrentDomain.PermissionSet))
                    throw new ApplicationException("Directory is not accessible.");
                // This method requires an existing file; FileCreatable covers files that do not
                // exist yet.
                if (!File.Exists(Path.GetFullPath(filename)))
                    throw new ApplicationException("File does not exist.");

                //check overwrite file (write only)
                if (File.Exists(Path.GetFullPath(filename)))
                {
                    var fPermFile =
                        new System.Security.PermissionSet(System.Security.Permissions.PermissionState.None);
                    var fpFile = new System.Security.Permissions.FileIOPermission(
                        System.Security.Permissions.FileIOPermissionAccess.Write, Path.GetFullPath(filename));
                    fPermFile.AddPermission(fpFile);
                    if (!fPermFile.IsSubsetOf(System.AppDomain.CurrentDomain.PermissionSet))
                        throw new ApplicationException("File is not accessible.");
                }
            }


            public static void FileCreatable(string filename, bool overwrite = false)
            {
                // check parameters

                // may not be null/empty
                if (string.IsNullOrEmpty(filename))
                    throw new SnIoFileNotCreatableException("The filename is not set.");

                // may not have invalid characters
                if (filename.IndexOfAny(Path.GetInvalidPathChars()) > -1)
                    throw new SnIoFileNotCreatableException("The file path contains invalid characters.");

                // parent dir must exist
                if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(filename))))
                    throw new SnIoFileNotCreatableException("The file folder does not exist.");

                // check if we can write to the parent dir
                var fPermDir =
                    new System.Security.PermissionSet(System.Security.Permissions.PermissionState.None);
                var fpDir = new System.Security.Permissions.FileIOPermission(
                    System.Security.Permissions.FileIOPermissionAccess.Write,
                    Path.GetDirectoryName(Path.GetFullPath(filename)));
                fPermDir.AddPermission(fpDir);
                if (!fPermDir.IsSubsetOf(AppDomain.CurrentDomain.PermissionSet))
                    throw new SnIoFileNotCreatableException(
                        "You do not have permissions to write to the selected folder. Please select another folder.");

                // if we're not allowed to overwrite an existing file
                if (File.Exists(Path.GetFullPath(filename)) && (overwrite == false))
                    throw new SnIoFileNotCreatableException("The file already exists and you have not allowed overwrite.");

                // if we're allowed to overwrite an existing file, see if we can write to it
                if (File.Exists(Path.GetFullPath(filename)) & (overwrite == true))
                {
                    var fPermFile =
                        new System.Security.PermissionSet(System.Security.Permissions.PermissionState.None);
                    var fpFile = new System.Security.Permissions.FileIOPermission(
                        System.Security.Permissions.FileIOPermissionAccess.Write, Path.GetFullPath(filename));
                    fPermFile.AddPermission(fpFile);
                    if (!fPermFile.IsSubsetOf(System.AppDomain.CurrentDomain.PermissionSet))
                        throw new SnIoFileNotCreatableException("The file is not accessible.");
                }
            }
        }

        public static class DirectoryAndFileBrowsing
        {
            private static string _DefaultInputDirectory;
            private static string[] _ExcludedInputDriveNames;
            private static string _DefaultOutputDirectory;
            private static string[] _ExcludedOutputDriveNames;

            public static string DefaultInputDirectory
            {
                get
                {
                    // A stored folder that no longer exists falls back to the Desktop, and to null
                    // when the Desktop is missing.
                    if (string.IsNullOrEmpty(_DefaultInputDirectory) || !Directory.Exists(_DefaultInputDirectory))
                    {
                        _DefaultInputDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                        if (!Directory.Exists(_DefaultInputDirectory))
                            _DefaultInputDirectory = null;
                    }
                    return _DefaultInputDirectory;
                }
                set { _DefaultInputDirectory = value; }
            }


            public static string[] ExcludedInputDriveNames
            {
                get { return _ExcludedInputDriveNames; }
                set { _ExcludedInputDriveNames = value; }
            }


            public static string DefaultOutputDirectory
            {
                get
                {
                    // Unlike the input default, the Desktop path is returned even if it does not
                    // exist.
                    if (string.IsNullOrEmpty(_DefaultOutputDirectory) || !Directory.Exists(_DefaultOutputDirectory))
                        _DefaultOutputDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    return _DefaultOutputDirectory;
                }
                set { _DefaultOutputDirectory = value; }
            }


            public static string[] ExcludedOutputDriveNames
            {
                get { return _ExcludedOutputDriveNames; }
                set { _ExcludedOutputDriveNames = value; }
            }


            /// <summary>
            ///     Gets the input directory
            /// </summary>
            /// <param name="lastDirectory">The last directory used</param>
            /// <param name="defaultDirectory">The default directory, null allowed</param>
            /// <returns>The directory that's best to use</returns>
            public static string GetInputDirectory(string lastDirectory, string defaultDirectory = null)
            {
                string directory = null;
                // With no qualifying drive the result stays null, however valid lastDirectory is.
                if (HasValidInputDrives())
                {
                    if (!string.IsNullOrEmpty(lastDirectory) && Directory.Exists(lastDirectory))
                        directory = lastDirectory;
                    else if (!string.IsNullOrEmpty(defaultDirectory) && Directory.Exists(defaultDirectory))
                        directory = defaultDirectory;
                    else
                        directory = DefaultInputDirectory; // already checked via DI.Set iff constructed.
                    // backup check for validity
                    directory = SetValidInputDriveDirectory(directory);
                }

                return directory;
            }


            /// <summary>
            ///     Gets the output directory
            /// </summary>
            /// <param name="lastDirectory">The last directory used</param>
            /// <param name="defaultDirectory">The default directory, null allowed</param>
            /// <returns>The directory that's best to use</returns>
            public static string GetOutputDirectory(string lastDirectory, string defaultDirectory = null)
            {
                string directory = null;
                if (HasValidOutputDrives())
                {
                    if (!string.IsNullOrEmpty(lastDirectory) && Directory.Exists(lastDirectory))
                        directory = lastDirectory;
                    else if (!string.IsNullOrEmpty(defaultDirectory) && Directory.Exists(defaultDirectory))
                        directory = defaultDirectory;
                    else
                        directory = DefaultOutputDirectory; // already checked via DI.Set iff constructed.
                    // backup check for validity
                    directory = SetValidOutputDriveDirectory(directory);
                }

                return directory;
            }


            /// <summary>
            ///     Gets the best filename for an input file, i.e. an existing file
            /// </summary>
            /// <param name="lastFileName">The last filename that there was used</param> 
            /// <param name="defaultDirectory">The default directory for this purpose, null is allowed</param>            
            /// <param name="noDirectory">If set, this will not contain the directory but only the plain filename</param>
            /// <returns>The filename or null</returns>
            public static string GetInputFileName(string lastFileName, string defaultDirectory = null, bool noDirectory = false)
            {
                string fileName = null;
                if (HasValidInputDrives())
                {
                    if (!string.IsNullOrEmpty(lastFileName) && File.Exists(lastFileName))
                        fileName = lastFileName;
                    // Runs even when lastFileName was rejected; a null name comes back as null, so
                    // an unusable last file yields null rather than a default file.
                    fileName = SetValidInputDriveFilename(fileName);
                    if (!String.IsNullOrEmpty(fileName) & noDirectory)
                        fileName = Path.GetFileName(fileName);
                }

                return fileName;
            }


            /// <summary>
            ///     Gets the best filename for an output file, i.e. an existing file
            /// </summary>
            /// <param name="lastFileName">The last filename that there was used</param> 
            /// <param name="defaultDirectory">The default directory for this purpose, null is allowed</param>                        
            /// <param name="noDirectory">If set, this will not contain the directory but only the plain filename</param>
            /// <returns>The filename or null</returns>
            public static string GetOutputFileName(string lastFileName, string defaultDirectory = null, bool noDirectory = false)
            {
                string fileName = null;
                if (HasValidOutputDrives())
                {
                    if (!string.IsNullOrEmpty(lastFileName))
                    {
                        // Only the folder must exist for an output file. Otherwise the plain file
                        // name is kept and moved into the default directory, then into
                        // DefaultOutputDirectory.
                        if (Directory.Exists(Path.GetDirectoryName(lastFileName)))
                            fileName = lastFileName;
                        else if (!string.IsNullOrEmpty(defaultDirectory) && Directory.Exists(defaultDirectory))
                            fileName = Path.Combine(defaultDirectory, Path.GetFileName(lastFileName));
                        else
                            fileName = Path.Combine(DefaultOutputDirectory, Path.GetFileName(lastFileName));
                    }
                    fileName = SetValidOutputDriveFilename(fileName);
                    if (!String.IsNullOrEmpty(fileName) & noDirectory)
                        fileName = Path.GetFileName(fileName);
                }

                return fileName;
            }


            /// <summary>
            ///     Sees if the file system has at least one file drive that
            ///     matches the input drive.
            /// </summary>
            /// <returns>True, if so, false otherwise</returns>
            public static bool HasValidInputDrives()
            {
                // null means no drive is excluded, so drives are not scanned at all.
                if (ExcludedInputDriveNames == null)
                    return true;

                // This enumeration and the one below are lazy; each call rescans the drives.
                var drives = GetReadableDrives(ExcludedInputDriveNames);
                if (drives != null && drives.Any())
                    return true;

                return false;
            }


            /// <summary>
            ///     Sees if the file system has at least one file drive that
            ///     matches the output ones
            /// </summary>
            /// <returns>True, if so, false otherwise</returns>
            public static bool HasValidOutputDrives()
            {
                if (ExcludedOutputDriveNames == null)
                    return true;

                var drives = GetWritableDrives(ExcludedOutputDriveNames);
                if (drives != null && drives.Any())
                    return true;

                return false;
            }


            /// <summary>
            ///     See if the directory supplied has an acceptable drive in it
            /// </summary>
            /// <param name="directory">The directory path</param>
            private static string SetValidInputDriveDirectory(string directory)
            {
                if (ExcludedInputDriveNames == null) return directory;

                var drives = GetReadableDrives(ExcludedInputDriveNames);
                // A directory on a qualifying drive is kept; otherwise the first drive found
                // replaces the supplied directory, so the result is a drive root such as "C:\".
                var root = string.IsNullOrEmpty(directory) ? null : Path.GetPathRoot(directory);
                if (drives != null && !string.IsNullOrEmpty(root) && drives.Contains(root, StringComparer.OrdinalIgnoreCase))
                    return directory;
                if (drives != null && drives.Any())
                    return drives.First();

                return null;
            }


            /// <summary>
            ///     See if the directory supplied has an acceptable drive in it
            /// </summary>
            /// <param name="directory">The directory path</param>
            private static string SetValidOutputDriveDirectory(string directory)
            {
                if (ExcludedOutputDriveNames == null) return directory;

                // A directory on a qualifying drive is kept; otherwise the first drive found
                // replaces the supplied directory, so the result is a drive root.
                var drives = GetWritableDrives(ExcludedOutputDriveNames);
                var root = string.IsNullOrEmpty(directory) ? null : Path.GetPathRoot(directory);
                if (drives != null && !string.IsNullOrEmpty(root) && drives.Contains(root, StringComparer.OrdinalIgnoreCase))
                    return directory;
                if (drives != null && drives.Any())
                    return drives.First();

                return null;
            }


            /// <summary>
            ///     See if the filename supplied has an acceptable drive for input in it 
            /// </summary>
            /// <param name="filename">The filename with the path</param>
            private static string SetValidInputDriveFilename(string filename)
            {
                if (!string.IsNullOrEmpty(filename))
                {
                    var directory = SetValidInputDriveDirectory(Path.GetDirectoryName(filename));
                    var file = Path.GetFileName(filename);
                    // directory is null when no readable drive is left, and Path.Combine throws on
                    // a null argument; callers reach this only after HasValidInputDrives returned
                    // true.
                    var realFilename = Path.Combine(directory, file);
                    if (File.Exists(realFilename))
                        return realFilename;
                }

                return null;
            }


            /// <summary>
            ///     See if the filename supplied has an acceptable drive for output in it 
            /// </summary>
            /// <param name="filename">The filename with the path</param>
            private static string SetValidOutputDriveFilename(string filename)
            {
                if (!string.IsNullOrEmpty(filename))
                {
                    var directory = SetValidOutputDriveDirectory(Path.GetDirectoryName(filename));
                    var file = Path.GetFileName(filename);
                    // Unlike the input variant, the combined name is returned without an existence
                    // check, since an output file need not exist yet.
                    return Path.Combine(directory, file);
                }

                return null;
            }
        }

    }
}
