/*
 * Records which frame of a sequence export failed, identified by vessel, optional job, scan time
 * and image site, and formats it as one readable line.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Exports.Sequences {

    public class SequenceExportErrorFrame {

        public SequenceExportErrorFrame( int vesselID, int? jobID, DateTime scanDateTime, ImageSite imageSite ) {
            VesselID = vesselID;
            JobID = jobID;
            ScanDateTime = scanDateTime;
            ImageSite = imageSite;
        }

        public int VesselID { get; private set; }
        public int? JobID { get; private set; }
        public DateTime ScanDateTime { get; private set; }
        public ImageSite ImageSite { get; private set; }

        public override string ToString() {
            // The job part is left out when JobID is null: vessel 3 with job 7 gives "Vessel 3,
            // Job 7, Time …", and without a job it gives "Vessel 3, Time …".
            string jobFragment = string.Empty;
            if ( JobID.HasValue ) {
                jobFragment = string.Format( "Job {0}, ", JobID.Value );
            }
            return string.Format( "Vessel {0}, {1}Time {2}, Swell {3}, Site {4}"
                , VesselID
                , jobFragment
                , ScanDateTime
                , ImageSite.Swell
                , ImageSite.SwellSite
            );
        }

    }
}
