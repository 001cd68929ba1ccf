/*
 * Reads data out of a proc def export file. Each public method first brings the export file itself
 * up to date in place. It then copies the file into a scratch archive folder under the caller's
 * temp directory and opens that copy through the archive repository. It reads one item: the name,
 * the full state, or the export metadata. The scratch folder is deleted when the using block ends.
 */
using System.IO;
using Solletra.IncuCyte.Models.Data.Management;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.Currentifiables;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IO;
using Solletra.IO.Deleting;
using Solletra.IncuCyte.IO;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ImportExports
{
    public class ProcDefExportLoader
    {
        private FileInfo ExportFile;
        public ProcDefExportLoader(FileInfo fi)
        {
            SnAssert.NotNull(fi);
            ExportFile = fi;
        }
        public string LoadName(DirectoryInfo tempDir)
        {
            SnIO.Asserts.FileReadable(ExportFile.FullName);
            BeCurrent();
            // The using block disposes the wrapper even when loading throws, so the scratch folder
            // holding the copy is removed on every path out.
            using (DirectoryInfoDeleteOnDispose tempPathToEventuallyDelete = CreateExportFileWorkingCopyInArchivePath(tempDir))
            {
                SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySetBehaviors exportTemplate = new SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySetBehaviors(tempPathToEventuallyDelete.Value.FullName);
                return exportTemplate.LoadExportedProcDefName();
            }
        }
        public ProcDefState LoadState(DirectoryInfo tempDir)
        {
            SnIO.Asserts.FileReadable(ExportFile.FullName);
            BeCurrent();
            using (DirectoryInfoDeleteOnDispose tempPathToEventuallyDelete = CreateExportFileWorkingCopyInArchivePath(tempDir))
            {
                SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySetBehaviors exportTemplate = new SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySetBehaviors(tempPathToEventuallyDelete.Value.FullName);
                return exportTemplate.LoadExportedProcDef();
            }
        }

        /// <summary>
        /// Unlike the two loaders, this has no readable-file assertion before BeCurrent runs.
        /// </summary>
        public ProcDefExportMeta GetExportMeta(DirectoryInfo tempDir)
        {
            BeCurrent();
            using (DirectoryInfoDeleteOnDispose tempPathToEventuallyDelete = CreateExportFileWorkingCopyInArchivePath(tempDir))
            {
                SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySetBehaviors exportTemplate = new SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySetBehaviors(tempPathToEventuallyDelete.Value.FullName);
                return exportTemplate.GetProcDefExportMeta();
            }
        }

        /// <summary>
        /// Builds the archive layout under tempDir/SnProcDefExportTemp, creates the database file's
        /// folder and overwrites any earlier copy. It clears the read-only attribute so the copy is
        /// writable even if the export file is marked read-only. The returned wrapper owns the
        /// whole scratch folder, not just the file.
        /// </summary>
        private DirectoryInfoDeleteOnDispose CreateExportFileWorkingCopyInArchivePath(DirectoryInfo tempDir)
        {
            string tempPath = tempDir.FullName;
            string tempDirName = "SnProcDefExportTemp";
            DirectoryInfo tempDirInfo = new DirectoryInfo(System.IO.Path.Combine(tempPath, tempDirName));
            string archIncuCyteDB = SpecialIO.CreateForArchive(tempDirInfo.FullName).Files.ArchIncuCyteDB;
            FileInfo fiArchIncuCyteDB = new FileInfo(archIncuCyteDB);
            fiArchIncuCyteDB.Directory.Create();
            ExportFile.CopyTo(archIncuCyteDB, true);
            fiArchIncuCyteDB.IsReadOnly = false;
            return new DirectoryInfoDeleteOnDispose(tempDirInfo);
        }

        protected UpdateDoSkipSet UpdateDoSkips { get; private set; }
        /// <summary>
        /// Runs the export-template updater against the original file, so the file is brought
        /// current before any copy of it is made.
        /// </summary>
        private void BeCurrent()
        {
            UpdatableCurrentifier.CreateProcDefExportTemplate(ExportFile).BeCurrent();
        }
    }
}
