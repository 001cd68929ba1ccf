/*
 * A setup window for editing one analysis definition, built around an embedded previewer control
 * that does the editing and previewing. LoadContext must run before the form is used: it supplies
 * the API and definition that ManageToolStrip, the save paths and the close checks all read.
 * Almost every control event and menu popup ends in ManageToolStrip, which recomputes menu state
 * from user permissions, preview activity and unsaved state. Saving goes through validation, an
 * optional naming dialog, and then the API, with pending metric edits applied first. A shared
 * static list tracks open instances so that callers can count them, find unsaved ones or close
 * them all.
 */
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraBars;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Jobs.ProcDefs;
using Solletra.IncuCyte.Win.Mvvm.Services.Common;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls.PreviewControlUsages;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.Metrics;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Win.Jobs
{
    public partial class PreviewerForm : Solletra.IncuCyte.Win.Forms.IcFormBase, IHasUnsavedProcDefChangesNotifier, IHasUnsavedProcDefChanges
    {
        /// <summary>
        /// Every loaded instance is here: OnLoad adds it and OnFormClosed removes it.
        /// AllCloseCleanly swaps in a fresh list.
        /// </summary>
        private static List<PreviewerForm> _runningProcDefForms = new List<PreviewerForm>();

        /// <summary>
        /// Set in LoadContext. Nearly every later method depends on it.
        /// </summary>
        private IProcessingDefinitionSetupApi _api;
        private IncuCyteUserPreferences _userPrefs;

        /// <summary>
        /// No code here reads this list.
        /// </summary>
        private List<int> _noAlwaysTrainingStackSetIDs = new List<int>();
        /// <summary>
        /// When true, Save is disabled and a confirmed save on close goes through SaveAs instead. A
        /// successful SaveAs clears it.
        /// </summary>
        private bool _saveMenuDisabledFromPhaseRetraining = false;

        /// <summary>
        /// Metric edits from the Edit Metrics dialog. They stay local until Save or SaveAs pushes
        /// them into the definition through UpdateMetricsLocal. Null means no edits have been made.
        /// </summary>
        private List<ProcDefMetric> _modifiedMetricsList = null;
        public static int OpenFormsCount
        {
            get { return _runningProcDefForms.Count; }
        }

        /// <summary>
        /// When true, OnFormClosing returns at once and skips every check, including the one that
        /// blocks closing during an active preview.
        /// </summary>
        public bool IgnoreUnsavedChangesOnClose { get; set; } = false;

        /// <summary>
        /// Captured in OnLoad so a cancelled close can undo the AutoValidate.Disable that WndProc
        /// sets on WM_CLOSE.
        /// </summary>
        private System.Windows.Forms.AutoValidate _autoValidateOnOpen;

        /// <summary>
        /// The definition being edited. SaveAs replaces it with the copy the API returns.
        /// </summary>
        private ProcDef _currentProcDef;
        public ProcDef CurrentProcDef
        {
            get { return _currentProcDef; }
        }

        /// <summary>
        /// Kept so that opening another definition from this form passes the same close callback to
        /// the new form.
        /// </summary>
        private FormClosedEventHandler _formClosedEventHandler;

        #region AddedProcessorView_support

        #region SetupStateControl
       
        /// <summary>
        /// The current mode supplies the status item's caption and colours. The menus are then
        /// refreshed, because Save and Open depend on the preview state.
        /// </summary>
        private void PreviewerControl1_ProcessingSetupStateControlModeChanged(object sender, EventArgs e)
        {
            var modeLocal = previewerControl1.ProcessingSetupStateControlMode;
            _setupStateBarStaticItem.Caption = modeLocal.LabelText;
            var normalPropsLocal = _setupStateBarStaticItem.ItemAppearance.Normal;
            normalPropsLocal.BackColor = modeLocal.BackGroundColor;
            normalPropsLocal.ForeColor = modeLocal.ForeGroundColor;

            ManageToolStrip();
        }

        /// <summary>
        /// ShouldCancelClose branches on this mode's runtime type.
        /// </summary>
        private ProcessingSetupStateMode ProcessingSetupStateControlMode
        {
            get { return previewerControl1.ProcessingSetupStateControlMode; }
        }



    #endregion

    #endregion AddedProcessorView_support

    /// <summary>
    /// The body uses designer-created items, so InitializeComponent, an override here, must already
    /// have run when it executes.
    /// </summary>
    public PreviewerForm()
        {
            AutoScroll = true;
            AutoScrollMinSize = IncuCyteConstants.AppMinimumWorkingArea;

            // The preview handlers below call ManageToolStrip, which needs _api. Those events must
            // not fire before LoadContext.
            _menuManager.SetMenuAppearances();

            #region EventHandler_Wireup
            _fileBarSubItem.Popup += _fileBarSubItem_Popup;

            _openBarButtonItem.ItemClick += _openBarButtonItem_ItemClick;
            _saveBarButtonItem.ItemClick += _saveBarButtonItem_ItemClick;
            _saveAsBarButtonItem.ItemClick += _saveAsBarButtonItem_ItemClick;
            _saveAsReadOnlyBarButtonItem.ItemClick += _saveAsReadOnlyBarButtonItem_ItemClick;
            _closeBarButtonItem.ItemClick += _closeBarButtonItem_ItemClick;
            _addImageBarButtonItem.ItemClick += _addImageBarButtonItem_ItemClick;

            previewerControl1.ProcessingDefinitionChanged += PreviewerControl1_ProcessingDefinitionChanged;
            previewerControl1.PreviewCancelled += PreviewerControl1_PreviewCancelled;
           
            previewerControl1.ProcessingSetupStateControlModeChanged += PreviewerControl1_ProcessingSetupStateControlModeChanged;
            previewerControl1.BeginPreview += PreviewerControl1_BeginPreview;
            previewerControl1.PreviewAborted += PreviewerControl1_PreviewAborted;

            previewerControl1.EnableAddImages = true;

            Shown += PreviewerForm_Shown;
            Load += PreviewerForm_Load;
            FormClosed += PreviewerForm_FormClosed;

            #endregion EventHandler_Wireup
        }

        /// <summary>
        /// The control runs the image-stack picker itself. The menu item only forwards to it.
        /// </summary>
        void LaunchAddImageStacks()
        {
            previewerControl1.LaunchAddImageStacks();
        }

        private void _addImageBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            LaunchAddImageStacks();
        }


        private void PreviewerForm_Shown(object sender, EventArgs e)
        {
            // Done on Shown rather than Load, so the action strip is filled once the window is
            // visible.
            previewerControl1.ShowActionStripContent();
        }

        private void PreviewerControl1_PreviewAborted(object sender, EventArgs e)
        {
            ManageToolStrip();
        }


        private void PreviewerControl1_BeginPreview(object sender, EventArgs e)
        {
            ManageToolStrip();
        }

        /// <summary>
        /// Returns forms that are new or have unsaved changes. The Where runs lazily over the list
        /// instance current at the call, so the result reflects forms opened or closed before it is
        /// enumerated.
        /// </summary>
        public static IEnumerable<IHasUnsavedProcDefChangesNotifier> GetOpenUnsavedProcDefChanges()
        {
            return _runningProcDefForms.Where(f => f.IsNewProcDef || f.HasUnsavedProcDefChanges).Select(f => f);
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first. Then the form is registered and sized.
            base.OnLoad(e);

            // Kept so that a cancelled close can restore it.
            _autoValidateOnOpen=AutoValidate;

            _runningProcDefForms.Add(this);
            // The size at load becomes the minimum, so the user cannot shrink the window below it.
            // The form is then fitted to the working area.
            this.MinimumSize = new Size(this.Width, this.Height);
            this.IcSizeToWorkingArea();
        }

        /// <summary>
        /// The title is "JobType | name". An empty name is shown as "New Analysis Definition", so a
        /// definition named "Growth" gives "&lt;JobType&gt; | Growth".
        /// </summary>
        private void UpdateFormTitleToProcDefName()
        {
            var procDefNameSuffix = (
                _currentProcDef == null || _currentProcDef.Name.Length<1 ? "New Analysis Definition" : 
                _currentProcDef.Name
            );

            var text = _currentProcDef.JobType + " | " + procDefNameSuffix;

            Text = text;
        }


        /// <summary>
        /// Call this once before showing the form. The order matters, because the title and
        /// ManageToolStrip read _api and _currentProcDef.
        /// </summary>
        public void LoadContext(ProcDef procDef, IProcessingDefinitionSetupApi api,
            bool clearProcDefPhaseModelOnStacksEdit, FormClosedEventHandler formClosedEventHandlerOptional = null)
        {
            _api = api;
            _userPrefs = _api.UserPrefs();

            _currentProcDef = procDef;
            UpdateFormTitleToProcDefName();

            PreviewFormUsage ctx = new PreviewFormUsage();

            // PreviewFormUsage tells the control it is hosted in this form. The control keeps its
            // own reference to the definition.
            previewerControl1.LoadContext(api, procDef, ctx, clearProcDefPhaseModelOnStacksEdit, false, false, false);

            _formClosedEventHandler = formClosedEventHandlerOptional;

            // The optional callback is subscribed here as well as stored, so it fires when this
            // form closes.
            if (formClosedEventHandlerOptional != null)
            {
                this.FormClosed += formClosedEventHandlerOptional;
            }

            ManageToolStrip();

        }
        private void PreviewerControl1_ProcessingDefinitionChanged(object sender, EventArgs e)
        {
            ManageToolStrip();
        }


        /// <summary>
        /// Validation is delegated to the previewer control. False stops both Save and SaveAs
        /// before any dialog appears.
        /// </summary>
        private bool SaveValidateData()
        {
            return previewerControl1.SaveValidateDataForPreviewForm();
        }

        /// <summary>
        /// Save current doc.
        /// </summary>
        private bool Save()
        {
            if (!SaveValidateData())
            {
                return false;
            }

            // A definition with no ID has never been stored. The user names it first, against the
            // existing names; cancelling aborts the save with nothing written.
            if (IsNewProcDef)
            {
                // use save as
                using (var frm = new NewProcDefNameForm(_api.AllProcDefNames(), _currentProcDef.Name, "Save"))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        _currentProcDef.SetName(frm.ProcDefName);
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // A stored definition can be refused when the API reports it is not editable. The user
            // is told it is in use, and nothing is saved.
            if (_currentProcDef.ID.HasValue_Identity1())
            {
                if (_api.IsProcDefEditable(_currentProcDef.ID.Value) == false)
                {
                    var messageService = ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>();
                    messageService.ProcDefFailedToSaveCurrentlyInUse(this);

                    return false;
                }
            }

            // Pending metric edits must be folded in before SaveProcDef. Otherwise the stored
            // definition would lack them.
            if (_modifiedMetricsList != null)
            {
                _currentProcDef.UpdateMetricsLocal(_modifiedMetricsList);
            }
            _api.SaveProcDef(_currentProcDef);
            UpdateFormTitleToProcDefName();
            // Clearing the control's flag is what makes HasUnsavedProcDefChanges false. It turns
            // Save off and stops the close prompt.
            previewerControl1.HasUnsavedProcDefChanges = false;
            ManageToolStrip();
            return true;
            
        }

        /// <summary>
        /// Save current doc to Another Name.
        /// </summary>
        private bool SaveAs(Boolean asReadOnly)
        {
            if (!SaveValidateData())
            {
                return false;
            }

            using (var frm = new NewProcDefNameForm(_api.AllProcDefNames(), _currentProcDef.Name,
                asReadOnly?"Save As Read-Only": "Save As"))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (_modifiedMetricsList != null)
                    {
                        _currentProcDef.UpdateMetricsLocal(_modifiedMetricsList);
                    }
                    // From here on the form edits the returned copy, not the original, so later
                    // saves and the title follow the copy.
                    _currentProcDef = _api.SaveProcDefCopy(_currentProcDef, frm.ProcDefName, 
                        _api.CurrentUser(), asReadOnly);
                    UpdateFormTitleToProcDefName();
                    previewerControl1.HasUnsavedProcDefChanges = false;
                    _saveMenuDisabledFromPhaseRetraining = false;
                    ManageToolStrip();
                    return true;
                }
                return false;
            }            
        }

        private void PreviewerControl1_PreviewCancelled(object sender, EventArgs e)
        {
            ManageToolStrip();
        }

        private bool OkToContinueSaveFlow()
        {
            return previewerControl1.OkToContinueSaveFlowForPreviewForm();
        }

        /// <summary>
        /// Forwards to the control. Nothing in this form calls it.
        /// </summary>
        private bool UnsavedChanges()
        {
            return previewerControl1.UnsavedChanges();
        }

        /// <summary>
        /// The loop runs over a snapshot, and the field is swapped for an empty list first. The
        /// removal in OnFormClosed therefore never changes the list being iterated.
        /// </summary>
        public static void AllCloseCleanly()
        {
            List<PreviewerForm> listWork = new List<PreviewerForm>(_runningProcDefForms );
            _runningProcDefForms= new List<PreviewerForm>();
            listWork.ForEach(f => {  f.Close(); });
        }

        /// <summary>
        /// Setting e.Cancel keeps the window open. A running preview always blocks closing unless
        /// IgnoreUnsavedChangesOnClose is set.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (IgnoreUnsavedChangesOnClose)
                return;

            if (previewerControl1.IsPreviewThreadActive)
            {
                var messageService = ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>();
                messageService.CannotCloseDuringPreview(this);
                e.Cancel=true;
                return;
            }

            e.Cancel = ShouldCancelClose();

            // WndProc turned AutoValidate off for this close. If the form stays open, the value
            // seen at load is put back.
            if (e.Cancel)
            {
                AutoValidate= _autoValidateOnOpen;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Runs after the base raises FormClosed, so subscribers still see the form listed as
            // running.
            _runningProcDefForms.Remove(this);
        }

        /// <summary>
        /// Returns true to keep the form open. Open reuses it as an "unsaved work?" prompt before
        /// switching definitions. The checks run in order and the first match decides.
        /// </summary>
        private bool ShouldCancelClose()
        {
            User user = _api.CurrentUser();
            UserPermissionLevel upl = user.PermissionLevel;
            bool isOwner = _currentProcDef.User.ID == user.ID;

            bool isAdmin = upl.IsAdmin;

            // Necessary Unsaved chg check.
            if (AcceptUnsavedProcDefChangesLoss)
            {
                return false;
            }

            // A stored definition with no unsaved changes closes without asking.
            if (!HasUnsavedProcDefChanges && !IsNewProcDef)
            {
                return false;
            }

            // A definition that cannot be saved yet sends the user back to the editor. The
            // message's result decides whether the close is cancelled.
            if (!previewerControl1.ValidSave)
            {
                return ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>()
                    .ProcDefReturnToEditorToPreviewToSave(this);
            }

            if (ProcessingSetupStateControlMode is PreviewMode)
            {
                // Only admins and the owner are offered to save. A null result means cancel, true
                // means save and false means discard.
                if ( isAdmin | isOwner )
                {
                    var result = ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>()
                        .ProcDefExitConfirmation(this);
                    if (!result.HasValue) //cancel close
                    {
                        return true;
                    }

                    if (result.Value) //yes, save changes
                    {
                        // When this flag is set, SaveAs replaces Save, since Save is disabled in
                        // that state. A failed or cancelled save keeps the form open.
                        if( _saveMenuDisabledFromPhaseRetraining )
                        {
                            if (!SaveAs(false))
                            {
                                return true;//cancel close
                            }
                        }
                        else
                        {
                            if (!Save())
                            {
                                return true;//cancel close
                            }
                        }
                    }
                    else// do not save changes, close
                    {
                        return false;
                    }
                }
                else
                {
                    // Users who are neither owner nor admin get a message telling them to use Save
                    // As. Its result decides whether the close is cancelled.
                    return ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>()
                        .ProcDefReturnToEditorToSaveAs(this);
                }
            }
            else if( ProcessingSetupStateControlMode is UnappliedPreview)
            {     
                return ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>()
                    .ProcDefReturnToEditorToPreviewToSave(this);
            }

            // Reached after a successful save in PreviewMode, or in any other mode. The form then
            // closes.
            return false;
        }

        /// <summary>
        /// Opens the chosen definition in its own setup form, owned by this form's owner and given
        /// the same close callback. A null selection does nothing.
        /// </summary>
        private void EditSelection(ProcDef pd)
        {
            if (pd == null)
            {
                return;
            }

            IncuCyteUiActions.Jobs.OpenProcDefSetupForm(
                _api, this.Owner, pd, _formClosedEventHandler);
        }


        /// <summary>
        /// "New" means the ID has no identity value according to HasValue_Identity1.
        /// </summary>
        private bool IsNewProcDef
        {
            get { return !_currentProcDef.ID.HasValue_Identity1();  }
        }

        public bool HasUnsavedProcDefChanges
        {
            get { return previewerControl1.HasUnsavedProcDefChanges; }
        }

        /// <summary>
        /// When true, ShouldCancelClose lets the form close without the unsaved-changes prompt. The
        /// preview check in OnFormClosing still applies.
        /// </summary>
        public bool AcceptUnsavedProcDefChangesLoss { get; set; }

        public Image ActionStripIcon
        {
            get => Solletra.IncuCyte.Win.Properties.Resources.icon_dv_blender;
        }
        /// <summary>
        /// Recomputes every menu item from current state. It needs _api and _currentProcDef, so it
        /// is only valid after LoadContext.
        /// </summary>
        private void ManageToolStrip()
        {
            User user = _api.CurrentUser();
            UserPermissionLevel upl = user.PermissionLevel;

            bool isNotInPreview = !previewerControl1.IsPreviewThreadActive;
            bool canEdit = user.CanEditProcDef(_currentProcDef.User.ID);
            bool isStandard = _currentProcDef.ProcDefUsageType == ProcDefUsageTypeCode.Standard;
            bool isTemplate = _currentProcDef.ProcDefUsageType == ProcDefUsageTypeCode.Template;

            bool canSave = (this.IsNewProcDef || this.HasUnsavedProcDefChanges );

            bool isAdmin = upl.IsAdmin;

            _newBarButtonItem.Enabled = upl.CanAddProcDef;
            _openBarButtonItem.Enabled = canEdit && isNotInPreview;

            // Save needs all of these: new or changed, editable by this user, a Standard
            // definition, and neither retraining flag set. A Template with changes therefore
            // leaves Save off; Save As stays on when the user may save copies.
            _saveBarButtonItem.Enabled =
                canSave &&
                canEdit &&
                isStandard &&
                !_saveMenuDisabledFromPhaseRetraining &&
                !previewerControl1.SaveMenuDisabledFromPhaseRetraining
                ;

            _saveAsReadOnlyBarButtonItem.Enabled = upl.CanSaveCopyProcDefs;
            // Save As requires the copy permission and also a Standard or Template definition.
            _saveAsBarButtonItem.Enabled = _saveAsReadOnlyBarButtonItem.Enabled && 
                (isStandard || isTemplate);

            _closeBarButtonItem.Enabled = true;

            _addImageBarButtonItem.Enabled = canEdit && isNotInPreview;

            // Edit Metrics is shown only when the control's definition's job type supports custom
            // metrics. A null definition hides it.
            _editMetricsBarItem.Visibility =
                previewerControl1.CurrentProcDef?.JobType.SupportsCustomMetrics
                ?? false
                ? BarItemVisibility.Always
                : BarItemVisibility.Never;
        }

        /// <summary>
        /// Menu state is refreshed each time File opens, so it matches the current permissions and
        /// preview state.
        /// </summary>
        private void _fileBarSubItem_Popup(object sender, EventArgs e)
        {
            ManageToolStrip();
        }

        private void _openBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unsaved work is handled first: the same prompt as closing, and cancelling it aborts
            // the open.
            if (ShouldCancelClose())
            {
                return;
            }

            // The ControlDisableEnabler scope wraps the search dialog on this form and is disposed
            // after it closes.
            using (new ControlDisableEnabler(this))
            {
                using (var frm = new Solletra.IncuCyte.Win.Jobs.ProcDefs.ProcDefSearchForm())
                {
                    frm.LoadContext(new Solletra.IncuCyte.Win.Jobs.ProcDefs.Contexts.SelectAndOpenProcDefEditorContext(_api.ProcDefGridApi()), false, true);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        ProcDef pd = frm.SelectedProcDef;
                        EditSelection(pd);
                    }
                    return;
                }

            }
        }

        /// <summary>
        /// Validate() runs the form's control validation. Then the control must approve continuing
        /// before Save runs.
        /// </summary>
        private void _saveBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.Validate())
            {
                return;
            }

            if (this.OkToContinueSaveFlow())
            {
                this.Save();
            }
        }
        private void _saveAsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.Validate())
            {
                return;
            }

            if (this.OkToContinueSaveFlow())
            {
                this.SaveAs(false);
            }
        }
        private void _saveAsReadOnlyBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!this.Validate())
            {
                return;
            }

            if (this.OkToContinueSaveFlow())
            {
                this.SaveAs(true);
            }
        }
        private void _closeBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// WM_CLOSE (0x10) arrives when the window is asked to close. Disabling AutoValidate first
        /// stops validation of the focused control from blocking that close.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_CLOSE = 0x10;
            if (m.Msg == WM_CLOSE)
            {                
                   this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
              
            }

            base.WndProc(ref m);
        }

        private void PreviewerForm_Load(object sender, EventArgs e)
        {
            // Registers with FormWindowService on Load and unregisters on FormClosed, pairing the
            // two handlers wired in the constructor.
            FormWindowService<PreviewerForm>.Register(this);
        }
        private void PreviewerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormWindowService<PreviewerForm>.Unregister(this);
        }


        private void _editMetricsBarItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditMetrics();
        }

        /// <summary>
        /// The dialog is seeded with earlier pending edits, so reopening it continues them. Its
        /// result is only kept, never saved here.
        /// </summary>
        void EditMetrics()
        {
            var currProcDef = previewerControl1.CurrentProcDef;

            // No job exists in this setup context, so the metric provider gets a null job and
            // works from the definition and user preferences.
            var metricProvider = new CustomMetricProvider(
                (IncuCyte.Models.Domain.Jobs.Job)null, currProcDef, _userPrefs);
            SnAssert.NotNull(metricProvider);

            EditMetricsViewModel viewModel = null;
            // The windowing service builds the view model and passes it to this callback. The
            // captured reference lets the result be read after the dialog closes.
            Action<EditMetricsViewModel> setup = vm =>
            {
                viewModel = vm;

                viewModel.InitializeForSoloProcDef(
                      _api.GraphExportApi(),
                      metricProvider,
                      _api.DeepViewDemoApi(),
                      previewerControl1.CurrentProcDef,
                      _modifiedMetricsList
                      );
            };


            var result = ServiceContainer.Default.GetService<Solletra.Mvvm.Services.IWindowingService>().ShowDialog<EditMetricsViewModel>(
                    this.FindForm(),
                    "GraphingExporting.Metrics.EditMetrics", "Edit Metrics",
                   setup: setup
                   );

            // Only an OK with real changes marks the definition dirty and replaces the pending
            // metrics list. The list is applied at the next Save or SaveAs.
            if (result == MessageResult.OK && viewModel != null && viewModel.HasChanges)
            {
                previewerControl1.HasUnsavedProcDefChanges = true;
                _modifiedMetricsList = viewModel.AllMetrics;
            }
        }
    }
}
