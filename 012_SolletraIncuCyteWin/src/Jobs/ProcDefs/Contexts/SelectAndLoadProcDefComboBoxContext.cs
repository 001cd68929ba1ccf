/*
 * Serves pickers that choose from an in-memory list of full definitions supplied at construction.
 * Rows are built from that list. A selected row is resolved by matching its ID back to the held
 * definitions instead of asking the API. Edit eligibility is reduced to that lookup. Double-click
 * selects, the toolbar is left alone, and layout uses the schedule preference key.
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

    public class SelectAndLoadProcDefComboBoxContext : ProcDefContext
    {
        public override IEnumerable<SearchProcDef> GetSearchProcDefs()
        {
            return _procDefs.Select(p => p.ToSearchProcDef());
        }

        public override bool HasActionButton => false;

        public override void ManageActionsForPermissionLevelAndJobType(
            BarButtonItem edit, 
            BarButtonItem rename, 
            BarButtonItem saveCopy,
            BarButtonItem saveReadOnlyCopy,
            BarButtonItem export, 
            SearchProcDef spd)
        {
        }

        public override void LoadColumnLayout(CustomGridView g)
        {
            g.LoadColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.ScheduleProcDefs, Api.UserPrefs());
        }

        public override void SaveColumnLayout(CustomGridView g)
        {
            g.SaveColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.ScheduleProcDefs, Api.UserPrefs());
        }

        public override ProcDefOperationStatus Action_DoubleClick(Func<ProcDefOperationStatus> editProcDef, Action selectProcDef)
        {
            selectProcDef?.Invoke();
            return ProcDefOperationStatus.Success;
        }

        public override ProcDef GetProcDefFromSearchProcDef(SearchProcDef spd, Action refreshList)
        {
            if (spd == null)
            {
                return null;
            }

            // Takes the first definition whose ID equals the record's ID. When none matches,
            // refreshList runs and null is returned.
            var pd = _procDefs.Where(p => spd.ID == p.ID).FirstOrDefault();

            if (pd == null)
            {
                refreshList?.Invoke();
            }

            return pd;
        }

        public override ProcDef GetProcDefForEditOrSelect(SearchProcDef spd, bool includeGatingJobs,
            ref ProcDefOperationStatus status, Action refreshList)
        {
            // Status is set to Success before the lookup, so it stays Success even when the result
            // is null. The base class's permission, usage-type and 32-bit checks are not applied.
            status = ProcDefOperationStatus.Success;

            return GetProcDefFromSearchProcDef(spd, refreshList);
        }

        public SelectAndLoadProcDefComboBoxContext(IProcDefGridApi api, IEnumerable<ProcDef> pds) : base(api)
        {
            _procDefs = pds;
        }

        /// <summary>
        /// Assigned in the constructor above and read by both the row-building and lookup
        /// overrides.
        /// </summary>
        private readonly IEnumerable<ProcDef> _procDefs;
    }
}
