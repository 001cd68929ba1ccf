/*
 * Extends JobDetails, hiding its ProcDef with a version that casts the base value to
 * SubPopProcDef, which throws if the base holds another type.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Jobs
{
    public class SubPopJobDetails : JobDetails
    {
        /// <summary>
        /// Hands both arguments unchanged to the JobDetails constructor; this class keeps no state
        /// of its own.
        /// </summary>
        public SubPopJobDetails(SubPopJobDetailsState aState, IScanVesselImageFactory aFactory)
			: base(aState, aFactory) { }

		//
		// PROPS
		//

		new public SubPopProcDef ProcDef { get { return (SubPopProcDef) base.ProcDef; } }
	}
}
