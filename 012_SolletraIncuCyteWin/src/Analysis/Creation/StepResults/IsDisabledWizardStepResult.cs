/*
 * Adds nothing to MoveNextWizardStepResult, so it moves forward identically.
 */
namespace Solletra.IncuCyte.Win.Analysis.Creation.StepResults
{
    public class IsDisabledWizardStepResult : MoveNextWizardStepResult
    { }
}
