/*
 * Stored job-details state that rebuilds live angiogenesis job details by passing itself and the
 * image factory to AngJobDetails.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;





namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Jobs
{
    public class AngJobDetailsState : JobDetailsState
    {
        public override JobDetails ToJobDetails(IScanVesselImageFactory factory)
        {
            return new AngJobDetails(this, factory);
        }

        public AngJobDetailsState()
        {
        }
    }
}
