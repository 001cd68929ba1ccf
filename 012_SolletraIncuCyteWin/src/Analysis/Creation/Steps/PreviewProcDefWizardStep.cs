/*
 * Wizard step that previews the processing definition being built. DoItIfEnabled hands the control
 * the setup API, the definition, the scan vessel ID and the context's change flags, and the
 * transition hooks forward to the control around page transitions. When the step finishes, image
 * stack selections in the context that no longer exist in the definition's stack set are dropped,
 * whether or not the result persists state.
 */
using System;
using System.Linq;
using Solletra;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Analysis.Creation.StepResults;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Steps
{
    public class PreviewProcDefWizardStep : AnalysisCreationWizardStep
    {
        private Solletra.IncuCyte.Win.Analysis.Creation.Contexts.IPreviewProcDefWizardStepContext Context;
        private Solletra.IncuCyte.Win.Analysis.Creation.Views.PreviewProcDefWizardStepControl _Control;

        public PreviewProcDefWizardStep(Solletra.IncuCyte.Win.Analysis.Creation.Contexts.IPreviewProcDefWizardStepContext aContext)
        {
            SnAssert.NotNull(aContext);
            this.Context = aContext;
            this._Control = new PreviewProcDefWizardStepControl();
        }

        public override System.Windows.Forms.Control GetControl()
        {
            return this._Control;
        }

        public override void TransitionCompleted()
        {
            // The base call runs first, then the control's AfterLajTransition and
            // TransitionCompleted, in that order.
            base.TransitionCompleted();

            _Control.AfterLajTransition();
            _Control.TransitionCompleted();
        }
        public override void BeforeTransition()
        {
            base.BeforeTransition();
            _Control.BeforeLajTransition();
        }
        /// <summary>
        /// Set to the InstanceIdentifier of the definition loaded by the most recent DoItIfEnabled.
        /// </summary>
        private Guid? LastProcDefGuid;

        protected override void DoItIfEnabled()
        {
            _Control.LoadContext(
                Context.Api.ProcessingDefinitionSetupApi(),
                Context.ProcDef,
                Context.SelectedScanVessel.ID(),
                Context.ClearProcDefPhaseModelOnStacksEdit,
                Context.HasChannelSelectionChanged,
                Context.HasImageStackChanged,
                usePreviousPreviewData: true
                );
            // The flag is cleared only after LoadContext has read it, so a single channel change
            // is passed to the preview once.
            Context.HasChannelSelectionChanged = false; // reset
            LastProcDefGuid = Context.ProcDef.InstanceIdentifier;
        }

        protected override void OnDidIt()
        {
            // Pruning runs only when the counts differ; equal counts skip it even if the
            // identifiers themselves differ.
            if (Context.ProcDef.StackSet.Stacks.Count() != Context.SelectedImageStackIdentifiers.Count())
            {
                // Walking backward keeps RemoveAt from shifting entries not yet visited: with
                // selections [A, B, C] and stacks [A, C], index 2 keeps C, index 1 removes B and
                // index 0 keeps A.
                for (int index = Context.SelectedImageStackIdentifiers.Count - 1; index > -1; index--)
                {
                    var stackId = Context.SelectedImageStackIdentifiers[index].ToProcDefImageStackIdentifier();
                    if (!Context.ProcDef.StackSet.Stacks.Any(n => n.StackIdentifier.Equals(stackId)))
                    {
                        Context.SelectedImageStackIdentifiers.RemoveAt(index);
                    }
                }
            }
            base.OnDidIt();
        }
    }
}
