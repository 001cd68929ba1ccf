using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Win.Jobs
{
    /// <summary>
    /// A definition editor's answer to whether its phase model must be retrained before use.
    /// False means no warning.
    /// </summary>
    public sealed class PhaseRetrainingResponse
    {
        public static readonly PhaseRetrainingResponse False = new PhaseRetrainingResponse(false);
        public static readonly PhaseRetrainingResponse True = new PhaseRetrainingResponse(true);

        private PhaseRetrainingResponse(bool retrainingRequired)
        {
            RetrainingRequired = retrainingRequired;
        }

        public bool RetrainingRequired { get; }

        /// <summary>
        /// True only for a job type that trains its phase model, when the model trained on the
        /// definition's phase model stack set has no values for the chosen training stack set.
        /// </summary>
        public static PhaseRetrainingResponse GetPhaseRetrainingResponse(JobType jobType, ProcDefImageStackSet trainingStackSet,
            PhaseModel phaseModel, PhaseModelStackSetInfo phaseModelStackSet)
        {
            if (jobType == null || !jobType.SupportsPhaseTraining || phaseModel == null || phaseModelStackSet == null)
            {
                return False;
            }

            return phaseModelStackSet.RequiresTrainingDueToImageStack(trainingStackSet) ? True : False;
        }
    }
}
