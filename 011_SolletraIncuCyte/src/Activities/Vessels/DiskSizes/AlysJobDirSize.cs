/*
 * Records the measured disk size of one analysis job directory, with any error text and the time
 * spent measuring; ToString gives the one-line form used by VesselSizeOnDisk.Report.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs;

namespace Solletra.IncuCyte.Activities.Vessels.DiskSizes
{
public class AlysJobDirSize
    {
        #region public data members
        public int      AlysJobID;
        public string   Path;
        public long     Size_bytes;
        public string   Error;
        public TimeSpan GetSizeDuration;
        #endregion public data members

        #region To String
            public override string  ToString()
            {
                // Fields appear in the order ID, size, error, duration, path; GetSizeDuration
                // prints in TimeSpan text form such as 00:00:02.
                string  result = StringExtensions.FormatSafe( "ID={0} size_bytes={1} err={2} duration={3} path={4}", 
                                                            AlysJobID, 
                                                            Size_bytes,
                                                            Error,
                                                            GetSizeDuration, 
                                                            Path );
            
                return result;
            }
        #endregion
    }
}
