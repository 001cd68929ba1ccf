/*
 * Builds and runs, without blocking, the wizard that launches an analysis job on a chosen scan
 * vessel. The enumerator holds a choice step, then three flows in order (create new, select
 * existing, copy existing), each registered in its own context step group and enabled or disabled
 * as a group, then three common steps. Disabled steps are passed over by the step results' Move,
 * so the group toggling picks which flow is walked. When the choice changes, the main form's
 * position report is refreshed.
 */
using System.Linq;

using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Analysis.Creation.Steps;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Wizards
{
    public class LaunchAnalysisJobWizard : AnalysisCreationWizard
    {

        /// <summary>
        /// The context is passed as the dispose-on-close object too, so it must implement
        /// IDisposable and reaches the main form through LoadContext.
        /// </summary>
        public LaunchAnalysisJobWizard(LaunchAnalysisJobWizardContext aContext)
            : base(aContext, aContext)
        { }

        protected LaunchAnalysisJobWizardContext Context => (LaunchAnalysisJobWizardContext)base.Context;

        protected override bool ShowMainFormNonModal => true;

        public void DoItNonBlocking(ScanVessel v)
        {
            // The vessel is stored before any step is created, so steps built on this context can
            // read it.
            Context.SelectedScanVessel = v;

            var sNewOrExisting = new NewOrExistingProcDefWizardStep(Context);
            Context.StepEnumerator.AddStep(sNewOrExisting);
            // Subscribed after the step is added; the handler uses MainForm with a null check
            // since the form may not exist yet.
            sNewOrExisting.SelectionChanged += NewOrExistingStep_SelectionChanged;
            
            LoadCreateNewProcDefFlowSpecificSteps();
            LoadSelectExistingProcDefFlowSpecificSteps();
            LoadCopyExistingProcDefFlowSpecificSteps();
            
            Context.StepEnumerator.AddStep(new SelectTimeSpaceScopeWizardStep(Context));
            Context.StepEnumerator.AddStep(new GetNamesAndNotesWizardStep(Context));
            Context.StepEnumerator.AddStep(new LaunchSummaryWizardStep(Context));
            
            // With 1 choice step, 5 + 1 + 3 flow steps and 3 common steps, thirteen steps are
            // flagged, the choice step first and the launch summary last.
            Context.StepEnumerator.Steps.First().IsFirstStep = true;
            Context.StepEnumerator.Steps.Last().IsLastStep = true;
            
            // ShowMainFormNonModal is true, so StartSteps shows the form with Show and returns at
            // once.
            StartSteps();
        }

        private void NewOrExistingStep_SelectionChanged()
        {
            Context.MainForm?.RefreshPositionReport();
        }

        private void LoadCreateNewProcDefFlowSpecificSteps()
        {
            var steps = new AnalysisCreationWizardStep[]
            {
                new SelectAlysJobTypeWizardStep(Context),
                new SelectImageChannelsWizardStep(Context),
                new SelectOverlapChannelsWizardStep(Context),
                new SelectScanVesselImageStackWizardStep(Context),
                new PreviewProcDefWizardStep(Context),
            };

            LoadFlowSpecificSteps(steps, Context.CreateNewProcDefStepGroup, true);
        }

        private void LoadSelectExistingProcDefFlowSpecificSteps()
        {
            var steps = new AnalysisCreationWizardStep[]
            {
                new SelectExistingProcDefWizardStep(Context),
            };

            // Only this single-step flow starts disabled; both other flows start enabled.
            LoadFlowSpecificSteps(steps, Context.SelectExistingProcDefStepGroup, false);
        }

        private void LoadCopyExistingProcDefFlowSpecificSteps()
        {
            // Separate step instances from the other flows, so each group enables or disables only
            // its own.
            var steps = new AnalysisCreationWizardStep[]
            {
                new SelectExistingProcDefWizardStep(Context),
                new SelectScanVesselImageStackWizardStep(Context),
                new PreviewProcDefWizardStep(Context),
            };

            LoadFlowSpecificSteps(steps, Context.CopyExistingProcDefStepGroup, true);
        }

        /// <summary>
        /// Steps go into the group, the group's enabled state is set, then the same steps are
        /// appended to the enumerator in array order, so the group only controls which enumerator
        /// steps are enabled.
        /// </summary>
        private void LoadFlowSpecificSteps(AnalysisCreationWizardStep[] steps, AnalysisCreationWizardStepGroup group, bool enableGroupSteps)
        {
            foreach (var step in steps)
            {
                group.AddStep(step);
            }

            group.SetStepsEnabled(enableGroupSteps);

            foreach (var step in steps)
            {
                Context.StepEnumerator.AddStep(step);
            }
        }
    }
}
