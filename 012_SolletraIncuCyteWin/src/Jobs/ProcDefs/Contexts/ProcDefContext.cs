/*
 * Base class for the grid contexts. It holds the grid API and implements the shared row
 * operations: loading, edit checks, import, rename, copy, export and delete. Each operation
 * resolves the selected record through the overridable GetProcDefFromSearchProcDef, which calls
 * refreshList when the definition can't be found so the grid can drop stale rows. Dialogs and
 * messages come from the default service container, and successful changes call refreshList.
 * Subclasses choose the row source, the column-layout key, the double-click behavior and the
 * toolbar rules.
 */
namespace Solletra.IncuCyte.Win.Jobs.ProcDefs.Contexts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Analysis.ProcDefs.ImportExports;
    using Apis;
    using Client.Mvvm.Services.Messaging;
    using Client.Mvvm.ViewModels.Common;
    using Controls;
    using DevExpress.Mvvm;
    using DevExpress.XtraBars;
    using Solletra.Mvvm.Services;
    using Models;
    using IncuCyte.Models.Devices.Models;
    using IncuCyte.Models.Domain.Analysis.ProcDefs;
    using IncuCyte.Models.Domain.Jobs;
    using IncuCyte.Models.Domain.Users;

    public abstract class ProcDefContext : IProcDefContext
    {
        public abstract bool HasActionButton { get; }

        public abstract void ManageActionsForPermissionLevelAndJobType(
            BarButtonItem edit,
            BarButtonItem rename,
            BarButtonItem saveCopy,
            BarButtonItem saveReadOnlyCopy,
            BarButtonItem export,
            SearchProcDef spd);

        public abstract void LoadColumnLayout(CustomGridView g);

        public abstract void SaveColumnLayout(CustomGridView g);

        public abstract ProcDefOperationStatus Action_DoubleClick(
            Func<ProcDefOperationStatus> editProcDef, 
            Action selectProcDef);

        /// <summary>
        /// These accessors forward to the API given at construction, so the context and its callers
        /// share one API instance.
        /// </summary>
        public INewProcessingDefinitionApi NewProcDefApi()
        {
            return Api.NewProcDefApi();
        }

        public IImportExportProcDefFormApi ImportExportProcDefFormApi()
        {
            return Api.ImportExportProcDefFormApi();
        }

        public IProcessingDefinitionSetupApi ProcessingDefinitionSetupApi()
        {
            return Api.ProcessingDefinitionSetupApi();
        }

        /// <summary>
        /// By default every search record the API returns is shown. Contexts built around a fixed
        /// list override this.
        /// </summary>
        public virtual IEnumerable<SearchProcDef> GetSearchProcDefs()
        {
            return Api.AllSearchProcDefs();
        }

        public INewProcDefWizardApi NewProcDefWizardApi()
        {
            return Api.NewProcDefWizardApi();
        }
        
        public void SetCustomColumnCaptions(CustomGridView gv)
        {
        }

        public virtual bool AllowsGrouping => true;

        public virtual bool ShowReadOnlyProcDefs => true;

        /// <summary>
        /// Deletion is refused unless a subclass overrides this.
        /// </summary>
        public virtual bool CanUserDeleteProcDef(SearchProcDef spd)
        {
            return false;
        }

        public void Action_Select(Action selectProcDef)
        {
            selectProcDef?.Invoke();
        }

        /// <summary>
        /// A null record returns null without a refresh. A non-null record that the API can't
        /// resolve triggers refreshList, and then null is returned.
        /// </summary>
        public virtual ProcDef GetProcDefFromSearchProcDef(SearchProcDef spd, Action refreshList)
        {
            if (spd == null)
            {
                return null;
            }

            var pd = Api.GetProcDefFromSearchProcDef(spd);

            if (pd == null)
            {
                refreshList?.Invoke();
            }

            return pd;
        }

        public ProcDef ImportProcDef(IWin32Window owner, Action refreshList)
        {
            // The form starts in Import mode with no definition and is disposed by the using block
            // once the dialog closes.
            using (var frm = new ImportExportProcDefForm(
                ImportExportProcDefFormApi(),
                null,
                ImportExportProcDefForm.Mode.Import,
                false))
            {
                if (frm.ShowDialog(owner) == DialogResult.OK)
                {
                    // The refresh runs only after OK with a definition produced. OK without a
                    // definition, or cancelling, returns null with no refresh.
                    if (frm.ProcDef != null)
                    {
                        refreshList?.Invoke();
                    }
                    return frm.ProcDef;
                }
            }
            return null;
        }

        /// <summary>
        /// Checks run in a fixed order, and the first one that fails sets status and returns null.
        /// The order is: null record (status left unchanged), no edit permission for the creator,
        /// read-only usage or job type, definition not loadable, then 32-bit image limits. Success
        /// is set only when every check passes.
        /// </summary>
        public virtual ProcDef GetProcDefForEditOrSelect(SearchProcDef spd, bool includeGatingJobs,
            ref ProcDefOperationStatus status, Action refreshList)
        {
            if (spd == null)
            {
                return null;
            }

            var job = spd.JobType.ToJobType();

            if (!Api.CurrentUser().CanEditProcDef(spd.CreatorID))
            {
                status = ProcDefOperationStatus.ShowInadequatePermissionsMessage;
                return null;
            }

            // includeGatingJobs bypasses only the job-type check, so non-User definitions stay
            // read-only regardless. Example: a User definition whose job type disallows editing
            // gives ReadOnlyProcDef when the flag is false, but passes this check when it is true.
            if (spd.ProcDefUsageType != ProcDefUsageTypeCode.User ||
                (!includeGatingJobs && !job.AllowsProcDefEdit))
            {
                status = ProcDefOperationStatus.ReadOnlyProcDef;
                return null;
            }

            var pd = GetProcDefFromSearchProcDef(spd, refreshList);

            if (pd == null)
            {
                status = ProcDefOperationStatus.ProcDefEditFailed;
                return null;
            }

            // In a 32-bit process, a definition with training images prohibited there is rejected.
            // In a 64-bit process this check is skipped.
            if (IcUtil.Is32BitProcess && pd.HasAny32BitProhibitedTrainingImages())
            {
                status = ProcDefOperationStatus.Requires64BitToPreview;
                return null;
            }

            status = ProcDefOperationStatus.Success;
            return pd;
        }

        /// <summary>
        /// There is no null check first: a null spd makes the lookup return null, which shows the
        /// rename-failed message.
        /// </summary>
        public ProcDef RenameProcDef(SearchProcDef spd, IWin32Window owner, Action refreshList)
        {
            var pd = GetProcDefFromSearchProcDef(spd, refreshList);

            if (pd == null)
            {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().ProcDefRenameFailed(owner);
            }
            else
            {
                var ws = ServiceContainer.Default.GetRequiredService<IWindowingService>();

                if (ws != null)
                {
                    TextEditViewModel viewModel = null;

                    // Rejects any name already in the API's name list, compared
                    // case-insensitively, so "Cells" clashes with "cells". The user is shown a
                    // unique-name message.
                    Func<string, bool> funcDataValidation = (string newVal) =>
                    {
                        if (Api.AllProcDefNames().Contains(newVal, StringComparer.OrdinalIgnoreCase))
                        {
                            ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>()
                                .UniqueProcDefNameRequired(this, newVal, false);
                            return false;
                        }
                        return true;
                    };

                    // The initializer fills the view model before display and keeps it in
                    // viewModel, so the accepted text can be read after OK.
                    if (ws.ShowDialog<TextEditViewModel>(owner, "Common.TextEdit", "Analysis Definition Name", null, null,
                            (vm) =>
                            {
                                viewModel = vm;
                                viewModel.LabelText = "Name";
                                viewModel.ButtonText = "Rename";
                                viewModel.OriginalValue = pd.Name;
                                viewModel.EditValue = pd.Name;
                                viewModel.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.ProcDefs.Columns.Name.MaxLen;
                                viewModel.DataValidation = funcDataValidation;
                            }) == MessageResult.OK)
                    {
                        // The loaded object is renamed and then saved. Cancelling leaves it
                        // unchanged.
                        pd.SetName(viewModel.EditValue);

                        ProcessingDefinitionSetupApi().SaveProcDef(pd);

                        refreshList?.Invoke();
                    }
                }
            }

            // Returns the loaded definition whether or not it was renamed, and null when loading
            // failed.
            return pd;
        }

        public ProcDef SaveCopyOfProcDef(SearchProcDef spd, bool asReadOnly, IWin32Window owner,
            Action refreshList)
        {
            var pd = GetProcDefFromSearchProcDef(spd, refreshList);

            if (pd == null)
            {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().ProcDefSaveCopyFailed(owner);
            }
            else
            {
                var ws = ServiceContainer.Default.GetRequiredService<IWindowingService>();
                if (ws != null)
                {
                    TextEditViewModel viewModel = null;

                    Func<string, bool> funcDataValidation = (string newVal) =>
                    {
                        if (Api.AllProcDefNames().Contains(newVal, StringComparer.OrdinalIgnoreCase))
                        {
                            ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>()
                                .UniqueProcDefNameRequired(this, newVal, false);
                            return false;
                        }

                        return true;
                    };

                    if (ws.ShowDialog<TextEditViewModel>(owner, "Common.TextEdit", "Analysis Definition Name", null, null,
                            (vm) =>
                            {
                                viewModel = vm;
                                viewModel.LabelText = "Name";
                                // The read-only variant has a longer button caption, so auto-size
                                // is turned on only for it.
                                viewModel.ButtonText = asReadOnly ? "Save As Read-Only" : "Save As";
                                viewModel.ButtonAutoSize = asReadOnly;
                                viewModel.OriginalValue = pd.Name;
                                viewModel.EditValue = pd.Name;
                                viewModel.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.ProcDefs.Columns.Name.MaxLen;
                                viewModel.DataValidation = funcDataValidation;
                            }) == MessageResult.OK)
                    {
                        // On OK, pd is replaced by the new copy, saved under the entered name with
                        // the setup API's current user, so the caller receives the copy. On
                        // cancel, the caller receives the original.
                        pd = ProcessingDefinitionSetupApi()
                            .SaveProcDefCopy(pd, viewModel.EditValue, ProcessingDefinitionSetupApi().CurrentUser(), asReadOnly);

                        refreshList?.Invoke();
                    }
                }
            }

            return pd;
        }

        public void ExportProcDef(SearchProcDef spd, IWin32Window owner, Action refreshList)
        {
            // A null record returns silently here, before the lookup, so no failure message
            // appears.
            if (spd == null)
            {
                return;
            }

            var pd = GetProcDefFromSearchProcDef(spd, refreshList);

            if (pd == null)
            {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().ProcDefExportFailed(owner);
            }
            else
            {
                // The dialog result is ignored and no refresh follows an export.
                using (var f = new ImportExportProcDefForm(
                    ImportExportProcDefFormApi(),
                    pd,
                    ImportExportProcDefForm.Mode.Export,
                    false))
                {
                    f.ShowDialog(owner);
                }
            }
        }

        /// <summary>
        /// Returns true only when the definition was found, the user confirmed, and the API removal
        /// did not throw.
        /// </summary>
        public bool RemoveProcDef(SearchProcDef spd, IWin32Window owner, Action refreshList)
        {
            if (spd == null)
            {
                return false;
            }

            var pd = GetProcDefFromSearchProcDef(spd, refreshList);

            if (pd == null)
            {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().ProcDefDeleteFailed(owner);
                return false;
            }

            if (!ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().ProcDefDeleteConfirmation(owner))
            {
                return false;
            }

            try
            {
                Api.RemoveProcDef(pd);
                refreshList?.Invoke();
                return true;
            }
            catch (IncuCyteException ex)
            {
                // Both catch paths log the exception and fall through to return false. An
                // IncuCyteException gets the schedule-related failure message, and any other
                // exception is passed to the generic delete-failure message.
                Solletra.SnTrace.WriteLine(ex);
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().ProcDefDeleteFailedDueToSchedule(owner);
            }
            catch (Exception ex)
            {
                Solletra.SnTrace.WriteLine(ex);
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().ProcDefDeleteFailed(owner, ex);
            }

            return false;
        }

        /// <summary>
        /// Set once in the constructor. The private setter stops subclasses from replacing it.
        /// </summary>
        protected IProcDefGridApi Api { get; private set; }

        protected ProcDefContext(IProcDefGridApi api)
        {
            Api = api;
        }

        public IcModel GetIcModel()
        {
            return Api.GetIcModel();
        }
        public User CurrentUser()
        {
            return Api.CurrentUser();
        }
    }
}
