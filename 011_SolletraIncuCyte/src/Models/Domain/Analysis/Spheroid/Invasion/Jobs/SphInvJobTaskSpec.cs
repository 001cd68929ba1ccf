/*
 * Builds the task specification for spheroid invasion jobs. The base spec collects the source
 * images, and this override turns them into a SphInvTask carrying the spec's identifier and
 * injected-image rejection setting.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Jobs
{
    public class SphInvJobTaskSpec : BaseSphJobTaskSpec
    {
        public SphInvJobTaskSpec(IScanVesselImageFactory aImageFactory, ImageAnalysisJobTaskSpecState aState, bool aRejectsInjectedImages)
            : base(aImageFactory, aState, aRejectsInjectedImages)
        {
        }

        /// <summary>
        /// Called with the gathered source images. Any of them may be absent for channels the job
        /// does not use; they are all forwarded unchanged.
        /// </summary>
        protected override BaseSphTask CreateTask(IPhaseContrastImage phase, BrightFieldSinglePlaneImage brightField, IColor1Image c1, IColor2Image c2, IColor3Image c3, BrightFieldZStandardDeviationImage bfZStdDevImage)
        {
            return new SphInvTask(Identifier, phase, brightField, c1, c2, c3, bfZStdDevImage, RejectsInjectedImages);
        }
    }
}
