/*
 * Reads stored SSA colour-1 results per SwellSitePair. Metrics with mean intensities come by job
 * ID, ScanDateTime and SwellList, and activity field objects come by image stack, with or without
 * their intensities.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Jobs
{
    public interface ILoadedSsaJobServices
    {
        Dictionary<SwellSitePair, ISsaMetrics> GetSsaColor1MetricsWithMeanIntensities( int jobID, ScanDateTime sdt, SwellList swells );

        Dictionary<SwellSitePair, List<ISsaObject>> GetSsaColor1ActivityFieldObjects( ImageStackIdentifier id, bool includeObjectIntensities );
    }
}
