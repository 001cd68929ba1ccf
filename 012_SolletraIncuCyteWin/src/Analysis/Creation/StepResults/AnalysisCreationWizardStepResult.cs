/*
 * Base for the result a wizard step reports: it says which way the shared step enumerator moves,
 * whether the wizard completes or cancels, and whether step state persists (true unless
 * overridden).
 */
using System;

using Solletra.IncuCyte.Win.Analysis.Creation.Steps;

namespace Solletra.IncuCyte.Win.Analysis.Creation.StepResults
{
    public abstract class AnalysisCreationWizardStepResult
    {

        public abstract bool MovesPrevious { get; }
        public abstract bool MovesNext { get; }
        public abstract void Move(AnalysisCreationWizardStepBidirectionalEnumerator iterator);

        public virtual bool IsComplete => false;
        public virtual bool IsCancel => false;
        public virtual bool PersistState => true;

        protected void Move(AnalysisCreationWizardStepBidirectionalEnumerator iterator, Func<bool> f)
        {
            if (iterator != null && f != null)
            {
                if (f())
                {
                    // After a successful move, keep stepping the same way past disabled steps, and
                    // on backward moves past SkipOnMovePrevious steps too, until a step qualifies
                    // or Current is null.
                    while (iterator.Current != null && (!iterator.Current.IsEnabled || MovesPrevious && iterator.Current.SkipOnMovePrevious))
                    {
                        f();
                    }
                }
            }
        }

    }
}
