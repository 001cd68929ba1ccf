/*
 * Declares services that fetch sub-population object data per image site, given a job ID, a scan
 * date-time and a list of Swell entries. One call serves gating, and the complete-data call also
 * takes a JobType and comes in both a blocking form and a Task-based form.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs
{
    public interface ILoadedSubPopGatingJobServices
    {
        List<ImageSiteSubPopObjects> GetSubPopObjectsCompleteForGating(int jobId, 
            ScanDateTime sdt,
            List<Swell> swells);

        List<ImageSiteSubPopObjects> GetSubPopCompleteData(int jobID, 
            ScanDateTime sdt, 
            List<Swell> swells, 
            JobType jt);

        Task<List<ImageSiteSubPopObjects>> GetSubPopCompleteDataAsync(int jobID, 
            ScanDateTime sdt, 
            List<Swell> swells, 
            JobType jt);
    }
}
