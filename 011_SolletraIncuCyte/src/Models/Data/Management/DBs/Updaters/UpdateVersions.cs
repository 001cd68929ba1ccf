using System;
using System.IO;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters
{
    /// <summary>
    /// a file to be updated
    /// an in place update is an "otherwise valid" db, that needs to be further updated.
    /// a pre update backup is simply a name; there already exists that file
    /// </summary>
    public class UpdateFileName
    {
        /// <summary>
        /// Also a file-name prefix; backups look like PreUpdateBackup-&lt;version&gt;-&lt;source
        /// name&gt;.
        /// </summary>
        public const string PreUpdateBackup = "PreUpdateBackup";


        public UpdateFileName(string aSourceFullFileName)
            : this(aSourceFullFileName, DbSetUpdater.CurrentUpdateVersion)
        { }


        public UpdateFileName(string aSourceFullFileName, string aUpdateVersion)
        {
            SourceFileName = new FileInfo(aSourceFullFileName);
            UpdateVersion = aUpdateVersion;
            // Names come from the source name and version, e.g. "2.0 A" and "x.sdf" give
            // InPlaceUpdate-2.0A-x.sdf beside the source.
            InPlaceUpdateFileName = new FileInfo(GetInPlaceUpdateFullFileName(SourceFileName, UpdateVersion));
            PreUpdateBackupFileName = new FileInfo(GetPreUpdateBackupFullFileName(SourceFileName, UpdateVersion));
        }


        public FileInfo SourceFileName { get; private set; } //E.g. "200603271238.db"

        public string UpdateVersion { get; private set; }

        public FileInfo InPlaceUpdateFileName { get; private set; }

        public FileInfo PreUpdateBackupFileName { get; private set; }


        public void CreateInPlaceUpdateFile()
        {
            File.Copy(SourceFileName.FullName, InPlaceUpdateFileName.FullName, true);
        }


        /// <summary>
        /// The Inplaceupdate is now a valid file. Promote it
        /// </summary>
        public bool FinalizeInPlaceUpdate()
        {
            if (!File.Exists(InPlaceUpdateFileName.FullName))
            {
                return false;
            }
            // Backups of every version are removed first so only the backup of this update
            // remains.
            DeleteAnyPreUpdateBackups(); //Get rid of any version
            // Backup is copied from the source before the source is replaced, so it holds the
            // pre-update content.
            CreatePreUpdateBackup();
            PromoteInPlaceUpdateToInUse();
            return true;
        }


        private void DeleteAnyPreUpdateBackups() //they could have different versions
        {
            string searchFilter = GetAnyVersionPreUpdateBackupFileNameSearchFilter(SourceFileName.Name);
            foreach (var filename in Directory.EnumerateFiles(SourceFileName.DirectoryName, searchFilter, SearchOption.TopDirectoryOnly))
            {
                // A file still locked is retried; the arguments set the retry count and delay.
                SnIO.DeleteFile(filename, 2, 200); //There may be more than one, too
            }
        }


        private void CreatePreUpdateBackup()
        {
            File.Copy(SourceFileName.FullName, PreUpdateBackupFileName.FullName, true);
        }


        private void PromoteInPlaceUpdateToInUse()
        {
            if (!File.Exists(InPlaceUpdateFileName.FullName))
            {
                return;
            }
            // File.Move cannot overwrite, so the source must go first; a failure between these two
            // calls leaves no file at the source path.
            File.Delete(SourceFileName.FullName);
            File.Move(InPlaceUpdateFileName.FullName, SourceFileName.FullName);
        }


        public static string GetPreUpdateBackupFullFileName(FileInfo source, string updateVersion)
        {
            return GetUpdateFullFileName(source, PreUpdateBackup, updateVersion);
        }


        /// <summary>
        /// This might match the revert filenames, etc, too--so when we *delete* we want to be careful
        /// </summary>
        public static string GetAnyVersionPreUpdateBackupFileNameSearchFilter(string sourceFileName)
        {
            // The "*" in the version slot matches any version for this source name.
            return GetUpdateFileName(sourceFileName, PreUpdateBackup, "*");
        }


        public static string GetInPlaceUpdateFullFileName(FileInfo source, string updateVersion)
        {
            return GetUpdateFullFileName(source, "InPlaceUpdate", updateVersion);
        }


        public static string GetUpdateFullFileName(FileInfo source, string prefix, string updateVersion)
        {
            // Spaces are stripped so the version fits safely in a file name.
            updateVersion = updateVersion.Replace(" ", null);
            string fullName = GetUpdateFileName(source.Name, prefix, updateVersion);
            return "{0}{1}{2}".FormatSafe(source.DirectoryName, Path.DirectorySeparatorChar, fullName); //Directory of source
        }


        /// <summary>
        /// E.g. Revert-2007_10_21-IncucyteDB
        /// Note: 12/25/2007--since we will not have files that refer to old DB formats, this will not
        /// be used for revert.
        /// </summary>
        /// <param name="sourceFileName">E.g. InPlaceUpdate-2007_10_21-IncucyteDB</param>
        private static string GetUpdateFileName(string sourceFileName, string prefix, string updateVersion)
        {
            updateVersion = updateVersion.Replace(" ", null);
            return "{0}-{1}-{2}".FormatSafe(prefix, updateVersion, sourceFileName);
        }
    }

    

    public class UpdateFileNameExt : UpdateFileName
    {
        public static string GetRevertUpdateFullFileName(FileInfo source, string updateVersion)
        {
            return GetUpdateFullFileName(source, "Revert", updateVersion);
        }


        public UpdateFileNameExt(string aSourceFullFileName, string aUpdateVersion)
            : base(aSourceFullFileName, aUpdateVersion)
        { }


        public bool RevertPreUpdateToInUse(bool saveReversion)
        {
            // Without a backup nothing changes and false is returned.
            if (!PreUpdateBackupFileName.Exists)
            {
                return false;
            }

            string revertPath = GetRevertUpdateFullFileName(SourceFileName, UpdateVersion);
            if (File.Exists(revertPath))
            {
                File.Delete(revertPath);
            }
            // Non-short-circuit '&', so both sides are evaluated; the current file is kept as
            // Revert-<version>-<name> only when asked.
            if (SourceFileName.Exists & saveReversion)
            {
                File.Move(SourceFileName.FullName, revertPath);
            }
            else if (SourceFileName.Exists)
            {
                File.Delete(SourceFileName.FullName);
            }
            // FileInfo.Exists is cached from construction and is not refreshed by these moves.
            if (PreUpdateBackupFileName.Exists)
            {
                File.Move(PreUpdateBackupFileName.FullName, SourceFileName.FullName);
            }
            return true;
        }
    }

    public class FinalizationFailedUpdateFileName
    {
        public UpdateFileName FileName { get; private set; }
        public Exception Ex { get; private set; }
        public FinalizationFailedUpdateFileName(UpdateFileName aName, Exception aEx)
        {
            // Both the name and the exception are required.
            SnAssert.NotNull(aName, aEx);

            FileName = aName;
            Ex = aEx;
        }
    }
}
