/*
 * Turns saved job state back into live NtJobDetails, passing along the given image factory.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs
{
	using Domain.Images;
	using Domain.Jobs;

	public class NtJobDetailsState : JobDetailsState
	{
		public override JobDetails	ToJobDetails(IScanVesselImageFactory factory)
		{
			return new NtJobDetails(this, factory);
		}
	}
}
