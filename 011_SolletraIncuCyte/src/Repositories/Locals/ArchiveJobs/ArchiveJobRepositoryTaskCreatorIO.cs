/*
 * Gathers the names of files to archive from a single directory, without subfolders, skipping
 * hidden and offline files. LoadRelativeFileNames builds the search patterns. With no caller
 * patterns it takes every file. Otherwise it appends AlysJobScanDB.sdf, plus *.xml, *.ehf and
 * *.jpg according to flags, to the caller's patterns and runs one search per pattern. The three
 * LoadRelativeFileNames_ wrappers fix those flags for vessel scans, job scans and swim folders.
 * Work goes through the ISnDirectoryInfo and ISnFileInfo abstractions.
 */
using Solletra.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Solletra.IncuCyte.Repositories.Locals.ArchiveJobs
{
  public class ArchiveJobRepositoryTaskCreatorIO
  {
    public IEnumerable<ISnFileInfo> GetArchivableFiles(ISnDirectoryInfo di, String searchPattern = "*")
    {
      // Both EnumerateFiles and Where are lazy, so the directory is only read when the caller
      // enumerates the result.
      return di.EnumerateFiles(searchPattern, SearchOption.TopDirectoryOnly).Where(fi => IsCopyable(fi));
    }

    public Boolean IsCopyable(ISnFileInfo fi)
    {
      // lock faults may also be copyable
      Boolean isHidden = (fi.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden;
      // A file is copyable unless its Hidden or Offline attribute is set. All other attributes are
      // ignored.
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

    public void LoadRelativeFileNames_CopyScanVessel(ISnDirectoryInfo di, List<String> relativeFileNames, IEnumerable<String> fileFilters, Boolean isDemo)
    {
      // Image lock-fault *.jpg files are included only outside demo mode. Vessel scans always add
      // *.xml and *.ehf.
      var includeImageLockfaults = !isDemo;
      this.LoadRelativeFileNames(di, relativeFileNames, fileFilters, true, true, includeImageLockfaults);
    }

    public void LoadRelativeFileNames_CopyJobScan(ISnDirectoryInfo di, List<String> relativeFileNames, IEnumerable<String> fileFilters)
    {
      this.LoadRelativeFileNames(di, relativeFileNames, fileFilters, true, false, false);
    }

    public void LoadRelativeFileNames_CopySwimDir(ISnDirectoryInfo di, List<String> relativeFileNames, IEnumerable<String> fileFilters)
    {
      this.LoadRelativeFileNames(di, relativeFileNames, fileFilters, false, false, false);
    }

    public void LoadRelativeFileNames(ISnDirectoryInfo di, List<String> relativeFileNames, IEnumerable<String> fileFilters,
      Boolean includeHistogramsWithAnyFilters, Boolean includeXml, Boolean includeImageLockfaults)
    {
      // A missing directory adds nothing and throws nothing.
      if (di.Exists)
      {
        // The extra patterns are added only when the caller gave patterns. With none, the single
        // default '*' search already covers those files.
        if (fileFilters != null && fileFilters.Any())
        {
          fileFilters = this.ConcatAlysJobScanDB(fileFilters);
          if (includeXml) { fileFilters = this.ConcatXmlFilters(fileFilters); }
          if (includeHistogramsWithAnyFilters) { fileFilters = this.ConcatHistogramFilters(fileFilters); }
          if (includeImageLockfaults) { fileFilters = this.ConcatImageLockFaults(fileFilters); }
          // Results are appended, not merged. A file matched by two patterns, such as a caller's
          // '*.xml' plus the added one, appears twice in the list.
          foreach (String r in fileFilters)
          {
            // Only bare names relative to di are added. Whatever the caller's list already held is
            // kept.
            relativeFileNames.AddRange(this.GetArchivableFiles(di, r).Select(fi => fi.Name));
          }
        }
        else
        {
          relativeFileNames.AddRange(this.GetArchivableFiles(di).Select(fi => fi.Name));
        }
      }
    }

  }
}
