/*
 * Performs the same archive file selection as the ISnDirectoryInfo-based creator, but directly on
 * System.IO DirectoryInfo and FileInfo. Files come from the top directory only and are kept unless
 * they are Hidden or Offline. LoadRelativeFileNames either takes every file or runs one search per
 * pattern. Each pattern is one of the caller's, AlysJobScanDB.sdf, or, depending on flags, *.xml,
 * *.ehf and *.jpg. The _CopyScanVessel, _CopyJobScan and _CopySwimDir wrappers only choose those
 * flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Solletra.IncuCyte.Repositories.Locals.ArchiveJobs
{
  public class ArchiveJobRepositoryTaskCreatorIO2
  {
    public IEnumerable<FileInfo> GetArchivableFiles(DirectoryInfo di, String searchPattern = "*")
    {
      // Both calls are lazy, so the file system is queried when the result is enumerated, inside
      // AddRange.
      return di.EnumerateFiles(searchPattern, SearchOption.TopDirectoryOnly).Where(fi => this.IsCopyable(fi));
    }

    public Boolean IsCopyable(FileInfo fi)
    {
      // lock faults may also be copyable
      Boolean isHidden = (fi.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden;
      // Only the Hidden and Offline bits decide copyability. Any other attribute combination
      // passes.
      Boolean isNotAvailableOffline = (fi.Attributes & FileAttributes.Offline) == FileAttributes.Offline;
      return !isHidden && !isNotAvailableOffline;
    }

    public IEnumerable<String> ConcatHistogramFilters(IEnumerable<String> fileFilters)
    {
      return fileFilters.Concat(new String[] { "*.ehf" });
    }

    public IEnumerable<String> ConcatXmlFilters(IEnumerable<String> fileFilters)
    {
      return fileFilters.Concat(new String[] { "*.xml" });
    }

    public IEnumerable<String> ConcatImageLockFaults(IEnumerable<String> fileFilters)
    {
      return fileFilters.Concat(new String[] { "*.jpg" });
    }

    public IEnumerable<String> ConcatAlysJobScanDB(IEnumerable<String> fileFilters)
    {
      return fileFilters.Concat(new String[] { "AlysJobScanDB.sdf" });
    }

    public void LoadRelativeFileNames_CopyScanVessel(DirectoryInfo di, List<String> relativeFileNames, IEnumerable<String> fileFilters, Boolean isDemo)
    {
      // Demo mode leaves out the lock-fault *.jpg pattern. Everything else about a vessel scan is
      // the same.
      var includeImageLockfaults = !isDemo;
      this.LoadRelativeFileNames(di, relativeFileNames, fileFilters, true, true, includeImageLockfaults);
    }

    public void LoadRelativeFileNames_CopyJobScan(DirectoryInfo di, List<String> relativeFileNames, IEnumerable<String> fileFilters)
    {
      this.LoadRelativeFileNames(di, relativeFileNames, fileFilters, true, false, false);
    }

    public void LoadRelativeFileNames_CopySwimDir(DirectoryInfo di, List<String> relativeFileNames, IEnumerable<String> fileFilters)
    {
      this.LoadRelativeFileNames(di, relativeFileNames, fileFilters, false, false, false);
    }

    public void LoadRelativeFileNames(DirectoryInfo di, List<String> relativeFileNames, IEnumerable<String> fileFilters,
      Boolean includeHistogramsWithAnyFilters, Boolean includeXml, Boolean includeImageLockfaults)
    {
      // A nonexistent directory leaves relativeFileNames unchanged.
      if (di.Exists)
      {
        // Extras are appended only to a non-empty caller filter list. The unfiltered branch
        // already finds them through '*'.
        if (fileFilters != null && fileFilters.Any())
        {
          fileFilters = this.ConcatAlysJobScanDB(fileFilters);
          if (includeXml) { fileFilters = this.ConcatXmlFilters(fileFilters); }
          if (includeHistogramsWithAnyFilters) { fileFilters = this.ConcatHistogramFilters(fileFilters); }
          if (includeImageLockfaults) { fileFilters = this.ConcatImageLockFaults(fileFilters); }
          // Each pattern is a separate search, so a file matching more than one pattern is listed
          // more than once.
          foreach (String r in fileFilters)
          {
            relativeFileNames.AddRange(this.GetArchivableFiles(di, r).Select(fi => fi.Name));
          }
        }
        else
        {
          // With null or empty filters, every copyable top-level file name is added.
          relativeFileNames.AddRange(this.GetArchivableFiles(di).Select(fi => fi.Name));
        }
      }
    }

  }
}
