/*
 * Turns stored ATP job details state into an AtpJobDetails object built with the given image
 * factory.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs
{
	public class AtpJobDetailsState : JobDetailsState
    {
        public override JobDetails ToJobDetails(IScanVesselImageFactory factory)
		{
			return new AtpJobDetails(this, factory);
        }
    }
}
