/*
 * Wizard step for picking a stored processing definition that is compatible with the selected scan
 * vessel. The control's selection is mirrored into the context on every change, and again on a
 * persisting finish, together with the ClearProcDefPhaseModelOnStacksEdit flag. A double-click
 * completes the step; its handler is attached in DoItIfEnabled and removed in OnDidIt, while the
 * selection handler stays attached for the step's whole lifetime.
 */
using System.Linq;
using Solletra;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Analysis.Creation.StepResults;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Steps
{
    public class SelectExistingProcDefWizardStep : AnalysisCreationWizardStep
    {
        private Solletra.IncuCyte.Win.Analysis.Creation.Contexts.ISelectExistingProcDefWizardStepContext Context;
        private Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectExistingProcDefWizardStepControl _Control;

        public SelectExistingProcDefWizardStep(Solletra.IncuCyte.Win.Analysis.Creation.Contexts.ISelectExistingProcDefWizardStepContext aContext)
        {
            SnAssert.NotNull(aContext);
            this.Context = aContext;
            this._Control = new SelectExistingProcDefWizardStepControl();
            // This handler is wired once here rather than in DoItIfEnabled, so repeated runs never
            // subscribe it twice.
            _Control.SelectionChanged += SelectionChanged;
        }

        public override System.Windows.Forms.Control GetControl()
        {
            return this._Control;
        }

        protected override void DoItIfEnabled()
        {
             _Control.LoadContext(
                Context.Api.ImageStackGridApi(),
                Context.Api.GetAllCompatibleProcDefs(Context.SelectedScanVessel).ToArray(),
                allWell : true,
                stepContext: Context);
            _Control.ProcDefGridDoubleClick += _Control_ProcDefGridDoubleClick;
        }

        private void _Control_ProcDefGridDoubleClick()
        {
            this.Result = new CompleteWizardStepResult(); 
        }

        private void SelectionChanged()
        {
            // With nothing selected the flag keeps its previous value, yet
            // SetSelectedExistingProcDef is still called with the null selection.
            if (_Control.SelectedProcDef != null)
            {
                // The flag is the negation of AllowsReUseOfTrainingModel: a definition reporting
                // false sets it to true.
                Context.ClearProcDefPhaseModelOnStacksEdit =
                    !_Control.SelectedProcDef.AllowsReUseOfTrainingModel;
            }
            Context.SetSelectedExistingProcDef(
                _Control.SelectedProcDef,
                Context.ClearProcDefPhaseModelOnStacksEdit);
        }

        protected override void OnDidIt()
        {
            _Control.ProcDefGridDoubleClick -= _Control_ProcDefGridDoubleClick;
            if (this.Result.PersistState)
            {
                Context.SetSelectedExistingProcDef(
                    _Control.SelectedProcDef,
                    Context.ClearProcDefPhaseModelOnStacksEdit);
            }
            base.OnDidIt();
        }

        public override void BeforeTransition()
        {
            // Hides the column chooser before the page moves.
            this._Control.UpdateColumnChooserVisibility(false);
        }

        public override void TransitionCompleted()
        {
            base.TransitionCompleted();
            // The base call runs before the control is told that the transition has finished.
            _Control.TransitionCompleted();
        }
    }
}
