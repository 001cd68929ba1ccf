/*
 * Holds a flat archive size estimate with non-nullable byte counts. Callers set the IncuCyte
 * database size and add scan directory, per-vessel scan and job copy estimates. The properties sum
 * these on each access.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Generic;
using System.Text;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating
{
    public class ArchJobSizeEstimate
    {
        public long IncuCyteDb_bytes;

        public long LicenseFilesSize_bytes = 2048;//this is many times more than these licence files, but allows for stuff like eulas etc.. not really a concern

        public List<CopyScanDirSizeEstimate> CopyScanDirSizes = new List<CopyScanDirSizeEstimate>();
        public List<CopyScanVesselSizeEstimate> CopyScanVesselDirSizes = new List<CopyScanVesselSizeEstimate>();
        public List<CopyJobSizeEstimate> CopyJobSizes = new List<CopyJobSizeEstimate>();

        public long ArchiveJobDbSize_bytes
        {
            get
            {
                // A fifth of IncuCyteDb_bytes, rounded to nearest by Convert.ToInt64.
                return Convert.ToInt64(IncuCyteDb_bytes * 0.2);//only a guess
            }
        }

        public long EstimateTotal_bytes
        {
            get
            {
                long estimateTotal = 0;
                estimateTotal += IncuCyteDb_bytes;
                // The license allowance is always added here, so an empty estimate totals 2048 by
                // default. Example: a 1000-byte database and no copies gives 1000 + 2048 + 0 + 200
                // = 3248.
                estimateTotal += LicenseFilesSize_bytes;
                estimateTotal += Total(CopyScanDirSizes);
                estimateTotal += Total(CopyScanVesselDirSizes);
                estimateTotal += Total(CopyJobSizes);
                estimateTotal += ArchiveJobDbSize_bytes;
                return estimateTotal;
            }
        }

        /// <summary>
        /// Accepts each subtype's list through IEnumerable covariance.
        /// </summary>
        private long Total(IEnumerable<ArchTaskSizeEstimate> sizes)
        {
            long t = 0;
            foreach (var tt in sizes) { t += tt.Size_bytes; }
            return t;
        }


        public string Report
        {
            get
            {
                var bd = new StringBuilder();
                long scanDirs = Total(CopyScanDirSizes);
                long vD = Total(CopyScanVesselDirSizes);
                long jobDirs = Total(CopyJobSizes);

                // Leaves out ArchiveJobDbSize_bytes, which appears only as archJdb. This size is
                // therefore below EstimateTotal_bytes whenever the database estimate is at least 3
                // bytes, since 3 × 0.2 rounds to 1.
                long actualSize = IncuCyteDb_bytes + LicenseFilesSize_bytes + scanDirs + vD + jobDirs;
                var sa = new Solletra.Text.BestBinaryUnitDescriber().Describe(actualSize);
                bd.AppendSafe(true, " {0: 0.###} {1} ({2:N0} bytes) (icDb={3} lic={4} s={5} sv={6} j={7} archJdb={8})", sa.Value, sa.Unit, actualSize
                , IncuCyteDb_bytes, LicenseFilesSize_bytes, scanDirs, vD, jobDirs, ArchiveJobDbSize_bytes);
                return bd.ToString();
            }
        }
    }

    


    public class ArchTaskSizeEstimate
    {
        public long Size_bytes;
    }
    public class CopyScanDirSizeEstimate : ArchTaskSizeEstimate
    {
        public List<string> FullFileNames = new List<string>();
        public ScanDateTimeState ScanDateTime;
    }
    public class CopyScanVesselSizeEstimate : ArchTaskSizeEstimate
    {
        public int VesselID;
        public ScanDateTimeState ScanDateTime;
    }
    public class CopyJobSizeEstimate : ArchTaskSizeEstimate
    {
        public int JobID;
    }
}
