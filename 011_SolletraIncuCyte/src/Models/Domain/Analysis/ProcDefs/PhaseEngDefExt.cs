/*
 * A PhaseEngDef that exposes its phase model as PhaseModelExt. The constructors pass straight
 * through to the base. CreatePhaseEngDefExt uses the job-type defaults when there is no state and
 * otherwise rebuilds from the state with aReadOnly. The `new` PhaseModel hides the base property
 * and casts its value.
 */
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    public class PhaseEngDefExt : PhaseEngDef
    {
        public PhaseEngDefExt(PhaseModelExt pmExt, float modelSizeAdjustment, float holeFillArea, int sizeAdjustment,
                                PhaseFilters phaseFilters, bool aReadOnly)
            : base(pmExt, modelSizeAdjustment, holeFillArea, sizeAdjustment, phaseFilters, aReadOnly)
        {
        }


        public PhaseEngDefExt(JobType jt) : base(jt)
        {
        }

        public PhaseEngDefExt(PhaseEngDefState aState, bool aReadOnly) : base(aState, aReadOnly) { }


        public static PhaseEngDefExt CreatePhaseEngDefExt(PhaseEngDefState aState, JobType jt, bool aReadOnly)
        {
            // With a null state the definition comes from the job type, and aReadOnly is not used.
            if (aState == null) return new PhaseEngDefExt(jt);
            return new PhaseEngDefExt(aState, aReadOnly);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the base model is not a PhaseModelExt; only the
        /// first constructor passes a PhaseModelExt directly.
        /// </summary>
        public new PhaseModelExt PhaseModel
        {
            get { return (PhaseModelExt)base.PhaseModel; }
        }
    }
}
