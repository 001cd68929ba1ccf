/*
 * Two-step wizard, vessel selection then image-stack selection, that is built on its context's
 * enumerator and run as a modal dialog through the shared base flow.
 */
using System.Linq;

using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Analysis.Creation.Steps;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Wizards
{
    public class AddProcDefImageStackWizard : AnalysisCreationWizard
    {

        public AddProcDefImageStackWizard(AddProcDefImageStackWizardContext aContext)
            : base(aContext, null)
        { }

        protected AddProcDefImageStackWizardContext Context => (AddProcDefImageStackWizardContext)base.Context;

        protected override bool ShowMainFormNonModal => false;

        public void DoItBlocking()
        {
            Context.StepEnumerator.AddStep(new SelectVesselWizardStep(Context));
            Context.StepEnumerator.AddStep(new SelectScanVesselImageStackWizardStep(Context));
            // The ends are flagged only after both steps are added, so the vessel step is first
            // and the image-stack step last.
            Context.StepEnumerator.Steps.First().IsFirstStep = true;
            Context.StepEnumerator.Steps.Last().IsLastStep = true;
            // ShowMainFormNonModal is false, so StartSteps returns only after the dialog closes.
            StartSteps();
        }
    }
}
