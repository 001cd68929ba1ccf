/*
 * Defines the spheroid-growth task: it forwards every source image to the shared spheroid base
 * task and exposes the result as a SphTaskResult. CreateNewTaskResult supplies that concrete
 * result type, which keeps the typed Result property usable.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Tasks
{
    public class SphTask : BaseSphTask
    {
        public SphTask(ScanVesselImageStackIdentifier aIdentifier, IPhaseContrastImage aPhase, BrightFieldSinglePlaneImage aBrightFieldImage, IColor1Image aColor1, IColor2Image aColor2, IColor3Image aColor3, BrightFieldZStandardDeviationImage aBrightFieldZImage, bool aRejectsInjectedImages)
            : base(aIdentifier, aPhase, aBrightFieldImage, aColor1, aColor2, aColor3, aBrightFieldZImage, aRejectsInjectedImages)
        {
        }

        /// <summary>
        /// This hides the base property; the getter casts and throws InvalidCastException if the
        /// base holds a result of another type.
        /// </summary>
        public new SphTaskResult Result
        {
            get { return (SphTaskResult) base.Result;}
            set { base.Result = value; }
        }

        /// <summary>
        /// Supplying SphTaskResult here is what lets the cast in Result succeed for results created
        /// this way.
        /// </summary>
        public override JobTaskResult CreateNewTaskResult()
        {
            return new SphTaskResult();
        }
    }
}
