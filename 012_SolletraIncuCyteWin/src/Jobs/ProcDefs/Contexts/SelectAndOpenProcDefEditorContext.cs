/*
 * Drives a grid for picking a definition to open in the editor. Rows come from the API's full
 * search list, but read-only definitions are marked to be hidden. Double-click only selects and
 * the toolbar is left untouched. Column layout is saved under the open-edit preference key.
 */
namespace Solletra.IncuCyte.Win.Jobs.ProcDefs.Contexts
{
    using System;
    using Apis;
    using Controls;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Columns;
    using IncuCyte.Models.Domain.Analysis.ProcDefs;

    public class SelectAndOpenProcDefEditorContext : ProcDefContext
    {
        public void SetCustomColumnCaption(CustomGridView gv)
        {
        }

        public override bool HasActionButton => false;
        /// <summary>
        /// Overrides the base default of true, so read-only definitions are left out of this
        /// picker.
        /// </summary>
        public override bool ShowReadOnlyProcDefs => false;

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
            g.LoadColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.OpenEditProcDefs, Api.UserPrefs());
        }

        public override void SaveColumnLayout(CustomGridView g)
        {
            g.SaveColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.OpenEditProcDefs, Api.UserPrefs());
        }

        /// <summary>
        /// editProcDef is ignored, so double-clicking selects but never opens the editor directly.
        /// </summary>
        public override ProcDefOperationStatus Action_DoubleClick(Func<ProcDefOperationStatus> editProcDef, Action selectProcDef)
        {
            selectProcDef?.Invoke();
            return ProcDefOperationStatus.Success;
        }
    
        public SelectAndOpenProcDefEditorContext(IProcDefGridApi api) : base(api)
        {
        }
    }
}
