/*
 * Stored job-wide spec state that rebuilds a live AngJobWideSpec by passing itself and the image
 * factory to its constructor.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;





namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Jobs
{
    public class AngJobWideSpecState : StandardAlysJobWideSpecState
    {
        public override JobWideSpec ToJobWideSpec(IScanVesselImageFactory factory)
        {
            return new AngJobWideSpec(this, factory);
        }

        public AngJobWideSpecState()
        {
        }
    }
}
