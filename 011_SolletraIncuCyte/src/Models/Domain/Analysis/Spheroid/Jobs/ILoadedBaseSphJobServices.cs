/*
 * Reads stored spheroid colour results per SwellSitePair for colours 1 and 2. Metrics come by job
 * ID and ScanDateTime, and pass-filter objects by image stack identifier. No colour-3 lookups are
 * declared here.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Images;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs
{
    public interface ILoadedBaseSphJobServices
    {
        Dictionary<SwellSitePair, ISphColorMetrics> GetSphColor1Metrics( int jobID, ScanDateTime sdt );

        Dictionary<SwellSitePair, List<IBasicColorObject>> GetSphPassFilterColor1Objects( ImageStackIdentifier id );

        Dictionary<SwellSitePair, ISphColorMetrics> GetSphColor2Metrics( int jobID, ScanDateTime sdt );

        Dictionary<SwellSitePair, List<IBasicColorObject>> GetSphPassFilterColor2Objects( ImageStackIdentifier id );
    }
}
