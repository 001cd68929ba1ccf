/*
 * Builds ATP job details from their state and image factory.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs
{
    public class AtpJobDetails : JobDetails
    {
        public AtpJobDetails(AtpJobDetailsState state, IScanVesselImageFactory factory)
            : base(state, factory) { }

        /// <summary>
        /// This hides rather than overrides the base property, and it throws InvalidCastException
        /// if the definition is not an AtpProcDef.
        /// </summary>
        public new AtpProcDef ProcDef => (AtpProcDef) base.ProcDef;
    }
}
