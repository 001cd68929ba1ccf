/*
 * Job details state for an adherent sub-population analysis. ToJobDetails rebuilds the details by
 * passing this state and the image factory to AdherentSubPopJobDetails.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Jobs
{

	public class AdherentSubPopJobDetailsState : Solletra.IncuCyte.Models.Domain.Jobs.JobDetailsState
	{
		public override JobDetails ToJobDetails(IScanVesselImageFactory factory)
		{
			return new AdherentSubPopJobDetails(this, factory);
		}
	}

}
