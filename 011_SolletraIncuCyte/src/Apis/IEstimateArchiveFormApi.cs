/*
 * Estimates archive size before an archive job, either for whole vessels by ID or for one vessel
 * limited to selected scans. The estimate is broken into database, scan directory, scan vessel and
 * analysis job parts.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Apis
{
    public interface IEstimateArchiveFormApi
    {
        ArchEstPlan GetArchSizeEstPlan(IEnumerable<int> vesselIDs);
        ArchEstPlan GetArchSizeEstPlan(int vesselID, IEnumerable<ScanDateTime> selectedScans);
        IcDbArchEst EstimateIncuCyteDbArchSize(IEnumerable<int> vesselIDs);
        IcDbArchEst EstimateIncuCyteDbArchSize(int vesselID, IEnumerable<ScanDateTime> selectedSwells);

        IEnumerable<ScanDirArchEst> EstimateAllScanDirArchSize(IEnumerable<ScanDateTime> allScanDirs);
        ScanVesselAllDirsArchEst EstimateScanVesselArchSize(VesselArchEstPlan vplan, IEnumerable<Swell> selectedSwells = null);

        /// <summary>
        /// Both optional filters default to null.
        /// </summary>
        AlysJobDirArchEst EstimateAlysJobArchSize(int alysJobID, IEnumerable<ScanDateTime> selectedScans = null, IEnumerable<Swell> selectedSwells = null);

    }
}
