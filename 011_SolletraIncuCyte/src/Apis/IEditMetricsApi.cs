/*
 * Looks up job details by job ID, and a vessel's first scan time by vessel ID.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Apis
{
    public interface IEditMetricsApi
    {
        JobDetails GetJobDetails( int jobID );
        ScanDateTime VesselFirstScannedAt( int vesselID );
    }
}
