/*
 * Spheroid invasion task: it forwards its images and identifier to the spheroid base task and
 * pairs with an SphInvTaskResult, which the base obtains through CreateNewTaskResult and this
 * class exposes through a typed Result property.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Tasks
{
    public class SphInvTask : BaseSphTask
    {
        #region Constructors
        public SphInvTask(ScanVesselImageStackIdentifier aIdentifier, IPhaseContrastImage aPhase, BrightFieldSinglePlaneImage aBrightFieldImage, IColor1Image aColor1, IColor2Image aColor2, IColor3Image aColor3, BrightFieldZStandardDeviationImage aBrightFieldZImage, bool aRejectsInjectedImages)
            : base(aIdentifier, aPhase, aBrightFieldImage, aColor1, aColor2, aColor3, aBrightFieldZImage, aRejectsInjectedImages)
        {
        }
        #endregion Constructors

        public SphInvTaskResult Result
        {
            get
            {
                // The cast throws if the base holds a result of another type; the setter here only
                // accepts SphInvTaskResult.
                return (SphInvTaskResult)base.Result;
            }
            set
            {
                base.Result = value;
            }
        }

        public override JobTaskResult CreateNewTaskResult()
        {
            return new SphInvTaskResult();
        }
    }
}
