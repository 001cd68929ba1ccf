/*
 * Lets the user choose the analysis job type. Each run builds two job type sets from the API and
 * the selected scan vessel, then loads them into the control together with the current choice. A
 * selection change is written to the context at once. A double-click completes the step. On
 * completion the double-click handler is detached, and a result that persists state stores the
 * final selection.
 */
using Solletra.IncuCyte.Apis.Implementations.StandardDevitations.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Analysis.Creation.StepResults;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Steps
{
	public class SelectAlysJobTypeWizardStep : AnalysisCreationWizardStep
    {
        ISelectAlysJobTypeWizardStepContext Context;
        SelectAlysJobTypeWizardStepControl _Control;

        public SelectAlysJobTypeWizardStep(ISelectAlysJobTypeWizardStepContext aContext) : base() 
        {
            SnAssert.NotNull(aContext);
            Context = aContext;
            _Control = new SelectAlysJobTypeWizardStepControl();
            _Control.SelectionChanged += Control_SelectionChanged;
        }

        public override Control GetControl()
        {
            return _Control;
        }

        protected override void DoItIfEnabled()
        {
            var isSolletra = Context.Api.IsSolletraOwnedDevice();
            var allJobTypes = Context.Api.GetValidJobTypes().ToArray();

            // The acquisition set is every job type the API reports as valid, filtered for the
            // selected vessel.
            var acquisitionJobTypes = Context.SelectedScanVessel.GetValidJobTypes(allJobTypes, isSolletra);

            // The visible set starts from the job types supported by the vessel's acquisition
            // type, then applies the same vessel filter.
            var validAnalysisJobTypes = Context.SelectedScanVessel.AcquisitionType().GetSupportedJobTypes(isSolletra);
            var visibleAnalysisJobTypes = Context.SelectedScanVessel.GetValidJobTypes(validAnalysisJobTypes, isSolletra);

            _Control.LoadContext(
                visibleAnalysisJobTypes,
                acquisitionJobTypes,
                Context.SelectedAlysJobType);


            // The handler is paired with its removal in OnDidIt; running the step again before a
            // Result is set would attach it twice.
            _Control.SelectionDoubleClick += SelectionDoubleClick;
        }

        private void SelectionDoubleClick()
        {
            // Setting Result runs OnDidIt, which stores the selection when the result persists
            // state.
            Result = new CompleteWizardStepResult();
        }

        private void Control_SelectionChanged()
        {
            // The context follows the selection as it changes, not only on completion.
            Context.SelectedAlysJobType = _Control.SelectedJobType;
        }

        protected override void OnDidIt()
        {
            // The handler is detached for every result, including ones that do not persist state.
            _Control.SelectionDoubleClick -= SelectionDoubleClick;

            if (Result.PersistState)
            { 
                Context.SelectedAlysJobType = _Control.SelectedJobType;
            }

            base.OnDidIt();
        }
    }
}
