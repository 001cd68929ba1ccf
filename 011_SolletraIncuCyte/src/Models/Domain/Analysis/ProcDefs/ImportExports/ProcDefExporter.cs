using System.IO;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.Currentifiables;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ImportExports
{
    /// <summary>
    /// Writes one definition into a standalone database file built from a template.
    /// </summary>
    public static class ProcDefExporter
    {
        public static void ExportProcDef(ProcDef val, FileInfo exportTemplate, FileInfo userSpecifiedExportFile, IIcID exportSourceID)
        {
            // The read-only flag is cleared first so that Delete does not fail on a read-only
            // file.
            if (userSpecifiedExportFile.Exists)
            {
                userSpecifiedExportFile.Attributes = FileAttributes.Normal;
                userSpecifiedExportFile.Delete();
            }
            SnIO.Asserts.FileCreatable(userSpecifiedExportFile.FullName);
            DirectoryInfo userSpecifiedExportDir = userSpecifiedExportFile.Directory;
            string tempDirName = "SnProcDefExportTemp";
            string tempDirPath = Path.Combine(userSpecifiedExportDir.FullName, tempDirName);
            // Recorded so that a temp folder already there before the export is left in place
            // afterwards.
            bool tempDirPreexists = Directory.Exists(tempDirPath);

            ArchivePathSet pathSet = SpecialIO.CreateForArchive(tempDirPath);
            string archIncuCyteDB = pathSet.Files.ArchIncuCyteDB;
            FileInfo fiArchIncuCyteDB = new FileInfo(archIncuCyteDB);
            fiArchIncuCyteDB.Directory.Create();
            // The template is copied and brought to the current schema before any data is written
            // into it.
            File.Copy(exportTemplate.FullName, archIncuCyteDB, true);

            UpdatableCurrentifier.CreateProcDefExportTemplate(fiArchIncuCyteDB).BeCurrent();
            SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySetBehaviors repSet = new SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySetBehaviors(
                tempDirPath);
            repSet.ExportProcDef(val.ToProcDefState(), exportSourceID);
            // The output file is written only after the definition is stored, so a failure earlier
            // leaves no output file.
            File.Copy(archIncuCyteDB, userSpecifiedExportFile.FullName, true);
            if (tempDirPreexists == false)
            {
                SnIO.DeleteDir(tempDirPath, 2, 200);
            }
        }
    }
}
