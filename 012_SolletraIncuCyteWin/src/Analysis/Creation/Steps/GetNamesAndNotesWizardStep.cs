/*
 * Wizard step that shows a control for the processing definition's name and the analysis job
 * notes. It writes the edited values back into the shared step context when it finishes with a
 * result that persists state. Whether the definition's ID reports HasValue_Identity1 decides both
 * which existing names the control receives and whether the name is written back.
 */
using System.Collections.Generic;
using Solletra;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Steps
{
    public class GetNamesAndNotesWizardStep : AnalysisCreationWizardStep
    {
        private Solletra.IncuCyte.Win.Analysis.Creation.Contexts.IGetAlysJobNameAndNotesWizardStepContext Context;
        private Solletra.IncuCyte.Win.Analysis.Creation.Views.GetNamesAndNotesWizardStepControl _Control;

        public GetNamesAndNotesWizardStep(Solletra.IncuCyte.Win.Analysis.Creation.Contexts.IGetAlysJobNameAndNotesWizardStepContext aContext)
        {
            SnAssert.NotNull(aContext);
            this.Context = aContext;
            this._Control = new GetNamesAndNotesWizardStepControl();
        }

        public override System.Windows.Forms.Control GetControl()
        {
            return this._Control;
        }

        protected override void DoItIfEnabled()
        {
            List<string> existingNames;
            // When the ID reports HasValue_Identity1 the control gets an empty list of existing
            // names; otherwise it receives all definition names from the setup API.
            if (Context.ProcDef.ID.HasValue_Identity1())
            {
                existingNames = new List<string>();
            }
            else
            {
                existingNames = Context.Api.ProcessingDefinitionSetupApi().AllProcDefNames();
            }
            _Control.LoadContext(existingNames, Context.ProcDef, Context.AlysJobNotes); 
        }


        protected override void OnDidIt()
        {
            // Nothing is written back unless the result persists state; base.OnDidIt runs in
            // either case.
            if (this.Result.PersistState)
            {
                if (!Context.ProcDef.ID.HasValue_Identity1())
                {
                    // The name is copied only for definitions whose ID does not report
                    // HasValue_Identity1, matching the list choice in DoItIfEnabled; the notes are
                    // copied regardless.
                    Context.ProcDef.SetName(_Control.ProcDefName);
                }
                Context.AlysJobNotes = _Control.AlysJobNotes;
            }
            base.OnDidIt();
        }
    }

}
