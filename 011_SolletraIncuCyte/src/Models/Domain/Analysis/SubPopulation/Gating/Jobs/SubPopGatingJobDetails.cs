/*
 * Gating-specific job details: the state builds a details object from itself, and both classes
 * expose the base procedure definition cast to the gating types.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs {
    public class SubPopGatingJobDetails : JobDetails {
        public SubPopGatingProcDef ProcDef
        {
            // A non-null definition of any other type makes this cast throw InvalidCastException.
            get { return (SubPopGatingProcDef)base.ProcDef; }
        }

        public SubPopGatingJobDetails(SubPopGatingJobDetailsState aState)
            : base(aState,null)
        {
        }
    }

    public class SubPopGatingJobDetailsState : JobDetailsState
    {
        public SubPopGatingProcDefState GatingAlysDef { get { return (SubPopGatingProcDefState)ProcDef; } }

        /// <summary>
        /// The factory goes unused; the new details wrap this state.
        /// </summary>
        public override JobDetails ToJobDetails(IScanVesselImageFactory factory)
        {
            return new SubPopGatingJobDetails(this);
        }
    }
}
