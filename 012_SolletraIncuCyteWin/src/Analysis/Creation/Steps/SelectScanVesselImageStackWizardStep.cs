/*
 * Lets the user choose image stacks from the selected scan vessel. The control's OK callback is
 * bound to the context's LoadProcDefAndImageStacks, so confirmed picks go straight into the
 * context. The control is fully reloaded on the first run or when the vessel has changed.
 * Otherwise only its selection state is refreshed. The transition hooks are forwarded to the
 * control.
 */
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Analysis.Creation.StepResults;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Steps
{
	public class SelectScanVesselImageStackWizardStep : AnalysisCreationWizardStep
    {
        ISelectScanVesselImageStackWizardStepContext Context;
        SelectScanVesselImageStackControl _Control;

        bool HasLoadedControl = false;

        public SelectScanVesselImageStackWizardStep(ISelectScanVesselImageStackWizardStepContext aContext) : base()
        {
            SnAssert.NotNull(aContext);
            Context = aContext;
            _Control = new SelectScanVesselImageStackControl();
            // Through the context, the callback returns false for a null list and leaves the
            // selections unchanged.
            _Control.LoadImageStacksOk = Context.LoadProcDefAndImageStacks; 
        }

        public override Control GetControl()
        {
            return _Control;
        }

        public override void BeforeTransition()
        {
            base.BeforeTransition();
            _Control.BeforeLajTransition();
        }

        public override void TransitionCompleted()
        {
            base.TransitionCompleted();
            _Control.AfterLajTransition();
        }

        protected override void DoItIfEnabled()
        {
            // A reload happens when nothing has been loaded yet or the context vessel ID differs
            // from the control's. For example, going back and choosing another vessel reloads.
            // Returning to the same vessel keeps the control state and only syncs the selected
            // identifiers.
            if (!HasLoadedControl || (HasLoadedControl && (Context.SelectedScanVessel.ID() != _Control.CurrentScanVessel.ID())))
            {
                _Control.LoadContext(Context);
            }
            else
            {
                _Control.UpdateSelectionInfos(Context.SelectedImageStackIdentifiers);
            }
            
            // The flag is set after either branch, so every later run compares vessel IDs.
            HasLoadedControl = true;
        }
    }
}
