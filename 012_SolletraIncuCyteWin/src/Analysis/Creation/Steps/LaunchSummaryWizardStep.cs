/*
 * Shows the launch summary by loading the step context into its control on every run. The
 * control's page requests are passed through RequestMoveToPage, so it can ask the wizard to jump
 * to a named step.
 */
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Analysis.Creation.StepResults;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Steps
{
    public class LaunchSummaryWizardStep : AnalysisCreationWizardStep
    {
        ILaunchSummaryWizardStepContext Context;
        LaunchSummaryWizardStepControl _Control;


        public LaunchSummaryWizardStep(ILaunchSummaryWizardStepContext aContext) : base()
        {
            SnAssert.NotNull(aContext);
            Context = aContext;
            _Control = new LaunchSummaryWizardStepControl();
            // Subscribed once, at construction; when no wizard handler is attached, the request
            // returns false.
            _Control.RequestPage += RequestMoveToPage;
        }

        public override Control GetControl()
        {
            return _Control;
        }

        protected override void DoItIfEnabled()
        {
            _Control.LoadContext(Context);
        }

    }
}
