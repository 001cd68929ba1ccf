/*
 * Drives a definition grid whose rows come from a fixed set of definitions passed in at
 * construction, not from the API's search list. Each held definition is turned into a search
 * record for display. Double-click only selects, no action button is shown, and the toolbar
 * buttons are left as they are. Column layout is stored under the gating-launch preference key.
 */
namespace Solletra.IncuCyte.Win.Jobs.ProcDefs.Contexts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Apis;
    using Controls;
    using DevExpress.XtraBars;
    using IncuCyte.Models.Domain.Analysis.ProcDefs;

    public class AnalysisGatingProcDefContext : ProcDefContext
    {
        /// <summary>
        /// Read again on every GetSearchProcDefs call. Because LINQ Select is deferred, a lazy
        /// query passed in is evaluated again each time.
        /// </summary>
        private readonly IEnumerable<ProcDef> _procDefs;

        public AnalysisGatingProcDefContext(IProcDefGridApi api, IEnumerable<ProcDef> pds) : base(api)
        {
            _procDefs = pds;
        }

        public override IEnumerable<SearchProcDef> GetSearchProcDefs()
        {
            return _procDefs.Select(p => p.ToSearchProcDef());
        }
        
		public override bool HasActionButton => false;

		public override void LoadColumnLayout(CustomGridView g)
        {
            g.LoadColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.LaunchAnalysisGatingProcDefs, Api.UserPrefs());
        }

        public override void SaveColumnLayout(CustomGridView g)
        {
            g.SaveColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.LaunchAnalysisGatingProcDefs, Api.UserPrefs());
        }

        /// <summary>
        /// editProcDef is ignored, so double-clicking never opens an editor here. Success is
        /// returned even when selectProcDef is null.
        /// </summary>
        public override ProcDefOperationStatus Action_DoubleClick(Func<ProcDefOperationStatus> editProcDef, Action selectProcDef)
        {
            selectProcDef?.Invoke();
            return ProcDefOperationStatus.Success;
        }

        public override void ManageActionsForPermissionLevelAndJobType(
            BarButtonItem edit, 
            BarButtonItem rename, 
            BarButtonItem saveCopy, 
            BarButtonItem saveReadOnlyCopy, 
            BarButtonItem export,
            SearchProcDef spd)
        {
        }
    }
}
