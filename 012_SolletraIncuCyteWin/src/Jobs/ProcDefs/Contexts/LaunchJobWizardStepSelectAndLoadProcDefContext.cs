/*
 * Adapts the combo-box selection context for a launch-job wizard step. It keeps the base class's
 * in-memory ID lookup and its select-on-double-click behavior. It hides the action button and
 * stores column layout under the launch-analysis preference key instead of the schedule key.
 */
namespace Solletra.IncuCyte.Win.Jobs.ProcDefs.Contexts
{
    using System.Collections.Generic;
    using Apis;
    using Controls;
    using IncuCyte.Models.Domain.Analysis.ProcDefs;

    public class LaunchJobWizardStepSelectAndLoadProcDefContext : SelectAndLoadProcDefComboBoxContext
    {
        public LaunchJobWizardStepSelectAndLoadProcDefContext(IProcDefGridApi api, IEnumerable<ProcDef> pds)
            : base(api, pds)
        {
        }
       
		public override bool HasActionButton => false;

		public override void LoadColumnLayout(CustomGridView g)
        {
            g.LoadColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.LaunchAnalysisProcDefs, Api.UserPrefs());
        }

        public override void SaveColumnLayout(CustomGridView g)
        {
            g.SaveColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.LaunchAnalysisProcDefs, Api.UserPrefs());
        }
    }
}
