/*
 * Base for spheroid job tasks; it holds the input images of one scan-vessel image stack. The
 * inputs are phase contrast, a single-plane bright-field image, up to three colour channels, and a
 * bright-field Z standard-deviation image. The task takes ownership of these images: an explicit
 * dispose releases each one that is present and clears its reference.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks
{
    public abstract class BaseSphTask : JobTask
    {
        public BaseSphTask(ScanVesselImageStackIdentifier aIdentifier,
                           IPhaseContrastImage aPhase,
                           BrightFieldSinglePlaneImage aBrightFieldImage,
                           IColor1Image aColor1,
                           IColor2Image aColor2, 
                           IColor3Image aColor3,
                           BrightFieldZStandardDeviationImage aBrightFieldZImage,
                           bool aRejectsInjectedImages)
            : base(aIdentifier, aRejectsInjectedImages)
        {
            Phase = aPhase;
            BrightFieldImage = aBrightFieldImage;
            Color1 = aColor1;
            Color2 = aColor2;
            Color3 = aColor3;
            BrightFieldZStdDevImage = aBrightFieldZImage;
        }

        public IPhaseContrastImage Phase { get; private set; }
        public BrightFieldSinglePlaneImage BrightFieldImage { get; private set; }
        public IColor1Image Color1 { get; private set; }
        public IColor2Image Color2 { get; private set; }
        public IColor3Image Color3 { get; private set; }
        public BrightFieldZStandardDeviationImage BrightFieldZStdDevImage { get; private set; }

        /// <summary>
        /// Images are released only when userCalled is true and the task is not yet disposed. A
        /// repeated call skips them, and any that are null are skipped too. The base Dispose always
        /// runs, on every path.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    if (Phase != null)
                    {
                        Phase.Dispose();
                        Phase = null;
                    }
                    if (BrightFieldImage != null)
                    {
                        BrightFieldImage.Dispose();
                        BrightFieldImage = null;
                    }
                    if (Color1 != null)
                    {
                        Color1.Dispose();
                        Color1 = null;
                    }
                    if (Color2 != null)
                    {
                        Color2.Dispose();
                        Color2 = null;
                    }
                    if (Color3 != null)
                    {
                        Color3.Dispose();
                        Color3 = null;
                    }
                    if (BrightFieldZStdDevImage != null)
                    {
                        BrightFieldZStdDevImage.Dispose();
                        BrightFieldZStdDevImage = null;
                    }
                }
            }
            base.Dispose(userCalled);
        }
    }
}
