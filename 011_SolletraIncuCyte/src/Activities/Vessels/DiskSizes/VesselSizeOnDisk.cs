/*
 * Collects the measured sizes of a vessel's scan date/time directories and analysis job
 * directories; Size_bytes totals them and Report turns them into text. Both lists start empty and
 * the caller fills them directly.
 */
using System.Collections.Generic;
using System.Text;

namespace Solletra.IncuCyte.Activities.Vessels.DiskSizes
{
public class VesselSizeOnDisk
    {
        #region public data members
        public int  VesselID;
        #endregion public data members

        #region public properties
        /// <summary>
        /// Adds up the scan directories and the analysis job directories. Example: no scans and
        /// jobs of 100 and 250 bytes give 350.
        /// </summary>
        public long Size_bytes
        {
            get 
            {
                // Recomputed on every read with no caching, so the total always matches the
                // current list contents.
                long    result = 0;

                foreach ( VesselSdtDirSize vsds in SdtDirSizes )
                {
                    result += vsds.Size_bytes;
                }
                foreach ( AlysJobDirSize ajds in AlysJobs )
                {
                    result += ajds.Size_bytes;
                }

                return result;
            }
        }
        public List<VesselSdtDirSize>   SdtDirSizes = new List<VesselSdtDirSize>();
        public List<AlysJobDirSize>     AlysJobs    = new List<AlysJobDirSize>();
        public string                   Report
        {
            get 
            {
                StringBuilder   sb = new StringBuilder();

                // Report order: the vessel ID and total first, then every scan directory, then
                // every job directory, each written through its ToString.
                sb.AppendSafe( true, "id={0} size_bytes={1}", VesselID, Size_bytes );

                foreach ( VesselSdtDirSize vsds in SdtDirSizes )
                {
                    sb.AppendSafe( true, vsds.ToString() );
                }
                foreach ( AlysJobDirSize ajds in AlysJobs )
                {
                    sb.AppendSafe( true, ajds.ToString() );
                }

                return sb.ToString();
            }
        }
        #endregion public properties
    }
}
