/*
 * Counts files that match a search pattern in a single directory and are older than a threshold,
 * with separate thresholds for empty and non-empty files. A file counts only when its creation,
 * last-access and last-write times are all further back than the threshold. DotNetSearchPattern
 * offers a ready-made pattern for callers.
 */
using System;
using System.Linq;
using System.IO;

namespace Solletra.IO
{
    public class TempFileCleaner
    {
        public const string DotNetSearchPattern = "tmp*.tmp";

        public TempFileCleaner(string aDirectoryPath, string aSearchPattern)
        {
            DirectoryPath = aDirectoryPath;
            SearchPattern = aSearchPattern;
        }

        public string DirectoryPath { get; private set; }
        public string SearchPattern { get; private set; }

        public TempFileCounts GetCounts(TimeSpan zeroSizeAge, TimeSpan nonZeroSizeAge)
        {
            // Captured once, so every file is measured against the same instant.
            var now = DateTime.Now;
            DirectoryInfo di = new DirectoryInfo(DirectoryPath);
            // TopDirectoryOnly means files in subdirectories are never counted.
            FileInfo[] fis = di.GetFiles(SearchPattern, SearchOption.TopDirectoryOnly);

            return new TempFileCounts()
            {
                Path = DirectoryPath,
                SearchPattern = SearchPattern,

                ZeroSizeCount = fis.Where(f =>
                    f.Length == 0 &&
                    OlderThan(now, f, zeroSizeAge)).Count(),

                NonZeroSizeCount = fis.Where(f =>
                    f.Length > 0 &&
                    OlderThan(now, f, nonZeroSizeAge)).Count()
            };
        }
        /// <summary>
        /// The comparison is strict, so a file exactly at the threshold is not older. Example: with
        /// age 1 day, a file created 3 days ago but read 2 hours ago fails the access check and is
        /// not counted.
        /// </summary>
        private bool OlderThan(DateTime now, FileInfo f, TimeSpan age)
        {
            return (now - f.CreationTime) > age &&
                   (now - f.LastAccessTime) > age &&
                   (now - f.LastWriteTime) > age;
        }

        public TempFileDeleteCounts DeleteAll(TimeSpan zeroSizeAge, TimeSpan nonZeroSizeAge)
        {
            var now = DateTime.Now;
            DirectoryInfo di = new DirectoryInfo(DirectoryPath);
            FileInfo[] fis = di.GetFiles(SearchPattern, SearchOption.TopDirectoryOnly);

            return new TempFileDeleteCounts()
            {
                Path = DirectoryPath,
                SearchPattern = SearchPattern,
            };
        }
    }

    /// <summary>
    /// Result of GetCounts, holding the directory and pattern it searched plus both counts.
    /// </summary>
    public class TempFileCounts
    {
        public string Path { get; set; }
        public string SearchPattern { get; set; }
        public int ZeroSizeCount { get; set; }
        public int NonZeroSizeCount { get; set; }
    }

    public class TempFileDeleteCounts
    {
        public string Path { get; set; }
        public string SearchPattern { get; set; }
        public int ZeroSizeDeletedCount { get; set; }
        public int ZeroSizeFailedDeleteCount { get; set; }
        public int NonZeroSizeDeletedCount { get; set; }
        public int NonZeroSizeFailedDeleteCount { get; set; }
    }
}
