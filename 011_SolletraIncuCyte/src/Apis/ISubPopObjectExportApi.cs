/*
 * Export-side subset of the gating wizard contract: preferences and the synchronous
 * GetSubPopObjectData query with the same argument list.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Apis
{
    public interface ISubPopObjectExportApi
    {
        IncuCyteUserPreferences UserPrefs();

        List<ImageSiteSubPopObjects> GetSubPopObjectData(int jobId, ScanDateTime dt, List<Swell> swells, JobType jt);

    }
}
