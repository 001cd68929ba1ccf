/*
 * Pairs a scanned vessel with a job.
 */
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public interface IScanVesselJobPair
    {
        ScanVessel ScanVessel { get; }
        Job Job { get; }
    }
}
