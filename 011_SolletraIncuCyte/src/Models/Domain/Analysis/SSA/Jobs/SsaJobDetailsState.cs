/*
 * Rebuilds SSA job details from this state object: ToJobDetails hands the state and the image
 * factory to the SsaJobDetails constructor, which does the actual conversion.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.SSA;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Images = Solletra.IncuCyte.Models.Domain.Images;
using IO = System.IO;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Jobs {
	public class SsaJobDetailsState : JobDetailsState {

		public override JobDetails ToJobDetails(Solletra.IncuCyte.Models.Domain.Images.IScanVesselImageFactory factory) {
			return new SsaJobDetails(this, factory);
		}
	}
}
