/*
 * Measures the archive side of a repository set. The database size is the length of the archive
 * IncuCyte database file, or 0 when that file does not exist. Disk usage is not read from any
 * disk: it is a fixed report for drive D: that is always marked as successfully read.
 */
using Solletra.OSes.IO;
using System;
using System.IO;


namespace Solletra.IncuCyte.Repositories.Locals
{
    public class ArchiveLocalRepositorySetUtils : RepositorySetUtils
    {
        public ArchiveLocalRepositorySetUtils(LocalRepositorySet aSet)
            : base(aSet)
        { }


        public override long IncuCyteDbSize_bytes
        {
            get {
                var fileInfo = new FileInfo(RepoSet.SpecialIO.Files.ArchIncuCyteDB);
                if (fileInfo.Exists)
                {
                    return fileInfo.Length;
                }

                return 0;
            }
        }
  
        public override DiskUsage GetDiskUsage()
        {
            // The L suffixes keep the products in 64-bit arithmetic, so 16 × 1024^4 =
            // 17,592,186,044,416 bytes does not overflow int; free space works out the same way to
            // 2,199,023,255,552.
            long total = 16L * 1024L * 1024L * 1024L * 1024L; //16TB
            long freeSpace = 2L * 1024L * 1024L * 1024L * 1024L; //2TB
            var usage = new DiskUsage {
                Drive = "D:",
                Timestamp = DateTime.Now,
                FreeBytes = freeSpace,
                TotalBytes = total,
                TotalFreeBytes = freeSpace,
                SuccessfullyRead = true,
            };
            return usage;
        }

    }
}
