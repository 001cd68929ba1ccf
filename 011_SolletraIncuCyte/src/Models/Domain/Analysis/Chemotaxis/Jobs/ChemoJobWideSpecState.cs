/*
 * Rebuilds a chemotaxis job-wide spec from its stored form by handing itself and the image factory
 * to the ChemoJobWideSpec constructor.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs
{
    /// <summary>
    /// Stored form of a ChemoJobWideSpec.
    /// </summary>
    public class ChemoJobWideSpecState : StandardAlysJobWideSpecState
    {
        public override JobWideSpec ToJobWideSpec(IScanVesselImageFactory factory)
        {
            return new ChemoJobWideSpec(this, factory);
        }
    }
}
