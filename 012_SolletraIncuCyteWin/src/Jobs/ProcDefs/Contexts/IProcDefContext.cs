/*
 * Context behind procedure-definition lists. It supplies the related APIs, search results, grid
 * column captions and layout, and operations to import, rename, copy, export and remove
 * definitions. Most operations take an owner window and a refreshList callback. The double-click
 * and select flows receive the edit and select behaviour as delegates. ProcDefOperationStatus
 * reports how such operations ended.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Jobs.ProcDefs.Contexts
{
    public interface IProcDefContext
    {
        INewProcessingDefinitionApi NewProcDefApi();
        IImportExportProcDefFormApi ImportExportProcDefFormApi();
        IProcessingDefinitionSetupApi ProcessingDefinitionSetupApi();
        INewProcDefWizardApi NewProcDefWizardApi();
        IEnumerable<SearchProcDef> GetSearchProcDefs();
        void SetCustomColumnCaptions(CustomGridView gv);
        void ManageActionsForPermissionLevelAndJobType(BarButtonItem edit, BarButtonItem rename, BarButtonItem saveCopy, BarButtonItem saveReadOnlyCopy, BarButtonItem export, SearchProcDef spd);
        void LoadColumnLayout(CustomGridView g);
        void SaveColumnLayout(CustomGridView g);
        ProcDefOperationStatus Action_DoubleClick(Func<ProcDefOperationStatus> editProcDef, Action selectProcDef);
        void Action_Select(Action selectProcDef);
        ProcDef GetProcDefFromSearchProcDef(SearchProcDef spd, Action refreshList);
        ProcDef ImportProcDef(IWin32Window owner, Action refreshList);
        /// <summary>
        /// status is passed by ref, so the caller must assign it before the call, and the method
        /// may overwrite it.
        /// </summary>
        ProcDef GetProcDefForEditOrSelect(SearchProcDef spd, bool includeGatingJobs, ref ProcDefOperationStatus status, Action refreshList);
        ProcDef RenameProcDef(SearchProcDef spd, IWin32Window owner, Action refreshList);
        ProcDef SaveCopyOfProcDef(SearchProcDef spd, bool asUserSealed, IWin32Window owner, Action refreshList);
        void ExportProcDef(SearchProcDef spd, IWin32Window owner, Action refreshList);
        bool RemoveProcDef(SearchProcDef spd, IWin32Window owner, Action refreshList);
        User CurrentUser();
        IcModel GetIcModel();
        bool HasActionButton { get; }
        bool AllowsGrouping { get; }
        bool CanUserDeleteProcDef(SearchProcDef spd);
        bool ShowReadOnlyProcDefs { get; }
    }

    /// <summary>
    /// The members have no explicit values, so ShowInadequatePermissionsMessage is 0 and Success is
    /// 5. An unset variable therefore reads as the first member, not Success.
    /// </summary>
    public enum ProcDefOperationStatus
    {
        ShowInadequatePermissionsMessage,
        ReadOnlyProcDef,
        ProcDefEditFailed,
        Requires64BitToPreview,
        ProcDefExportFailed,
        Success
    }
}
