/*
 * Result that advances the enumerator forward, skipping disabled steps through the base Move loop.
 */
using Solletra.IncuCyte.Win.Analysis.Creation.Steps;

namespace Solletra.IncuCyte.Win.Analysis.Creation.StepResults
{
    public class MoveNextWizardStepResult : AnalysisCreationWizardStepResult
    {

        public override bool MovesPrevious => false;

        public override bool MovesNext => true;

        public override void Move(AnalysisCreationWizardStepBidirectionalEnumerator iterator)
        {
            if (iterator != null)
            {
                // Passing MoveNext as the step function makes every skip in the base loop go
                // forward as well.
                Move(iterator, iterator.MoveNext);
            }
        }

    }
}
