/*
 * Previews a job version under a processing definition over a chosen image stack set, with a flag
 * to force training.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Jobs {

    public interface IJobPreviewController {
        void Preview(IJobVersion jobVersion, ProcDef procDef, 
            ProcDefImageStackSet stackSet,
            bool forceTrain);
    }
}
