/*
 * Shows a list of analysis jobs in a grid, either every searchable job or only the jobs of one
 * vessel, and offers view, details, rename and export commands on the focused row. A caller must
 * first invoke one of the LoadContext overloads; that records the API, the optional vessel ID and
 * the progress flag, which GridRefresh later reuses to reload the same data. Loading runs under a
 * mute so that the column-move and focus-change handlers ignore the events raised while the data
 * source and layout are replaced. After every load or focus change, command availability is
 * recomputed from the current user's permission level, the session type and whether a row is
 * focused. Each command reads the focused row, checks the job still exists through the API, and
 * refreshes the grid when it finds the job gone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Solletra.FlowControl;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Status;
using Solletra.IncuCyte.Client.Mvvm.Services.VesselViewing;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Analysis.ProcDefs.ImportExports;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Controls.Grids;
using Solletra.Log;
using Solletra.Mvvm.Services;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using DevExpress.XtraBars;

namespace Solletra.IncuCyte.Win.Jobs.Grids
{
    /// <summary>
    /// Displays a grid of analysis jobs.
    /// </summary>
    public partial class AlysJobGrid : IcControlBase
    {
        /// <summary>
        /// Guards the column-position and focused-row handlers: both return at once while a Mute
        /// over this object is active during loading.
        /// </summary>
        Muteable _muteable;
        /// <summary>
        /// Set by LoadContextInternal; methods that read it, such as GridRefresh and the command
        /// handlers, expect a LoadContext call to have come first.
        /// </summary>
        IAlysJobGridApi _api = null;

        /// <summary>
        /// Null selects the search-all-jobs use and a value selects the single-vessel use;
        /// IsSearchAlysJobsUse and IsVesselViewUse are derived only from this.
        /// </summary>
        int? _vesselID = null;
        /// <summary>
        /// Kept so GridRefresh can reload with the same progress-indicator choice as the original
        /// LoadContext call.
        /// </summary>
        bool _showProgressWhileLoading;

        /// <summary>
        /// Raw jobs from the last load; the grid itself is bound to DisplaySearchJob wrappers built
        /// from this list.
        /// </summary>
        List<SearchJob> _searchJobList = null;

        /// <summary>
        /// Rebuilt from the current user on each LoadContext call and handed to every
        /// GenericGridGrouperSorter that GridGrouperSorter creates.
        /// </summary>
        GenericGridUserSorter _gridUserSorter = null;


        public CustomGridView GridView
        {
            get { return _gv; }
        }

        public CustomGridControl GridControl
        {
            get { return _findJobsGridControl; }
        }

        /// <summary>
        /// Best-fit row height plus the command button's height plus an 8-pixel margin; with a best
        /// fit of 137 and a 24-pixel button this gives 169.
        /// </summary>
        public int CalculatedHeightForSplitterPosition
        {
            get
            {
                // CreateGraphics gives a graphics context so the view can measure its rows.
                return this._gv.GetBestFitGridRowHeight(this.CreateGraphics())
                    + _commandBtn.Height + 8;
            }
        }

        /// <summary>
        /// The focused row converted back to a SearchJob, or null when no row is focused or the
        /// focused row is not a DisplaySearchJob.
        /// </summary>
        SearchJob SelectedSearchJob
        {
            get
            {
                // The 'as' cast yields null rather than throwing for non-data rows such as group
                // rows.
                var dJob = _gv.GetFocusedRow() as DisplaySearchJob;
                if (dJob != null)
                    return dJob.ToSearchJob();
                else
                    return null;
            }
        }

        /// <summary>
        /// Raised from the launch button's click handler; has no subscribers unless the owner
        /// attaches one.
        /// </summary>
        public event EventHandler LaunchBtnClick;

        public SimpleButton LaunchBtn
        {
            get { return _launchBtn; }
        }

        #region ctor
        /// <summary>
        /// Builds the control in a cleared state, with every command disabled except refresh and
        /// copy, until LoadContext supplies data.
        /// </summary>
        public AlysJobGrid()
        {
            // Tooltips and menu appearances are set right after the designer has created the
            // controls they apply to.
            InitializeToolTips();
            _menuManager.SetMenuAppearances();

            // Must exist before any grid event can reach the handlers that query IsMuted.
            _muteable = new Solletra.FlowControl.Muteable();
            // Re-applies grouping each time a new data source is bound; see
            // _findJobsGridControl_DataSourceChanged.
            _findJobsGridControl.DataSourceChanged += new EventHandler(_findJobsGridControl_DataSourceChanged);

            // make all columns read only
            foreach (GridColumn c in _gv.Columns)
                c.OptionsColumn.ReadOnly = true;

            // Prepare context
            ClearContext();

            // Subscribe to keyboard events
            _findJobsGridControl.KeyDown += new KeyEventHandler(_findJobsGridControl_KeyDown);
            // Ctrl pressed in the grid relabels the view command as Deep View; releasing any key
            // restores "View...".
            _findJobsGridControl.KeyUp += new KeyEventHandler(_findJobsGridControl_KeyUp);

            //automatically handles the size depending on the text    
            _commandBtn.AutoSize = true;
            // Keeps the auto-sized command button right-aligned with the grid whenever its text
            // changes its width.
            _commandBtn.SizeChanged += _commandBtn_SizeChanged;

            _dateCompletedColumn.SetGridViewColumnForDates();
            _dateCreatedColumn.SetGridViewColumnForDates();

            // Replaces the placeholder caption given to this column in the designer code.
            _filterModuleColumn.Caption = "Optical Module";
        }

        /// <summary>
        /// Right-aligns the button with the grid: a grid whose Right is 1021 and a button 91 wide
        /// give Left = 930.
        /// </summary>
        private void _commandBtn_SizeChanged(object sender, EventArgs e)
        {
            _commandBtn.Left = _findJobsGridControl.Right - _commandBtn.Width;
        }
        #endregion ctor

        #region Load From API
        /// <summary>
        /// Vessel use: shows only the jobs of the given vessel.
        /// </summary>
        public void LoadContext(IAlysJobGridApi aApi, int vesselID, bool showProgressWhileLoading)
        {
            this._gridUserSorter = new GenericGridUserSorter(aApi.CurrentUser());
            LoadContextInternal(aApi, vesselID, showProgressWhileLoading);
        }

        /// <summary>
        /// Search use: passes a null vessel ID, so every job the API returns is shown.
        /// </summary>
        public void LoadContext(IAlysJobGridApi aApi, bool showProgressWhileLoading)
        {
            this._gridUserSorter = new GenericGridUserSorter(aApi.CurrentUser());
            LoadContextInternal(aApi, null, showProgressWhileLoading);
        }

        private void InitializeToolTips()
        {
            this._jobsStatusBtn.SetSuperTip("Provides a view of the current Analysis Jobs.",
                title: "Analysis Jobs Status");
        }

        /// <summary>
        /// The three fields must be assigned before the load action runs, because the action reads
        /// IsVesselViewUse and _vesselID from them.
        /// </summary>
        void LoadContextInternal(IAlysJobGridApi api, int? vesselID, bool showProgressWhileLoading)
        {
            // Initiailze
            this._api = api;
            this._vesselID = vesselID;
            this._showProgressWhileLoading = showProgressWhileLoading;

            // Everything inside runs muted, so column reordering from LoadColumnLayout and focus
            // changes from rebinding do not save preferences or recompute commands mid-load.
            using (new Mute(this._muteable))
            {
                // Load search jobs
                _searchJobList = new List<SearchJob>();
                // Wrapped in a delegate so the same query can run either directly or under the
                // wait indicator.
                Action action = new Action(() =>
                    {
                        if (IsVesselViewUse) // Jobs for a vessel
                            _searchJobList = _api.AllSearchJobsForVesselID(_vesselID.Value).ToList();
                        else // Search jobs
                            _searchJobList = _api.GetAllSearchJobs().ToList();
                    });

                // Without the progress option the query runs on the calling thread with no screen
                // lock.
                if (!_showProgressWhileLoading)
                    action();
                else
                {
                    var waitService = ServiceContainer.Default.GetRequiredService<IWaitService>();
                    // The finally block hides the indicator and unlocks the screen even when the
                    // query throws, after which the exception still propagates to the caller.
                    try
                    {
                        waitService.LockScreen();
                        waitService.ShowIndicator("Loading Analyses...");
                        action();
                    }
                    finally
                    {
                        waitService.HideIndicator();
                        waitService.UnlockScreen();
                    }
                }

                // An empty or null result clears the grid and disables the row commands instead of
                // binding an empty list.
                if (_searchJobList == null || !_searchJobList.Any())
                    ClearContext();
                else
                {
                    var displayJobs = _searchJobList.Select(sj => new DisplaySearchJob(sj));
                    // ToList is required: GridSelectSearchJob finds rows only when the data source
                    // is a List of DisplaySearchJob.
                    this._findJobsGridControl.DataSource = displayJobs.ToList();
                }

                // In the vessel use, a grid left without data hides its column headers.
                if (IsVesselViewUse && _gv.DataSource == null)
                    _gv.OptionsView.ShowColumnHeaders = false;

                // Context changed, so update controls           
                _context_ManageButtonsVisibility();
                // Recomputed here because the focused row, user and session may all differ after a
                // reload.
                _context_ManageActionsForPermissionLevel();
                // Cached before the saved preferences are applied, so ResetUserPrefs can later
                // return to this layout.
                _gv.CacheCurrentColumnLayout();

                // Process grid column user prefs
                if (IsVesselViewUse)
                {
                    // The vessel view drops the find panel, auto-filter row and vessel label
                    // column, since every row belongs to one vessel.
                    _gv.OptionsFind.AllowFindPanel = false;
                    _gv.OptionsFind.AlwaysVisible = false;
                    _gv.OptionsView.ShowAutoFilterRow = false;
                    _vesselLabelColumn.Visible = false;
                    _gv.LoadColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.VesselViewAlysJobs,
                        _api.UserPrefs());
                }
                else if (IsSearchAlysJobsUse)
                    _gv.LoadColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.SearchAlysJobs,
                        _api.UserPrefs());
                else
                    throw new UnexpectedCaseException("Grid columns user prefs not implemented for this use.");

                // For the developer named in the call, the normally hidden job ID and vessel ID
                // columns are shown; a failure here is only traced.
                SnDev.DoDeveloperAction(() =>
                {
                    try
                    {
                        _jobIdColumn.Visible = true;
                        _vesselIdColumn.Visible = true;
                    }
                    catch (Exception ex)
                    {
                        SnTrace.WriteLine(ex);
                    }
                }, SnDev.Developers.Ixrolia);
            }
        }

        /// <summary>
        /// True whenever no vessel ID was given; always the opposite of IsVesselViewUse.
        /// </summary>
        private bool IsSearchAlysJobsUse 
        {
            get { return _vesselID == null; }
        }

        private bool IsVesselViewUse
        {
            get { return _vesselID != null; }
        }

        /// <summary>
        /// Make the required buttons visible.
        /// </summary>
        void _context_ManageButtonsVisibility()
        {
            _refreshControl.Visible = true;
            _commandBtn.Visible = true;
            _jobsStatusBtn.Visible = true;
            _viewButton.SetVisible(true);
            _detailsButton.SetVisible(true);
            _renameButton.SetVisible(true);
            _exportButton.SetVisible(true);
            _deleteButton.SetVisible(true);
        }

        /// <summary>
        /// Enables each command from the focused row, the user's permission level and the session
        /// type, then enables the command button when at least one menu item is enabled.
        /// </summary>
        void _context_ManageActionsForPermissionLevel()
        {
            bool enableCommandBtn = false;

            // Get some context to use
            var user = _api.CurrentUser();
            var level = user.PermissionLevel;
            var sj = SelectedSearchJob;
            bool hasFocusedRow = sj != null;
            SessionType session = _api.SessionType();


            this._viewButton.Enabled = hasFocusedRow;

            this._detailsButton.Enabled = hasFocusedRow;

            // Rename needs a focused row, the rename permission, ownership of the job or admin
            // rights, and a session that offers renaming; because && short-circuits, sj.CreatorID
            // is read only when sj is not null.
            this._renameButton.Enabled = hasFocusedRow
                && level.CanRenameAnalysisJob
                && (sj.CreatorID == user.ID || level.IsAdmin)
                && session.OffersRenameAlysJob;

            this._exportButton.Enabled = hasFocusedRow;

            // In v1.10 the delete button will never be enabled but we leave the code in e.g. for future use
            this._deleteButton.Enabled = false;

            // With every item disabled the command button is disabled too.
            enableCommandBtn = this._viewButton.Enabled ||
                this._detailsButton.Enabled ||
                this._renameButton.Enabled ||
                this._exportButton.Enabled ||
                this._deleteButton.Enabled;

            this._commandBtn.Enabled = enableCommandBtn;

            // Independent of the row: only the session type decides whether job status is offered.
            this._jobsStatusBtn.Enabled = session.OffersAlysJobStatus;

            // Set the current item for command button
            if (!enableCommandBtn || _viewButton.Enabled)
                _commandBtn.CurrentItem = _viewButton;
            else if (_detailsButton.Enabled)
                _commandBtn.CurrentItem = _detailsButton;
        }

        /// <summary>
        /// Clear all context of this control.
        /// Typically used when the user selects a series of vessels for which there are no
        /// search jobs.
        /// </summary>
        public void ClearContext()
        {
            // Refresh and copy stay usable below so the user can still reload or copy an empty
            // grid.
            _gv.ClearContext();

            this._refreshControl.Enabled = true;
            this._copyGridBtn.Enabled = true;
            this._jobsStatusBtn.Enabled = false;
            this._commandBtn.Enabled = false;
            this._viewButton.Enabled = false;
            this._detailsButton.Enabled = false;
            this._renameButton.Enabled = false;
            this._exportButton.Enabled = false;
            this._deleteButton.Enabled = false;
        }


        /// <summary>
        /// In the designer the launch button is made visible so it can be laid out, even though it
        /// is hidden at run time unless the owner shows it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (this.DesignMode)
                _launchBtn.Visible = true;

            base.OnLoad(e);
        }

        #endregion Load From API

        #region Event handlers

        /// <summary>
        /// Changes caption of view buttons when a key is released
        /// </summary>
        private void _findJobsGridControl_KeyUp(object sender, KeyEventArgs e)
        {
            // Any key release restores the plain caption, undoing the Ctrl caption set in the
            // KeyDown handler.
            this._viewButton.Caption = "View...";

            // Change caption of selected button too
            if (this._commandBtn.CurrentItem == this._viewButton)
            {
                this._commandBtn.CurrentItem.Caption = "View...";
                this._commandBtn.Text = this._commandBtn.CurrentItem.Caption;
            }

            // Repaints the button so the caption change shows at once.
            this._commandBtn.Refresh();
        }

        /// <summary>
        /// Changes caption of _viewButton when hitting Control key
        /// </summary>
        private void _findJobsGridControl_KeyDown(object sender, KeyEventArgs e)
        {
            // e.Control is true for any key pressed while Ctrl is held, including Ctrl itself.
            if (e.Control)
            {
                //add an extra space to text to make the button big enough to accomodate the text
                this._viewButton.Caption = "Deep View   ";

                // Change caption of selected button with ALSO pressing CTRL
                if (this._commandBtn.CurrentItem == this._viewButton)
                {
                    this._commandBtn.CurrentItem.Caption = "Deep View   ";
                    this._commandBtn.Text = this._commandBtn.CurrentItem.Caption;
                }

                this._commandBtn.Refresh();

            }

        }

        /// <summary>
        /// Persists the column order under a key that depends on the current use, so the search
        /// grid and the vessel grid keep separate layouts.
        /// </summary>
        private void _gv_ColumnPositionChanged(object sender, EventArgs e)
        {
            if (_muteable.IsMuted)
                return; // Not interested in hanlding events right now

            // Save column layout as user prefs
            if (this.IsSearchAlysJobsUse)
                _gv.SaveColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.SearchAlysJobs,
                            _api.UserPrefs());
            else if (this.IsVesselViewUse)
                _gv.SaveColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.VesselViewAlysJobs,
                            _api.UserPrefs());
            else // Not implemented
                throw new UnexpectedCaseException("Grid columns user prefs not implemented for this use.");
        }

        /// <summary>
        /// Keeps the enabled commands in step with the newly focused row outside of loading.
        /// </summary>
        private void _gv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (_muteable.IsMuted)
                return; // Not interested in hanlding events right now

            _context_ManageActionsForPermissionLevel();
        }

        /// <summary>
        /// Right single-click opens the context menu at the click point; double-click opens the
        /// Deep View for the row.
        /// </summary>
        private void _gv_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Negative handles belong to non-data rows such as group rows and the auto-filter row.
            if (e.RowHandle < 0)
                return; // not a row of data

            if (e.Clicks == 1) // Single-clicks
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
                    // Recomputed just before the popup so its items reflect the row under the
                    // cursor.
                    _context_ManageActionsForPermissionLevel();
                    // The click location is in grid coordinates and is converted to screen
                    // coordinates for ShowPopup.
                    _contextMenu.ShowPopup(_menuManager, view.GridControl.PointToScreen(e.Location));
                }
            }
            else if (e.Clicks == 2) // Double-clicks
            {
                using (new ControlDisableEnabler(this))
                    DeepViewSelection();
            }
        }

         /// <summary>
         /// Reloads with the parameters of the last LoadContext call.
         /// </summary>
         private void _refreshControl_RefreshClicked()
        {
            using (new ControlDisableEnabler(this))
                GridRefresh();
        }

        #region Launch / Progress commands

        /// <summary>
        /// The launch button is only visible when the owner makes it visible through LaunchBtn.
        /// When the grid is used in a use case where this is so, this class raises LaunchBtnClick
        /// which you can subscribe to.
        /// </summary>
        private void _launchCmd_Click(object sender, EventArgs e)
        {
            // Does nothing when no handler is attached.
            if (this.LaunchBtnClick != null)
                LaunchBtnClick(sender, e);
        }
        #endregion Launch / Progress commands

        #region Grid commands
        private void _copyGridBtn_Click(object sender, EventArgs e)
        {
            using (new ControlDisableEnabler(this))
                _gv.CopyGridToClipboard();
        }

        /// <summary>
        /// Opens the job status view through the status service, using the API's job-status
        /// sub-API.
        /// </summary>
        private void _jobsStatusCmd_Click(object sender, EventArgs e)
        {
            using (new ControlDisableEnabler(this))
            {
                var svc = ServiceContainer.Default.GetRequiredService<IStatusService>();
                svc.ShowAnalysisJobStatus(_api.AlysJobStatusApi());
            }
        }
        #endregion Grid commands

        #region Selection commands

        #region Context Menu Commands
        private void _viewButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (new ControlDisableEnabler(this))
                DeepViewSelection();

        }

        private void _detailsButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (new ControlDisableEnabler(this))
                ShowSelectionDetails();
        }

        private void _renameButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (new ControlDisableEnabler(this))
                RenameSelection();

        }

        private void _exportButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (new ControlDisableEnabler(this))
                ExportSelectionProcessingDefinition();

        }

        private void _deleteButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (new ControlDisableEnabler(this))
                DeleteSelection();
        }
        #endregion Context Menu Commands

        /// <summary>
        /// Resets the grid context with the original params supplied in a previous call to
        /// LoadContext.
        /// </summary>
        public void GridRefresh()
        {
            // Each branch calls the public LoadContext again, which also rebuilds the user sorter
            // from the current user.
            if (IsVesselViewUse)
                LoadContext(_api, _vesselID.Value, _showProgressWhileLoading);
            else
                LoadContext(_api, _showProgressWhileLoading);
        }

        /// <summary>
        /// Sets the focused row with the specified search job and updates the form level
        /// context.
        /// </summary>
        private void GridSelectSearchJob(SearchJob sj)
        {
            // Linear search by JobID; if the list is missing or holds no matching job, selection
            // and commands stay as they are.
            var disps = _gv.DataSource as List<DisplaySearchJob>;
            if (disps != null)
            {
                for (int i = 0; i < disps.Count; i++)
                {
                    if (disps[i].ToSearchJob().JobID == sj.JobID)
                    {
                        // Clears any previous selection before selecting the match, then refreshes
                        // commands for the new row.
                        _gv.ClearSelection();
                        _gv.SelectedItem = disps[i];
                        _context_ManageActionsForPermissionLevel();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// False, after the user was told why, when the selected job is deleted or not yet complete.
        /// </summary>
        bool CanAlysJobBeViewedMessaged()
        {
            // With nothing focused the check fails without any message.
            if (SelectedSearchJob == null)
                return false;
            // The service reports whether the job can be viewed and, as the second item, whether
            // the grid should refresh; a refresh happens only when viewing is refused.
            var checks = ServiceContainer.Default.GetRequiredService<IVesselViewingService>().CanAlysJobBeViewedMessaged(
                this, SelectedSearchJob, _api.IsJobDeleted, _api.SessionType(), _api.IsJobSomeCompleteForNow, true);
            if (!checks.Item1 && checks.Item2)
                GridRefresh();
            return checks.Item1;
        }

        void DeepViewSelection()
        {
            // All messaging for a refused job is done inside the check.
            if (!CanAlysJobBeViewedMessaged())
                return; // job is deleted or corrupted. CanAlysJobBeViewedMessaged messaged issue

            // The vessel ID is read before the window opens, while the initializer below reads the
            // selected job when the service invokes it.
            int vID = this.SelectedSearchJob.VesselID;
            ServiceContainer.Default.GetRequiredService<IWindowingService>().Show<DeepViewFormViewModel>(
                null, "DeepView.DeepViewForm", "Deep View", null, null,
                (vm) =>
                {
                    vm.Initialize(_api.DeepViewDemoApi(), vID, this.SelectedSearchJob);
                });


            //change the caption of _viewButton same as in _findJobsGridControl_KeyUp and _findJobsGridControl_KeyDown
            this._viewButton.Caption = "View...";

            //set the caption of the selected button.
            if (this._commandBtn.CurrentItem == this._viewButton)
            {
                this._commandBtn.CurrentItem.Caption = "View...";
                this._commandBtn.Text = this._commandBtn.CurrentItem.Caption;
            }

        }

        /// <summary>
        /// Loads the job's details and opens them in a non-modal details form; a null result is
        /// treated as a deleted job.
        /// </summary>
        void ShowSelectionDetails()
        {
            if (SelectedSearchJob == null)
                return; // No current selection

            JobDetails jDetails = null;
            try
            {
                // Get job details
                jDetails = _api.GetJobDetails(this.SelectedSearchJob.JobID);
                // Make sure that we're looking with current data
                if (jDetails == null)
                {
                    // Tells the user the job is gone and reloads so the deleted row disappears.
                    ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>()
                        .ViewAlysJobDetailsFailed_JobDeleted(this);
                    GridRefresh();
                    return;
                }
            }
            catch (SqlCeException sqlCeEx)
            {
                SnTrace.WriteLine(sqlCeEx);
                GUILogger.Instance.WriteLog(sqlCeEx);
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>()
                    .ViewAlysJobOrDetailsFailed_CantReadJobDB(this, sqlCeEx, false);
                return;
            }
            catch (SnSqlCeException snSqlCeEx)
            {
                SnTrace.WriteLine(snSqlCeEx);
                GUILogger.Instance.WriteLog(snSqlCeEx);
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>()
                    .ViewAlysJobOrDetailsFailed_CantReadJobDB(this, snSqlCeEx, false);
                return;
            }
            catch (JobDbNotFoundException jdbex)
            {
                SnTrace.WriteLine(jdbex);
                GUILogger.Instance.WriteLog(jdbex);
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>()
                    .ViewAlysJobOrDetailsFailed_CantReadJobDB(this, jdbex, false);
                return;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>()
                    .ViewAlysJobOrDetailsFailed_GeneralException(this, ex, false);
                return;
            }


            // Show details
            var f = new AlysJobDetailsForm();
            f.LoadContext(_api.AlysJobDetailsApi(), jDetails);
            f.Show();
        }

        /// <summary>
        /// Checks the job still exists, asks for a new name, saves it through the API, reloads, and
        /// refocuses the renamed job by its ID.
        /// </summary>
        void RenameSelection()
        {
            if (SelectedSearchJob == null)
                return; // No current selection

            // A job deleted since the last load is reported and the grid reloaded instead of
            // opening the dialog.
            if (_api.IsJobDeleted(SelectedSearchJob.JobID))
            {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>()
                   .JobRenameFailed(this);
                GridRefresh();
                return;
            }

            using (var dlg = new NewAnalysisJobNameForm(SelectedSearchJob.Name, "Rename"))
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Captured before GridRefresh, which rebinds the grid and can change the
                    // focused row; GridSelectSearchJob matches on JobID only, so the copy's
                    // renamed Name does not affect the match.
                    SearchJob sj = SelectedSearchJob; // to save row selection
                    sj.Name = dlg.AnalysisJobName;
                    _api.RenameJob(SelectedSearchJob.JobID, sj.Name);
                    GridRefresh();
                    GridSelectSearchJob(sj);
                }
        }

        /// <summary>
        /// Reads the job's processing definition and opens it in the import/export form in export
        /// mode.
        /// </summary>
        void ExportSelectionProcessingDefinition()
        {
            if (SelectedSearchJob == null)
                return; // No current selection

            JobDetails jDetails = null;
            try
            {
                // Unlike ShowSelectionDetails, failures here are only traced and reported, not
                // written to the GUI log.
                jDetails = _api.GetJobDetails(this.SelectedSearchJob.JobID);
            }
            catch (SqlCeException sqlCeEx)
            {
                SnTrace.WriteLine(sqlCeEx);
                ServiceContainer.Default.GetRequiredService<IExportMessageService>()
                    .ExportAlysJobProcDefFailed_CantReadJobDB(this);
                return;
            }
            catch (SnSqlCeException snSqlCeEx)
            {
                SnTrace.WriteLine(snSqlCeEx);
                ServiceContainer.Default.GetRequiredService<IExportMessageService>()
                    .ExportAlysJobProcDefFailed_CantReadJobDB(this);
                return;
            }
            catch (JobDbNotFoundException jdbex)
            {
                SnTrace.WriteLine(jdbex);
                ServiceContainer.Default.GetRequiredService<IExportMessageService>()
                    .ExportAlysJobProcDefFailed_CantReadJobDB(this);
                return;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                ServiceContainer.Default.GetRequiredService<IExportMessageService>()
                    .ExportAlysJobProcDefFailed_GeneralException(this, ex);
                return;
            }

            // Null details are checked after the try block and handled as a job that can no longer
            // be loaded, followed by a reload.
            if (jDetails == null)
            {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>()
                    .JobProcDefLoadingFailed(this);
                GridRefresh();
                return;
            }

            // Open in export mode
            if (jDetails.ProcDef != null)
                using (var f = new ImportExportProcDefForm(
                    _api.ImportExportProcDefFormApi(),
                    jDetails.ProcDef,
                    ImportExportProcDefForm.Mode.Export,
                    false)) // don't show vessel appplicability options: no use case for this
                {
                    // Modal, and disposed by the using block when closed.
                    f.ShowDialog(this);
                }
            else // No procdef supplied; likely anomalous
                throw new UnexpectedCaseException();
        }

        void DeleteSelection()
        {
            SnTrace.WriteLine("functionality out of date so it was removed from this PowerUser-only view");
        }

        /// <summary>
        /// Shows the column chooser form, if one exists.
        /// </summary>
        public void ReShowColumnChooser()
        {
            if (_gv.CustomizationForm != null)
                _gv.CustomizationForm.Show();
        }

        /// <summary>
        /// This grid will attempt to close any open column chooser form.
        /// </summary>
        public void HideColumnChooser()
        {
            if (_gv.CustomizationForm != null)
                _gv.CustomizationForm.Hide();
        }

        #endregion Selection commands

        #endregion Event handlers

        /// <summary>
        /// Toggling the checkbox switches grouping by creator on or off.
        /// </summary>
        private void _grpCheck_CheckedChanged(object sender, EventArgs e)
        {
            GroupSort();
        }

        /// <summary>
        /// Handles loading / removing group and sort handlers
        /// </summary>
        private void GroupSort()
        {
            // Checked installs a fresh grouper-sorter and applies it; unchecked removes it and the
            // custom sort and grouping with it.
            if (this._grpCheck.Checked)
            {
                this._gv.GrouperSorter = this.GridGrouperSorter;
                this._gv.ApplyCustomSortingAndOrGrouping();
            }
            else
            {
                this._gv.GrouperSorter = null;
                this._gv.RemoveCustomSortingAndOrGrouping();
            }
        }

        /// <summary>
        /// Each read builds a new instance over the current user sorter, the view and the creator
        /// column.
        /// </summary>
        public GenericGridGrouperSorter GridGrouperSorter
        {
            get { return new GenericGridGrouperSorter(this._gridUserSorter, this._gv, this._creatorColumn); }
        }

        /// <summary>
        /// Rebinding data drops nothing from the checkbox state: grouping is reapplied for the new
        /// rows when it is checked.
        /// </summary>
        private void _findJobsGridControl_DataSourceChanged(object sender, EventArgs e)
        {
            // Determine whether to be grouped
            this.GroupSort();

            // Developer builds check here that a user sorter was set up before grouping could be
            // used.
            SnDev.DoDeveloperAction(ValidateCurrentUserSet);
        }

        private void ValidateCurrentUserSet()
        {
            // Throws only when the grouping checkbox is visible and no LoadContext call has set a
            // user sorter.
            if (_grpCheck.Visible && _gridUserSorter == null)
                throw new IcValidationException("Are you sure you meant to not define a user sorter? Most load contexts define one. If you don't know the current user, you can still define a sorter and not get this exception.");
        }

        public void ResetUserPrefs()
        {
            // Before any LoadContext call there is no cached layout to return to.
            if (this._api == null)
                return;

            // Restores the layout cached during the last load, before saved preferences were
            // applied.
            _gv.LoadColumnLayoutFromCache();
        }
    }
}
