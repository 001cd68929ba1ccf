/*
 * Extends the job processor services with two lookups keyed by job ID and scan date-time:
 * parent-task information for one image site, and gating-ready sub-population objects across a
 * list of Swell entries.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs
{
    public interface ISubPopGatingJobProcessorServices :
        IJobProcessorServices
    {
        SubPopGatingParentTaskInfo GetSubPopGatingParentTaskInfo(int jobID, 
            ScanDateTime sdt,
            ImageSite imageSite);

        List<ImageSiteSubPopObjects> GetSubPopObjectsCompleteForGating(int jobID, 
            ScanDateTime sdt, 
            List<Swell> swells);
    }
}
