/*
 * Shows analysis jobs from an IAlysJobStatusApi in a read-only grid and lets the user delete the
 * selected job. LoadContext stores the API, fills the grid and restores the saved column layout.
 * RefreshData rebuilds the rows and can also be started from the grid's own refresh request.
 * Selection and row-count changes are passed on through the two public Action fields. A
 * right-click on a row opens the Delete menu, which checks permission and asks for confirmation
 * before deleting and reloading.
 */
using Solletra.IncuCyte.Activities.Analysis.Jobs.Deletes;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs.Grids;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Solletra.FlowControl;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Jobs.Statusing
{
    public partial class AlysJobStatusControl : IcControlBase
    {
        /// <summary>
        /// Stays null until LoadContext is called. Until then RefreshData does nothing.
        /// </summary>
        private IAlysJobStatusApi _api;
        /// <summary>
        /// Is muted only while LoadContext runs, so column-layout saving is switched off during
        /// that time.
        /// </summary>
        Muteable LoadMute = new Muteable();

        /// <summary>
        /// Connects the grid view's events to this control and turns on the empty-grid message in
        /// place of the designer's default text.
        /// </summary>
        public AlysJobStatusControl()
        {
            ControlAppearanceExtensions.SetMenuAppearances(_menuManager);
            this.jobStatusGridView.ColumnPositionChanged += gridView1_ColumnPositionChanged;
            this.jobStatusGridView.RowClick += jobStatusGridView_RowClick;
            this.jobStatusGridView.SelectionChanged += JobStatusGridView_SelectionChanged;
            this.jobStatusGridView.FocusedRowChanged += JobStatusGridView_FocusedRowChanged;
            this.jobStatusGridView.RowCountChanged += JobStatusGridView_RowCountChanged;
            this.jobStatusGridView.RefreshDataRequested += JobStatusGridView_RefreshDataRequested;
            this.jobStatusGridView.EmptyTextString = "No Analysis In Progress";
            this.jobStatusGridView.ShowEmptyText = true;
            this.ColCreatedAt.SetGridViewColumnForDates();
        }

        public void ShowColumnChooser()
        {
            jobStatusGridView?.CustomizationForm?.Show();
        }
        public void HideColumnChooser() {
            jobStatusGridView?.CustomizationForm?.Hide();
        }
        private void JobStatusGridView_RefreshDataRequested()
        {
            this.RefreshData();
        }
                
        public void LoadContext(IAlysJobStatusApi api)
        {
            // Any ColumnPositionChanged raised while the saved layout is applied is ignored, so
            // loading a layout never writes it back to user prefs.
            using (new Mute(LoadMute)) {
                _api = api;
                this.RefreshData();
                this.jobStatusGridView.LoadColumnLayout(UserPrefsGridKeyPrefix, _api.UserPrefs());
                jobStatusGridView.OptionsBehavior.Editable = false;
            }
        }

        private string UserPrefsGridKeyPrefix { get { return IncuCyteConstants.UserPrefs.Keys.Partials.AlysJobsStatusGrid;}}


        public void RefreshData()
        {
            if (_api == null)
                return;
            // Clears the selection before the rows are replaced, so no earlier item stays
            // selected.
            this.jobStatusGridView.SelectedItem = null;
            try
            {
                // Each status record is wrapped in a GridStatusJob. DeleteSelectedJob and
                // HasMultipleRowsWithProcDefName depend on the DataSource being this
                // List<GridStatusJob>.
                var jobs = _api.GetAlysJobStatuses().Select(c => new GridStatusJob(c)).ToList();
                this.jobStatusGrid.DataSource = jobs;
            }
            catch (Exception e)
            {
                // A failed load is only traced. The grid keeps the rows it already had.
                SnTrace.WriteLine(e);
            }
        }
        public bool ItemIsSelected
        {
            get { return this.jobStatusGridView.SelectedItem != null; }
        }

        private void JobStatusGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reports whether any item is selected, not which one. The focus handler below sends
            // the same value.
            FocusedRowChanged?.Invoke(this.jobStatusGridView.SelectedItem != null);
        }

        private void JobStatusGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            FocusedRowChanged?.Invoke(this.jobStatusGridView.SelectedItem != null);
        }

        private void JobStatusGridView_RowCountChanged(object sender, EventArgs e)
        {
            NumberOfRowsChanged?.Invoke(this.jobStatusGridView.RowCount);
        }

        public bool ShowFindOptions
        {
            get { return this.jobStatusGridView.ShowFindOptions; }
            set { this.jobStatusGridView.ShowFindOptions = value; }
        }

        public bool AutoRefreshEnabled
        {
            get { return this.jobStatusGridView.AutoRefreshEnabled; }
            set { this.jobStatusGridView.AutoRefreshEnabled = value; }
        }

        /// <summary>
        /// Subscribers get true when a row is selected and false when none is.
        /// </summary>
        public Action<bool> FocusedRowChanged;
        public Action<int> NumberOfRowsChanged;

        private void jobStatusGridView_RowClick(object sender, RowClickEventArgs e)
        {
            if (e.Button != MouseButtons.Right) { return;}
            // The row location is relative to the grid, so it is converted to screen coordinates
            // for the popup.
            this._jobStatusPopupMenu.ShowPopup(this._menuManager, this.jobStatusGridView.GridControl.PointToScreen(e.Location));
        }

        private void gridView1_ColumnPositionChanged(object sender, EventArgs e)
        {
            if (LoadMute.IsMuted) {return;}
            // Saves the new column order under the same key prefix that LoadContext reads.
            this.jobStatusGridView.SaveColumnLayout(UserPrefsGridKeyPrefix, _api.UserPrefs());
        }

        private void _deleteJobBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DeleteSelectedJob();
        }

        #region DELETE

        /// <summary>
        /// Steps run in this order: selection, permission, confirmation, delete, refresh. The job
        /// ID is named in the confirmation only when another row has the same definition name.
        /// </summary>
        public void DeleteSelectedJob()
        {
            var job = this.jobStatusGridView.SelectedItem as GridStatusJob;
            if (job == null) return;
            var messageService = SolletraMvvmServices.AnalysisJobMessageService;
            if (!UserHasDeletePermission(job))
            {
                messageService.UserLacksPermissionToDeleteAnalysisJob(this, job.ProcDefName);
                return;
            }
            // For example, with rows named "A", "A" and "B", deleting an "A" job puts its ID in
            // the prompt, while deleting "B" passes null.
            var jobId = HasMultipleRowsWithProcDefName(job.ProcDefName) ? job.JobID.ToString() : null;
            if (!messageService.JobStatusConfirmJobDelete(this, job.ProcDefName, jobId, _api.SessionType())) return;
            // Passes the API delete method and RefreshData as callbacks, so the deleting and the
            // reload are both left to DeleteJob.
            IncuCyteUiActions.Jobs.DeleteJob(this, job.JobID, _api.DeleteAlysJob, RefreshData);
        }

        /// <summary>
        /// The selected job counts toward the total, so true means at least one other row has the
        /// same name. The comparison is ordinal and case-sensitive.
        /// </summary>
        bool HasMultipleRowsWithProcDefName(string name) {
            // fast counter, stops at 2
            return ((List<GridStatusJob>)jobStatusGrid.DataSource).Cast<GridStatusJob>().Where(val => string.Equals(val.ProcDefName, name)).Take(2).Count() == 2;
        }

        bool UserHasDeletePermission(GridStatusJob job)
        {
            var user = _api.CurrentUser();
            var userPermissionLevel = user.PermissionLevel;
            // Ownership is decided by comparing the owner name with the current user's name,
            // ignoring case.
            var jobIsCreatedByUser = job.Owner.Equals(user.UserName, StringComparison.InvariantCultureIgnoreCase);
            var sessionType = _api.SessionType();
            var jobid = job.JobID;
            // The shared rule gets the permission level, ownership, session type and job ID, and
            // makes the final decision.
            return DeleteAlysJobRules.CanDeleteJob(userPermissionLevel, jobIsCreatedByUser, sessionType, jobid);
        }
        #endregion
    }
}
