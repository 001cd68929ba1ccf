/*
 * ToJobWideSpec builds a new NtJobWideSpec from this state and the given image factory on every
 * call; the class adds nothing else to StandardAlysJobWideSpecState.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs
{
    public class NtJobWideSpecState : StandardAlysJobWideSpecState
    {
        public override JobWideSpec ToJobWideSpec(Solletra.IncuCyte.Models.Domain.Images.IScanVesselImageFactory factory)
        {
            return new NtJobWideSpec(this, factory);
        }
    }
}
