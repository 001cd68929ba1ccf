/*
 * Records the measured disk size of one scan date/time directory of a vessel, with any error text
 * and the time spent measuring; ToString gives the one-line form used by VesselSizeOnDisk.Report.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs;

namespace Solletra.IncuCyte.Activities.Vessels.DiskSizes
{
public class VesselSdtDirSize
    {
        #region public data members
        public DateTime Sdt;
        public string   Path;
        public long     Size_bytes;
        public string   Error;
        public TimeSpan GetSizeDuration;
        #endregion public data members

        #region To String
            public override string ToString()
            {
                // Same layout as AlysJobDirSize.ToString, except that the first field is the scan
                // date/time instead of a job ID.
                string result = StringExtensions.FormatSafe(    "sdt={0} size_bytes={1} err={2} duration={3} path={4}",
                                                                Sdt,
                                                                Size_bytes,
                                                                Error,
                                                                GetSizeDuration, 
                                                                Path );
                return result;
            }
        #endregion
    }
}
