/*
 * Moves forward like MoveNextWizardStepResult and also reports completion.
 */
namespace Solletra.IncuCyte.Win.Analysis.Creation.StepResults
{
    public class CompleteWizardStepResult : MoveNextWizardStepResult
    {

        public override bool IsComplete => true;

    }
}
