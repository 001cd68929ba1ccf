/*
 * Wizard step that lets the user choose the LajFlowType, telling the control whether any stored
 * processing definitions are compatible with the selected scan vessel. Selection changes are
 * written into the context at once and re-raised through the step's own SelectionChanged event,
 * and a double-click completes the step. Control event handlers are attached in DoItIfEnabled and
 * removed in OnDidIt, so those two calls must stay paired.
 */
using System;
using System.Linq;
using Solletra;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Analysis.Creation.StepResults;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Steps
{
    public class NewOrExistingProcDefWizardStep : AnalysisCreationWizardStep
    {
        private Solletra.IncuCyte.Win.Analysis.Creation.Contexts.ISelectLajFlowTypeWizardStepContext Context;
        private Solletra.IncuCyte.Win.Analysis.Creation.Views.NewOrExistingProcDefWizardStepControl _Control;

        public NewOrExistingProcDefWizardStep(Solletra.IncuCyte.Win.Analysis.Creation.Contexts.ISelectLajFlowTypeWizardStepContext aContext)
        {
            SnAssert.NotNull(aContext);
            this.Context = aContext;
            this._Control = new NewOrExistingProcDefWizardStepControl();
        }

        public override System.Windows.Forms.Control GetControl()
        {
            return this._Control;
        }

        protected override void DoItIfEnabled()
        {
            // Any() stops at the first compatible definition; an empty result tells the control
            // that no existing definition can be offered.
            bool existingDefinitionsAvailable = (Context.Api.GetAllCompatibleProcDefs(Context.SelectedScanVessel).Any());
            _Control.LoadContext(Context.LajFlowType, existingDefinitionsAvailable);
            // These are subscribed on every run; OnDidIt removes both, otherwise a repeated run
            // would invoke each handler twice.
            _Control.SelectionChanged += F_SelectionChanged;
            _Control.SelectionDoubleClick += SelectionDoubleClick;
        }

        private void SelectionDoubleClick()
        {
            // Setting Result to a CompleteWizardStepResult lets a double-click end the step.
            this.Result = new CompleteWizardStepResult();
        }

        public event Action SelectionChanged;
        private void F_SelectionChanged(object sender, EventArgs e)
        {
            Context.LajFlowType = _Control.LajFlowType;

            // The delegate is copied to a local before the null check, so a subscriber removed in
            // between cannot lead to a call on null.
            var handler = this.SelectionChanged;
            if (handler != null)
            {
                handler();
            }
        }

        protected override void OnDidIt()
        {
            _Control.SelectionChanged -= F_SelectionChanged;
            _Control.SelectionDoubleClick -= SelectionDoubleClick;
            if (this.Result.PersistState)
            {
                // The value is copied again on finish, so a persisted result holds the control's
                // final value even if no SelectionChanged event fired.
                Context.LajFlowType = _Control.LajFlowType;
            }
            base.OnDidIt();
        }
    }
}
