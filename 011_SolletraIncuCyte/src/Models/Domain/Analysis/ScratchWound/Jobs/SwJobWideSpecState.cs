namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs
{
    using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound;
    using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs;

    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Images;

    /// <summary>
    /// Json serializable job wide specs
    /// </summary>
    public class SwJobWideSpecState : StandardAlysJobWideSpecState
    {
        /// <summary>
        /// Converts the JobWideSpecState to a JobWideSpec
        /// </summary>
        /// <param name="factory">The image factory.</param>
        public override JobWideSpec ToJobWideSpec(IScanVesselImageFactory factory)
        {
            // This produces the scratch-wound job-wide spec from this state and the given factory.
            return new SwJobWideSpec(this, factory);
        }
    }
}
