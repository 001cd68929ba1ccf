/*
 * Describes one scratch wound analysis task: a required phase image, three color image slots,
 * initial values and a typed result. The task owns all of these and disposes them.
 */
using System.Diagnostics.CodeAnalysis;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks
{
    public class SwTask : JobTask
    {
        public SwTask(ScanVesselImageStackIdentifier aIdentifier,
            IPhaseContrastImage aImage,
            IColorImage aColor1,
            IColorImage aColor2,
            IColorImage aColor3,
            SwInitialTaskValues aNullableInitialValues,
            bool aRejectsInjectedImages) : base(aIdentifier, aRejectsInjectedImages)
        {
            // Only the phase image is asserted; the color images and the initial values may be
            // null.
            SnAssert.NotNull(aImage);
            PhaseImage = aImage;
            Color1Image = aColor1;
            Color2Image = aColor2;
            Color3Image = aColor3;
            InitialValues = aNullableInitialValues;
        }

        public IPhaseContrastImage PhaseImage { get; private set; }
        
        public IColorImage Color1Image { get; private set; }

        public IColorImage Color2Image { get; private set; }

        public IColorImage Color3Image { get; private set; }

        /// <summary>
        /// Hides the base Result behind a cast. It holds an SwTaskResult because
        /// CreateNewTaskResult creates one; a base Result of any other type would make this getter
        /// throw.
        /// </summary>
        new public SwTaskResult Result
        {
            get { return (SwTaskResult) base.Result; }
            set { base.Result = value; }
        }

        public override JobTaskResult CreateNewTaskResult()
        {
            return new SwTaskResult();
        }

        public SwInitialTaskValues InitialValues { get; private set; }

        /// <summary>
        /// Disposes the images, the result and the initial values only on an explicit Dispose, and
        /// nulls each so later access sees null. base.Dispose runs in both cases, and once
        /// IsDisposed is set, further calls return at once.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed)
                return;
            if (userCalled)
            {
                PhaseImage?.Dispose();
                PhaseImage = null;
                Color1Image?.Dispose();
                Color1Image = null;
                Color2Image?.Dispose();
                Color2Image = null;
                Color3Image?.Dispose();
                Color3Image = null;
                Result?.Dispose();
                Result = null;
                InitialValues?.Dispose();
                InitialValues = null;
            }
            base.Dispose(userCalled);
        }
    }
}
