/*
 * Represents one Basic Analyzer unit of work. It pairs an image stack identifier with a phase
 * image and up to three color images, any of which may be null. The task owns these images and
 * releases them on explicit disposal. It also exposes its result as a BaTaskResult.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks
{
    public class BaTask : JobTask
    {
        public BaTask(ScanVesselImageStackIdentifier aIdentifier, IPhaseContrastImage aPhase, IColor1Image aColor1, IColor2Image aColor2, IColor3Image aColor3, bool aRejectsInjectedImages)
            : base(aIdentifier, aRejectsInjectedImages)
        {
            Phase = aPhase;
            Color1 = aColor1;
            Color2 = aColor2;
            Color3 = aColor3;
        }

        public IPhaseContrastImage Phase { get; private set; }
        public IColor1Image Color1 { get; private set; }
        public IColor2Image Color2 { get; private set; }
        public IColor3Image Color3 { get; private set; }
        /// <summary>
        /// The getter casts the base result, so it throws if a non-Ba result was stored there; a
        /// null result passes through as null.
        /// </summary>
        public BaTaskResult Result { get { return (BaTaskResult)base.Result; } set { base.Result = value; } }

        /// <summary>
        /// Supplies a result of the same type that the Result property casts to.
        /// </summary>
        public override JobTaskResult CreateNewTaskResult()
        {
            return new BaTaskResult();
        }

        /// <summary>
        /// Images are disposed only on an explicit Dispose call and only once, guarded by
        /// IsDisposed. Each image is nulled after disposal so that later reads see null instead of
        /// a disposed image. The base disposal runs in every case.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if ( ! IsDisposed)
            {
                if (userCalled)
                {
                    if (Phase != null)
                    {
                        Phase.Dispose();
                        Phase = null;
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
                }
            }
            base.Dispose(userCalled);
        }
    }
}
