/*
 * Lets the user choose the donor vessel whose image stacks feed the ProcDef. The base API is
 * wrapped together with the ProcDef so the control can list candidate vessels, starting from
 * PrimaryVesselID. A double-click completes the step. On a result that persists state, the chosen
 * vessel's scan vessel is fetched at one scan time and stored as SelectedScanVessel, which the
 * later steps read.
 */
using Solletra.IncuCyte.Apis.Implementations.StandardDevitations.Analysis;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Analysis.Creation.StepResults;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Steps
{
	public class SelectVesselWizardStep : AnalysisCreationWizardStep
    {
        ISelectVesselWizardStepContext Context;
        SelectVesselWizardStepControl _Control;

        public SelectVesselWizardStep(ISelectVesselWizardStepContext aContext) : base()
        {
            SnAssert.NotNull(aContext);
            Context = aContext;
            _Control = new SelectVesselWizardStepControl();
        }

        public override Control GetControl()
        {
            return _Control;
        }

        protected override void DoItIfEnabled()
        {
            var api = new SelectProcDefImageStackDonorVesselApi(
                Context.Api.SelectProcDefImageStackDonorVesselBaseApi(),
                Context.ProcDef);
            
            _Control.LoadContext(api, Context.PrimaryVesselID);
            // The handler is paired with its removal in OnDidIt; running the step again before a
            // Result is set would attach it twice.
            _Control.VesselGridDoubleClick += _Control_VesselGridDoubleClick;
        }

        private void _Control_VesselGridDoubleClick()
        {
            Result = new CompleteWizardStepResult();
        }
        protected override void OnDidIt()
        {
            _Control.VesselGridDoubleClick -= _Control_VesselGridDoubleClick;
            if (Result.PersistState)
            {
                SearchVessel sv = _Control.SelectedVessel;
                // This takes the last entry the API returns for the vessel's scan times; Last
                // throws InvalidOperationException when there are none.
                ScanDateTime scanTime = new ScanDateTime(Context.Api.ScanVesselTimes(sv.VesselID).Last());
                Context.SelectedScanVessel = Context.Api.GetScanVessel(sv.VesselID, scanTime);
            }

            base.OnDidIt();
        }

        public override void BeforeTransition()
        {
            base.BeforeTransition();
            // The column chooser is hidden before the wizard leaves this step.
            _Control.UpdateColumnChooserVisibility(false);
        }

    }
}
