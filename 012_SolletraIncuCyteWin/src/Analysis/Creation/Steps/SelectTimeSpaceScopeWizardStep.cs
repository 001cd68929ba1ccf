/*
 * Lets the user choose the time and space scope. Each run fetches the vessel's scan times and time
 * range scan patterns, and records the latest scan time in the context. It then loads the control
 * with those values, the current scope selections and a flag for non-archive sessions. A result
 * that persists state stores the control's selections back.
 */
using Solletra.IncuCyte.Apis.Implementations.StandardDevitations.Analysis;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Analysis.Creation.StepResults;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Steps
{
    public class SelectTimeSpaceScopeWizardStep : AnalysisCreationWizardStep
    {
        ISelectTimeSpaceScopeWizardStepContext Context;
        SelectTimeSpaceScopeWizardStepControl _Control;


        public SelectTimeSpaceScopeWizardStep(ISelectTimeSpaceScopeWizardStepContext aContext) 
        {
            SnAssert.NotNull(aContext);
            Context = aContext;
            _Control = new SelectTimeSpaceScopeWizardStepControl();
        }

        public override Control GetControl()
        {
            return _Control;
        }

        protected override void DoItIfEnabled()
        {
            var scanDateTimes = Context.Api.GetVesselScanTimes(Context.SelectedScanVessel).ToArray();
            // The largest offered scan time is kept in the context before the control loads.
            Context.LastOfferedScanTime = scanDateTimes.Max();
            TimeRangeScanPatternSet stScanPatternSet = Context.Api.GetTimeRangeScanPatterns(Context.SelectedScanVessel);
            // The control receives true for any session that is not an archive.
            var isNotArchive = !Context.Api.SessionType().IsArchive;

            _Control.LoadContext(
                Context.SelectedScanVessel,
                Context.SelectedAlysJobType,
                scanDateTimes,
                stScanPatternSet,
                Context.ScopeSelections,
                isNotArchive);

        }

        protected override void OnDidIt()
        {
            // Results that do not persist state leave the earlier scope selections in place.
            if (Result.PersistState) { 
                Context.ScopeSelections = _Control.GetSelections();
            }

            base.OnDidIt();
        }
    }
}
