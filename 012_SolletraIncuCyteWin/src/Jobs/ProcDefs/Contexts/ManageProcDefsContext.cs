/*
 * Governs the full management grid, where rows come from the API's search list and double-click
 * opens the editor. For the selected row it enables the edit, rename, save-copy, read-only-copy
 * and export buttons. The choice depends on the current user's permissions, the creator, the usage
 * type and the job type. It also decides whether deletion is allowed.
 */
namespace Solletra.IncuCyte.Win.Jobs.ProcDefs.Contexts
{
    using System;
    using Apis;
    using global::Solletra.Collections;
    using Controls;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Columns;
    using IncuCyte.Models.Domain.Analysis.ProcDefs;
    using IncuCyte.Models.Domain.Jobs;
    using IncuCyte.Models.Domain.Users;

    public class ManageProcDefsContext : ProcDefContext
    {
        public void SetCustomColumnCaption(CustomGridView gv)
        {
        }

        public override bool HasActionButton => true;

        public override void ManageActionsForPermissionLevelAndJobType(
            BarButtonItem edit,
            BarButtonItem rename,
            BarButtonItem saveCopy,
            BarButtonItem saveReadOnlyCopy,
            BarButtonItem export,
            SearchProcDef spd)
        {
            // With no row selected, all five buttons are disabled and nothing else is checked, so
            // the user and job lookups never see a null record.
            if (spd == null)
            {
                new[] { edit, rename, saveReadOnlyCopy, saveCopy, export }.ForEach(item =>
                {
                    item.Enabled = false;
                });
                return;
            }

            var user = Api.CurrentUser();
            var perms = user.PermissionLevel;

            var job = spd.JobType.ToJobType();

            // Editing and renaming both require that the user may edit this creator's definitions
            // and that the definition is of the User usage type. Every other usage type stays
            // locked.
            var canEditProcDef = user.CanEditProcDef(spd.CreatorID) && spd.ProcDefUsageType ==
                                 ProcDefUsageTypeCode.User;

            edit.Enabled = job.AllowsProcDefEdit && canEditProcDef;

            // Rename also requires that the user is the creator or an admin.
            rename.Enabled = canEditProcDef && (spd.CreatorID == user.ID || perms.IsAdmin);

            saveReadOnlyCopy.Enabled = job.AllowsProcDefSaveAndSaveAs && perms.CanSaveCopyProcDefs;

            // Reads saveReadOnlyCopy.Enabled as just set, so the two assignments must stay in this
            // order. A plain copy is also limited to the User or Enhancement usage types.
            saveCopy.Enabled = job.AllowsProcDefSaveAndSaveAs &&
                               saveReadOnlyCopy.Enabled &&
                               (spd.ProcDefUsageType ==
                                ProcDefUsageTypeCode.User || spd.ProcDefUsageType ==
                                ProcDefUsageTypeCode.Enhancement);

            export.Enabled = true;
        }

        public override bool CanUserDeleteProcDef(SearchProcDef spd)
        {
            if (spd == null) return false;

            var user = Api.CurrentUser();
            var perms = user.PermissionLevel;

            // Deletion needs the delete permission plus either ownership or admin rights. A null
            // row gives false.
            return perms.CanDeleteProcDef && (spd.CreatorID == user.ID || perms.IsAdmin);
        }

        public override void LoadColumnLayout(CustomGridView g)
        {
            g.LoadColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.SearchProcDefs, Api.UserPrefs());
        }

        public override void SaveColumnLayout(CustomGridView g)
        {
            g.SaveColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.SearchProcDefs, Api.UserPrefs());
        }

        public override ProcDefOperationStatus Action_DoubleClick(Func<ProcDefOperationStatus> editProcDef, Action selectProcDef)
        {
            // When editProcDef is null, the result falls back to Success.
            return editProcDef?.Invoke() ?? ProcDefOperationStatus.Success;
        }

        public ManageProcDefsContext(IProcDefGridApi api) : base(api)
        {
        }
    }
}
