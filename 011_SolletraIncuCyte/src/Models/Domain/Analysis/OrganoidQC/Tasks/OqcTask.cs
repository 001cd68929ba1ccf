/*
 * A job task for one scan vessel image stack that carries a bright-field single-plane image and a
 * bright-field z-max image. Dispose releases both images. Result is re-declared to return an
 * OqcTaskResult, and CreateNewTaskResult makes that type so the cast holds.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Tasks
{
    public class OqcTask : JobTask
    {
        public OqcTask(ScanVesselImageStackIdentifier aIdentifier, BrightFieldSinglePlaneImage aBrightFieldImage, 
            BrightFieldZMaxImage aBrightFieldZMaxImage, bool aRejectsInjectedImages) : base(aIdentifier, aRejectsInjectedImages)
        {
            BrightFieldImage = aBrightFieldImage;
            BrightFieldZMaxImage = aBrightFieldZMaxImage;
        }

        public BrightFieldSinglePlaneImage BrightFieldImage { get; private set; }
        public BrightFieldZMaxImage BrightFieldZMaxImage { get; private set; }

        /// <summary>
        /// The images are disposed and cleared only on an explicit dispose, not on the finalizer
        /// path. The IsDisposed check stops a second call from disposing them again. Base cleanup
        /// runs in every case.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    BrightFieldImage?.Dispose();
                    BrightFieldImage = null;
                    
                    BrightFieldZMaxImage?.Dispose();
                    BrightFieldZMaxImage = null;
                }
            }
            base.Dispose(userCalled);
        }
        public new OqcTaskResult Result
        {
            // Throws InvalidCastException if a result of another type was assigned through the
            // base property.
            get { return (OqcTaskResult) base.Result;}
            set { base.Result = value; }
        }
        public override JobTaskResult CreateNewTaskResult() => new OqcTaskResult();
    }
}
