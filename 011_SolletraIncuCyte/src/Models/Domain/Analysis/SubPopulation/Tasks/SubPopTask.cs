/*
 * Describes one analysis job for a scanned vessel image stack. It holds the phase-contrast image
 * and up to three colour images, creates a SubPopTaskResult as its result, and disposes the images
 * it holds when it is disposed. Result exposes the base result cast to SubPopTaskResult.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks
{
    public class SubPopTask : JobTask
    {
        #region Constructors

        public SubPopTask(ScanVesselImageStackIdentifier aIdentifier, IPhaseContrastImage aPhase, IColor1Image aColor1, IColor2Image aColor2, IColor3Image aColor3, bool aRejectsInjectedImages) : base(aIdentifier, aRejectsInjectedImages)
        {
            Phase = aPhase;
            Color1 = aColor1;
            Color2 = aColor2;
            Color3 = aColor3;
        }

        #endregion

        #region Properties

        public IPhaseContrastImage Phase { get; private set; }

        public IColor1Image Color1 { get; private set; }

        public IColor2Image Color2 { get; private set; }

        public IColor3Image Color3 { get; private set; }

        /// <summary>
        /// The cast throws InvalidCastException if the base result was set to any other result
        /// type, while null passes through.
        /// </summary>
        public SubPopTaskResult Result
        {
            get { return (SubPopTaskResult) base.Result; }
            set { base.Result = value; }
        }

        #endregion


        public override JobTaskResult CreateNewTaskResult()
        {
            return new SubPopTaskResult();
        }

        #region Dispose

        /// <summary>
        /// Images are disposed only when userCalled is true and IsDisposed is still false. The null
        /// checks allow any image to be absent, and clearing each reference afterwards means a
        /// repeated call finds nothing left to dispose. base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    Phase?.Dispose();
                    Phase = null;

                    Color1?.Dispose();
                    Color1 = null;

                    Color2?.Dispose();
                    Color2 = null;

                    Color3?.Dispose();
                    Color3 = null;
                }
            }
            base.Dispose(userCalled);
        }

        #endregion

        private void todo()
        {

        }
    }
}
