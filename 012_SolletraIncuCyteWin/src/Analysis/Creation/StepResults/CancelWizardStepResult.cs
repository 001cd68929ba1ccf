/*
 * Result that ends the wizard as a cancel: it moves neither way, does not persist state, and its
 * Move leaves the enumerator untouched.
 */
using Solletra.IncuCyte.Win.Analysis.Creation.Steps;

namespace Solletra.IncuCyte.Win.Analysis.Creation.StepResults
{
    public class CancelWizardStepResult : AnalysisCreationWizardStepResult
    {

        public override bool MovesPrevious => false;

        public override bool MovesNext => false;

        public override bool IsCancel => true;

        public override bool PersistState => false;

        public override void Move(AnalysisCreationWizardStepBidirectionalEnumerator iterator)
        { }

    }
}
