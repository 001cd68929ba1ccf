/*
 * Result that moves the enumerator back, skipping disabled steps and those flagged to skip on
 * backward moves.
 */
using Solletra.IncuCyte.Win.Analysis.Creation.Steps;

namespace Solletra.IncuCyte.Win.Analysis.Creation.StepResults
{
    public class MovePreviousWizardStepResult : AnalysisCreationWizardStepResult
    {

        public override bool MovesPrevious => true;

        public override bool MovesNext => false;

        public override void Move(AnalysisCreationWizardStepBidirectionalEnumerator iterator)
        {
            if (iterator != null)
            {
                // Because MovesPrevious is true, the base loop also passes over SkipOnMovePrevious
                // steps, not only disabled ones.
                Move(iterator, iterator.MovePrevious);
            }
        }

    }
}
