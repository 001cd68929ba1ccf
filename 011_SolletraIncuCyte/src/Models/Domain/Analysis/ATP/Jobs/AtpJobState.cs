/*
 * Holds the stored state of an ATP job. ToJob rebuilds an AtpJob from this state together with the
 * given services and vessel, and the parameterless constructor creates an empty state.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs {
    public class AtpJobState : JobState {
        public AtpJobState() {}
        public AtpJobState(AtpJob j) { }
        
        public override Job ToJob(ILoadedJobServices services, ScanVessel scanVessel, JobState parentJobState) {
            return new AtpJob(services, this, scanVessel);
        } 
    }
}
