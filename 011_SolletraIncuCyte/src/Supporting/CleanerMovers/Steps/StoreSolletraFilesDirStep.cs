/*
 * DoItImpl works in three phases, timed one after another. The device folder is first moved to the
 * storage directory. A new folder is then created and Cal is copied back into it from the moved
 * copy. Finally every top-level subfolder name of the moved copy is recreated. Each phase fills
 * one nullable TimeSpan field, and a phase that was not reached leaves its field null, so the
 * success status lists only the finished phases.
 */
using Solletra.DateTimeManagement;
using Solletra.IO;
using Solletra.IncuCyte.IO;
using System;
using System.IO;
using System.Text;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
    /// <summary>
    /// Moves the whole SolletraFiles folder aside, then rebuilds an empty skeleton in its place
    /// that keeps only the Cal contents.
    /// </summary>
    public class StoreSolletraFilesDirStep : CleanerMoverStep
    {
        public StoreSolletraFilesDirStep(DirectoryInfo aStorageDir)
        {
            SnAssert.NotNull(aStorageDir);
            SolletraFilesStorageDir = aStorageDir;
        }

        public DirectoryInfo SolletraFilesStorageDir
        {
            get;
            private set;
        }

        public override string FriendlyName
        {
            get { return String.Format("Storing SolletraFiles folder as {0}", SolletraFilesStorageDir); }
        }

        /// <summary>
        /// Each stays null until its phase finishes, which lets a failed run show how far it got.
        /// </summary>
        TimeSpan? MoveSolletraFiles;
        TimeSpan? CopyCalBack;
        TimeSpan? ReCreateSolletraFilesTopDirs;

        protected override string GetTaskSpecificSuccessStatus()
        {
            StringBuilder sb = new StringBuilder();
            // Example: if only the move finished, the status text is "
            // MoveSolletraFiles=00:00:02".
            bool b1 = AppendNamedTimeSpan("MoveSolletraFiles", MoveSolletraFiles, sb);
            bool b2 = AppendNamedTimeSpan("CopyCalBack", CopyCalBack, sb);
            bool b3 = AppendNamedTimeSpan("ReCreateSolletraFilesTopDirs", ReCreateSolletraFilesTopDirs, sb);
            if (b1 || b2 || b3)
            {
                return sb.ToString();
            }
            return null;
        }

        bool AppendNamedTimeSpan(string name, TimeSpan? val, StringBuilder sb)
        {
            if (val.HasValue)
            {
                sb.Append(string.Format(" {0}={1}", name, val));
                return true;
            }
            return false;
        }

        protected override void DoItImpl()
        {
            SpecialFolders t = SpecialFolders.CreateForLocalDevice();
            SpecialFolders current = CreateSolletraFilesStorageSpecialFolders(SolletraFilesStorageDir);
            SnStopwatch w = new SnStopwatch();
            // Directory.Move throws when the destination already exists, so a reused storage
            // directory fails the step before anything changes.
            Directory.Move(t.SolletraFiles, this.SolletraFilesStorageDir.FullName);
            MoveSolletraFiles = w.ElapsedSinceLastCheck;
            Directory.CreateDirectory(t.SolletraFiles);
            SnIO.CopyDirectory(new DirectoryInfo(current.Cal), new DirectoryInfo(t.Cal), true);
            CopyCalBack = w.ElapsedSinceLastCheck;
            // Only first-level names are recreated, so they all come back empty except Cal, which
            // already holds its copy; CreateDirectory leaves an existing folder as it is.
            foreach (string x in Directory.GetDirectories(this.SolletraFilesStorageDir.FullName, "*", SearchOption.TopDirectoryOnly))
            {
                DirectoryInfo d = new DirectoryInfo(x);
                Directory.CreateDirectory(Path.Combine(t.SolletraFiles, d.Name));
            }
            ReCreateSolletraFilesTopDirs = w.ElapsedSinceLastCheck;
        }
    }
}
