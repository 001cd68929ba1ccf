/*
 * Turns stored ATP job-wide spec state into an AtpJobWideSpec built with the given image factory,
 * extending the standard analysis spec state.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs
{
    public class AtpJobWideSpecState : StandardAlysJobWideSpecState
    {
        public override JobWideSpec ToJobWideSpec(IScanVesselImageFactory factory)
        {
            return new AtpJobWideSpec(this, factory);
        }
    }
}
