/*
 * Turns archive-job task rows from the LinqToSql layer into domain task objects, copying their
 * archive job, job, vessel, plate map and scan-time keys. The copy tasks also get the relative
 * file names they must copy. These are found by resolving a folder path through the SpecialIO
 * helper and reading it with a fresh ArchiveJobRepositoryTaskCreatorIO. File filters and the demo
 * flag are passed to that helper unchanged, while the database and plate map tasks carry only
 * keys.
 */
using LinqToSql = Solletra.IncuCyte.Models.Data.LinqToSql;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IO;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Solletra.IncuCyte.Repositories.Locals.ArchiveJobs
{
  public class ArchiveJobRepositoryTaskCreator
  {
    /// <summary>
    /// Resolves scan, vessel, job and mask folder paths; the constructor asserts it is not null, so
    /// every method uses it without a check.
    /// </summary>
    private IncuCyte.IO.SpecialIO Sio;

    public ArchiveJobRepositoryTaskCreator(IncuCyte.IO.SpecialIO aSio)
    {
      SnAssert.NotNull(aSio);

      Sio = aSio;
    }

    #region public ArchiveJobRepositoryTaskCreator methods

    #region archive-job tasks

    /// <summary>
    /// The file list is read from disk when the task is created, so it reflects the scan folder as
    /// it is now, not as it was when the task row was written.
    /// </summary>
    public CopyScanDirTask CreateCopyScanDirTask(LinqToSql.Archiving.CopyScanDirTask taskE)
    {
      var task = new CopyScanDirTask
      {
        ArchiveJobID = taskE.ArchiveJobID,
        ScanDateTime = new ScanDateTimeState(taskE.ScanDateTime),
        RelativeFileNames = CollectCopyScanDirTaskRelativeFilenames(taskE.ScanDateTime),
      };

      return task;
    }

    /// <summary>
    /// Lists the archivable files of a scan folder as names relative to that folder: top-level
    /// files by bare name, then files of its Cal subfolder prefixed with "Cal/". A folder that does
    /// not exist contributes nothing, and with neither present the list is empty.
    /// </summary>
    public List<string> CollectCopyScanDirTaskRelativeFilenames(
      System.DateTime sdt)
    {
      var result = new List<string>();

      var scanFolderPath = Sio.FormScanFolderPath(sdt);
      var scanDI = new SnDirectoryInfo(scanFolderPath);
      var ccIO = new ArchiveJobRepositoryTaskCreatorIO();

      if (scanDI.Exists)
      {
        // Replaces the empty list, so the Cal names added below come after the top-level names.
        result = ccIO.GetArchivableFiles(scanDI, "*").Select(fi => fi.Name).ToList();
      }

      var calDI = scanDI = new SnDirectoryInfo(Path.Combine(scanFolderPath, "Cal"));

      if (calDI.Exists)
      {
        var calFilenames = ccIO.GetArchivableFiles(calDI, "*").Select(
          fi => FormCopyScanDirTaskRelativeFilename(fi)).ToList();

        result.AddRange(calFilenames);
      }

      return result;
    }

    /// <summary>
    /// Builds the Cal-relative name with a forward slash whatever the platform separator; a file
    /// named img.png gives Cal/img.png.
    /// </summary>
    private string FormCopyScanDirTaskRelativeFilename(ISnFileInfo fi)
    {
      var result = "{0}{1}{2}".FormatSafe("Cal", '/', fi.Name);

      return result;
    }

    public CopyScanVesselDirTask CreateCopyScanVesselDirTask(
      LinqToSql.Archiving.CopyScanVesselDirTask taskE,
      IEnumerable<string> fileFilters,
      bool isDemo)
    {
      var result = new CopyScanVesselDirTask()
      {
        ArchiveJobID = taskE.ArchiveJobID,
        ScanDateTime = new ScanDateTimeState(taskE.ScanDateTime),
        VesselID = taskE.VesselID,
      };

      var dirPath = Sio.FormScanVesselFolderPath(taskE.ScanDateTime, taskE.VesselID);
      var di = new SnDirectoryInfo(dirPath);
      var ccIO = new ArchiveJobRepositoryTaskCreatorIO();

      // The helper is handed the task's own RelativeFileNames collection to load into, instead of
      // returning a list as the scan-folder method does.
      ccIO.LoadRelativeFileNames_CopyScanVessel(
        di, result.RelativeFileNames, fileFilters, isDemo);

      return result;
    }

    public CopyJobScanDirTask CreateCopyJobScanDirTask(
      LinqToSql.Archiving.CopyJobScanDirTask taskE, IEnumerable<string> fileFilters)
    {
      var result = new CopyJobScanDirTask()
      {
        ArchiveJobID = taskE.ArchiveJobID,

        JobID = taskE.JobID,
        ScanDateTime = new ScanDateTimeState(taskE.ScanDateTime)
      };

      var di = new SnDirectoryInfo(Sio.FormAlysJobScanFolderPath(taskE.JobID, taskE.ScanDateTime));
      var ccIO = new ArchiveJobRepositoryTaskCreatorIO();

      ccIO.LoadRelativeFileNames_CopyJobScan(di, result.RelativeFileNames, fileFilters);

      return result;
    }

    public CopySwimDirTask CreateCopySwimDirTask(
      LinqToSql.Archiving.CopySwimDirTask taskE, IEnumerable<string> fileFilters)
    {
      var result = new CopySwimDirTask()
      {
        ArchiveJobID = taskE.ArchiveJobID,
        JobID = taskE.JobID,
      };

      var di = new SnDirectoryInfo(Sio.FormScratchWoundInitialMaskFolderPath(taskE.JobID));
      var ccIO = new ArchiveJobRepositoryTaskCreatorIO();

      ccIO.LoadRelativeFileNames_CopySwimDir(di, result.RelativeFileNames, fileFilters);

      return result;
    }

    public CopyJobDbTask CreateCopyJobDbTask(LinqToSql.Archiving.CopyJobDbTask taskE)
    {
      var task = new CopyJobDbTask()
      {
        ArchiveJobID = taskE.ArchiveJobID,
        JobID = taskE.JobID
      };

      return task;
    }

    public CopyPlateMapTask CreateCopyPlateMapTask(LinqToSql.Archiving.CopyPlateMapTask taskE)
    {
      var task = new CopyPlateMapTask()
      {
        ArchiveJobID = taskE.ArchiveJobID,

        VesselID = taskE.VesselID,
        PlateMapID = taskE.PlateMapID
      };

      return task;
    }

    #endregion

    #endregion

  }
}
