/*
 * Adds up the per-part archive size estimates for a set of vessels into one byte total, an error
 * flag and a one-line report. Callers fill IcDB, ScanDirs, VesselDirs and AlysJobDirs. Each part
 * carries a nullable size and an exception text. The read-only properties recompute from those
 * lists on every access, counting a missing size as zero and any non-empty exception text as an
 * error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating
{
    public class ArchEst
    {
        public List<int> VesselIDs;
        public IcDbArchEst IcDB;
        /// <summary>
        /// Fixed allowance for license and similar files. EstimateTotal_bytes adds it only when
        /// everything else sums above zero, but Report always includes it in its size.
        /// </summary>
        public const long LicenseFilesSize_bytes = 2048;
        public List<ScanDirArchEst> ScanDirs;
        public List<ScanVesselAllDirsArchEst> VesselDirs;
        public List<AlysJobDirArchEst> AlysJobDirs;

        public ArchEst(IEnumerable<int> vesselIDs)
        {
            // ToList builds a new list, so later changes to the caller's sequence don't show here;
            // Report is the only reader.
            VesselIDs = vesselIDs.ToList();
            ScanDirs = new List<ScanDirArchEst>();
            VesselDirs = new List<ScanVesselAllDirsArchEst>();
            AlysJobDirs = new List<AlysJobDirArchEst>();
        }

        /// <summary>
        /// A null IcDB and an IcDB whose size was never set both count as zero bytes.
        /// </summary>
        public long IcDB_bytes { get { return IcDB == null ? 0 : IcDB.Size_bytes.GetValueOrDefault(); } }


        public long VesselDirs_bytes
        {
            get
            {
                if (VesselDirs == null) { return 0; }
                long asdf = 0;
                foreach (var a in VesselDirs)
                {
                    asdf += a.EstimateTotal_bytes;
                }
                return asdf;
            }
        }

        public long ArchiveJobDbSize_bytes
        {
            get
            {
                // The archive job database is sized as a fifth of the IcDB estimate.
                // Convert.ToInt64 rounds to nearest with ties to even, so 1003 bytes gives 200.6
                // and then 201.
                return Convert.ToInt64(IcDB_bytes * 0.2);//only a guess
            }
        }

        public long EstimateTotal_bytes
        {
            get
            {
                long asdf = 0;
                asdf += IcDB_bytes;
                asdf += Total(ScanDirs);
                asdf += VesselDirs_bytes;
                asdf += Total(AlysJobDirs);

                asdf += ArchiveJobDbSize_bytes;
                // Example: IcDB at 1000 bytes with nothing else gives 1000 + 200 = 1200, then 3248
                // with the license allowance. An all-empty estimate stays at 0 instead of 2048.
                if (asdf > 0)
                {
                    asdf += LicenseFilesSize_bytes;//if anything else, cos we'll be adding in EULAs and such
                }
                return asdf;
            }
        }

        /// <summary>
        /// Sums nullable sizes, counting unset ones as zero. A list of any ArchEstTask subtype is
        /// accepted through IEnumerable covariance.
        /// </summary>
        private long Total(IEnumerable<ArchEstTask> sizes)
        {
            long t = 0;
            foreach (var tt in sizes)
            {
                t += tt.Size_bytes.GetValueOrDefault();
            }
            return t;
        }



        public string Report
        {
            get
            {
                var bd = new StringBuilder();

                bd.AppendFormat("Vids ({0}) ", string.Join(", ", VesselIDs));


                long scanDirs = Total(ScanDirs);
                long vD = VesselDirs_bytes;
                long jobDirs = Total(AlysJobDirs);

                // This size leaves out ArchiveJobDbSize_bytes and always adds the license
                // allowance, so it can differ from EstimateTotal_bytes. The job database guess
                // appears separately as archJdb.
                long actualSize = IcDB_bytes + LicenseFilesSize_bytes + scanDirs + vD + jobDirs;
                var sa = new Solletra.Text.BestBinaryUnitDescriber().Describe(actualSize);
                bd.AppendSafe(true, " {0: 0.###} {1} ({2:N0} bytes) (icDb={3} lic={4} s={5} sv={6} j={7} archJdb={8})", sa.Value, sa.Unit, actualSize
                , IcDB_bytes, LicenseFilesSize_bytes, scanDirs, vD, jobDirs, ArchiveJobDbSize_bytes);
                return bd.ToString();
            }
        }

        public bool HasAnyErrors
        {
            get
            {
                // Checks the parts in order and stops at the first error found; a null IcDB counts
                // as no error.
                if (HasErr(IcDB)) { return true; }
                if (ArchEstTask.ErrCount(ScanDirs) > 0) { return true; }
                foreach (var a in VesselDirs) { if (a.ErrCount > 0) { return true; } }
                if (ArchEstTask.ErrCount(AlysJobDirs) > 0) { return true; }
                return false;
            }
        }
        bool HasErr(ArchEstTask t)
        {
            return ArchEstTask.HasErr(t);
        }
    }

    public abstract class ArchEstTask
    {
        public long? Size_bytes;
        public string Exception;
        public static bool HasErr(ArchEstTask t)
        {
            if (t == null) { return false; }
            return !string.IsNullOrEmpty(t.Exception);
        }
        public static int ErrCount(IEnumerable<ArchEstTask> tasks)
        {
            if (tasks == null) { return 0; }
            return tasks.Where(t => HasErr(t)).Count();
        }
    }

    public class IcDbArchEst : ArchEstTask
    {

    }
    public class ScanDirArchEst : ArchEstTask
    {
        public Domain.Vessels.ScanDateTimeState ScanDateTime;
    }
    public class ScanVesselAllDirsArchEst
    {
        public List<ScanVesselDirArchEst> Estimates;
        public ScanVesselAllDirsArchEst()
        {
            Estimates = new List<ScanVesselDirArchEst>();
        }

        public long EstimateTotal_bytes
        {
            get
            {
                long asdf = 0;
                if (Estimates != null)
                {
                    foreach (var e in Estimates)
                    {
                        asdf += e.Size_bytes.GetValueOrDefault();
                    }
                }
                return asdf;
            }
        }


        public int ErrCount
        {
            get
            {
                return ArchEstTask.ErrCount(Estimates);
            }
        }
    }
    public class ScanVesselDirArchEst : ArchEstTask
    {
        public Domain.Vessels.ScanDateTimeState ScanDateTime;
    }
    public class AlysJobDirArchEst : ArchEstTask
    {
        public int AlysJobID;
    }
}
