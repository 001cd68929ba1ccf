namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs
{
    using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
    using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using Solletra.IncuCyte.Repositories.Locals.Jobs;
    using Solletra.IncuCyte.Repositories.Locals.Jobs.ScratchWound;

    /// <summary>
    /// Serializable json representation of a ScratchWound Job
    /// </summary>
    public class SwJobDetailsState : JobDetailsState
    {
        /// <summary>
        /// Convert the JobDetailsState to a JobDetails representation.
        /// </summary>
        /// <param name="factory">The image factory.</param>
        public override JobDetails ToJobDetails(IScanVesselImageFactory factory)
        {
            // The factory is passed on so the job details can build their images.
            return new SwJobDetails(this, factory);
        }
    }
}
