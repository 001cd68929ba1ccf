/*
 * Job details for scratch-wound analysis, built by the base class, with the procedure definition
 * exposed as its scratch-wound type.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs
{
    public class SwJobDetails : JobDetails
    {
        public SwJobDetails(SwJobDetailsState aState, IScanVesselImageFactory aFactory) : base(aState, aFactory)
        {
        }

        /// <summary>
        /// The cast throws InvalidCastException if the base definition is another type; a null
        /// passes through.
        /// </summary>
        public SwProcDef ProcDef => (SwProcDef) base.ProcDef;
    }
}
