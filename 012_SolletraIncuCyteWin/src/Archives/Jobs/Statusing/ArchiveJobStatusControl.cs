/*
 * Lists archive job statuses in a grid and lets the user delete the selected job from a
 * right-click menu. LoadContext stores the api, fills the grid and applies the saved column layout
 * while LoadMute is held. After that, each column move saves the layout back to the user
 * preferences. RefreshData does nothing until an api has been loaded. Deletion checks the user's
 * permission, asks for confirmation, calls the api, and reports jobs that were already completed
 * or deleted through the message services.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Archiving;
using System.Text;
using DevExpress.Mvvm;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Solletra.FlowControl;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Archives.Jobs.Statusing
{
    public class ArchiveJobStatusControl : IcControlBase
    {
        /// <summary>
        /// Set by LoadContext. The grid stays empty while it is null because RefreshData returns
        /// early.
        /// </summary>
        private IArchJobStatusApi _api;

        private IContainer components = null;
        private CustomGridControl _jobGrid;
        private CustomGridView _jobGridView;
        private DevExpress.XtraBars.BarManager _barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem _deleteJobItem;
        private DevExpress.XtraBars.PopupMenu _popupMenu;

        #region Construction and Destruction

        /// <summary>
        /// The designer sets a generic empty text with ShowEmptyText false. These lines replace
        /// both, so an empty grid reads "No Archive In Progress".
        /// </summary>
        public ArchiveJobStatusControl()
        {
            ControlAppearanceExtensions.SetMenuAppearances(_barManager);
            _jobGridView.ColumnPositionChanged += _jobGridView_ColumnPositionChanged;
            _jobGridView.RowClick += _jobGridView_RowClick;
            _jobGridView.FocusedRowChanged += _jobGridView_FocusedRowChanged;
            _jobGridView.RefreshDataRequested += _jobGridView_RefreshDataRequested;
            _jobGridView.EmptyTextString = "No Archive In Progress";
            _jobGridView.ShowEmptyText = true;
        }

        /// <summary>
        /// Called when the grid view asks for fresh data, for example through its refresh button or
        /// auto refresh. It reloads the rows from the api.
        /// </summary>
        private void _jobGridView_RefreshDataRequested()
        {
            RefreshData();
        }

        /// <summary>
        /// Re-raised from the grid view's FocusedRowChanged with this control as the sender.
        /// </summary>
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region LoadContext

        /// <summary>
        /// Held during LoadContext so that column moves caused by applying the saved layout are not
        /// written straight back to the preferences.
        /// </summary>
        private Muteable LoadMute = new Muteable();

        /// <summary>
        /// The api is assigned first because both RefreshData and LoadColumnLayout read it.
        /// Editable is set to false again after the layout is applied.
        /// </summary>
        public void LoadContext(IArchJobStatusApi api)
        {
            using (new Mute(LoadMute))
            {
                _api = api;
                RefreshData();
                _jobGridView.LoadColumnLayout(UserPrefsGridKeyPrefix, _api.UserPrefs());
                _jobGridView.OptionsBehavior.Editable = false;
            }
        }

        public void ShowColumnChooser()
        {
            _jobGridView?.CustomizationForm?.Show();
        }

        public void HideColumnChooser()
        {
            _jobGridView?.CustomizationForm?.Hide();
        }

        /// <summary>
        /// Key prefix under which this grid's column layout is stored in the user preferences.
        /// </summary>
        private string UserPrefsGridKeyPrefix => IncuCyteConstants.UserPrefs.Keys.Partials.ArchJobsStatusGrid;

        #endregion

        #region RefreshData

        /// <summary>
        /// The selection is cleared before rebinding so that SelectedItem never points at a row
        /// from the old list. ToList enumerates inside the try block, so an api failure is logged
        /// and the grid keeps its previous data source.
        /// </summary>
        public void RefreshData()
        {
            if (_api == null)
            {
                return;
            }

            _jobGridView.SelectedItem = null;

            try
            {
                _jobGrid.DataSource = _api.GetArchJobStatuses().ToList();
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
            }
        }

        public bool ShowFindOptions
        {
            get => _jobGridView.ShowFindOptions;
            set => _jobGridView.ShowFindOptions = value;
        }

        public bool AutoRefreshEnabled
        {
            get => _jobGridView.AutoRefreshEnabled;
            set => _jobGridView.AutoRefreshEnabled = value;
        }

        public bool ItemIsSelected => _jobGridView.SelectedItem != null;

        #endregion

        #region Private

        private void _jobGridView_RowClick(object sender, RowClickEventArgs e)
        {
            // Only a right click opens the menu. The click point is converted from grid
            // coordinates to screen coordinates for the popup.
            if (e.Button != MouseButtons.Right) return;            
            _popupMenu.ShowPopup(_barManager, _jobGridView.GridControl.PointToScreen(e.Location));
        }

        private void _jobGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            FocusedRowChanged?.Invoke(this, e);
        }

        private void _jobGridView_ColumnPositionChanged(object sender, EventArgs e)
        {
            // Skipped while LoadContext is applying the stored layout.
            if (LoadMute.IsMuted) return;
            _jobGridView.SaveColumnLayout(UserPrefsGridKeyPrefix, _api.UserPrefs());
        }
        private void _deleteJobItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteSelectedJob();
        }

        /// <summary>
        /// Null when nothing is selected or when the selected row is not a StatusArchJob.
        /// </summary>
        private StatusArchJob SelectedArchJob => _jobGridView.SelectedItem as StatusArchJob;

        /// <summary>
        /// Steps in order: a selection is required, then permission, then confirmation, then the
        /// api delete. The grid refreshes only after a successful delete. The two already-completed
        /// and already-deleted exceptions are logged and shown to the user, and any other exception
        /// propagates to the caller.
        /// </summary>
        public void DeleteSelectedJob()
        {
            var job = SelectedArchJob;
            if (job == null) return;
            if (!UserHasDeletePermission(job))
            {
                ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().UserLacksPermissionToDeleteArchiveJob(this, job.ArchJobName);
                return;
            }
            var sb = new StringBuilder();
            sb.AppendLine("You are about to permanently delete an Archive Job that is either active or queued.");
            sb.AppendLine("");
            sb.AppendLine("Are you sure you want to delete it?");
            if (!ServiceContainer.Default.GetRequiredService<IGeneralMessageService>().AreYouSure(this, sb.ToString(), "Confirm Delete")) return;
            try
            {
                _api.DeleteArchJob(job.ArchiveJobID);
                // Jobs started via the client get an extra message after deletion.
                if (job.IsViaClient) ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().DeleteViaClientArchJob(this);
                RefreshData();
            }
            catch (DeleteArchiveJobJobAlreadyCompletedException e)
            {
                SnTrace.WriteLine(e);
                ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().ArchiveJobHasAlreadyCompleted(this);
            }
            catch (DeleteArchiveJobJobAlreadyDeletedException e)
            {
                SnTrace.WriteLine(e);
                ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().ArchiveJobHasAlreadyBeenDeleted(this);
            }
        }

        /// <summary>
        /// Deleting needs CanDeleteArchiveJob plus either admin level or ownership of the job. For
        /// example, a non-admin with delete permission whose ID is 7 can delete only rows whose
        /// UserID is 7.
        /// </summary>
        private bool UserHasDeletePermission(StatusArchJob job)
        {
            if (job == null) return false;
            User currentUser = _api.CurrentUser();
            return currentUser.PermissionLevel.CanDeleteArchiveJob && (currentUser.PermissionLevel.IsAdmin || job.UserID == currentUser.ID);
        }

        public void ClearContext()
        {
            _jobGridView.ClearContext();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: the grid fills the control, and the bar manager owns the popup menu,
        /// whose only item is Delete. Auto refresh starts off here and is switched through
        /// AutoRefreshEnabled.
        /// </summary>
        protected override void InitializeComponent()
        {
            _jobGrid = new CustomGridControl();
            _jobGridView = new CustomGridView();
            _barManager = new DevExpress.XtraBars.BarManager();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            _deleteJobItem = new DevExpress.XtraBars.BarButtonItem();
            _popupMenu = new DevExpress.XtraBars.PopupMenu();
            ((ISupportInitialize)_jobGrid).BeginInit();
            ((ISupportInitialize)_jobGridView).BeginInit();
            ((ISupportInitialize)_barManager).BeginInit();
            ((ISupportInitialize)_popupMenu).BeginInit();
            SuspendLayout();
            // 
            // _jobGrid
            // 
            _jobGrid.Dock = DockStyle.Fill;
            _jobGrid.ExpandColumnCaption = "";
            _jobGrid.Location = new System.Drawing.Point(0, 0);
            _jobGrid.MainView = _jobGridView;
            _jobGrid.Margin = new Padding(0);
            _jobGrid.Name = "_jobGrid";
            _jobGrid.ReverseScrollWheel = false;
            _jobGrid.Size = new System.Drawing.Size(808, 382);
            _jobGrid.TabIndex = 2;
            _jobGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { _jobGridView });
            // 
            // _jobGridView
            // 
            _jobGridView.ActionButtonEnabled = true;
            _jobGridView.ActionButtonImage = null;
            _jobGridView.ActionTooltip = null;
            _jobGridView.AllowActionButtonSkinning = false;
            _jobGridView.AllowsDelete = false;
            _jobGridView.AllowsGrouping = false;
            _jobGridView.AllowsMultiSelect = false;
            _jobGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _jobGridView.Appearance.HeaderPanel.Options.UseFont = true;
            _jobGridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            _jobGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            _jobGridView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            _jobGridView.AutoRefreshEnabled = false;
            _jobGridView.AutoRefreshInterval = 10000D;
            _jobGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            _jobGridView.ColumnPanelRowHeight = 35;
            _jobGridView.DeleteTooltip = null;
            _jobGridView.EmptyTextString = "No items exist in this view";
            _jobGridView.GridControl = _jobGrid;
            _jobGridView.GrouperSorter = null;
            _jobGridView.GroupingTooltip = null;
            _jobGridView.HasAction = false;
            _jobGridView.Name = "_jobGridView";
            _jobGridView.OptionsBehavior.Editable = false;
            _jobGridView.OptionsFind.AlwaysVisible = true;
            _jobGridView.OptionsView.ShowGroupPanel = false;
            _jobGridView.RefreshButtonTooltip = "Refresh grid data";
            _jobGridView.SearchControlTooltip = "Search grid data";
            _jobGridView.SelectedItem = null;
            _jobGridView.ShowEmptyText = false;
            _jobGridView.ShowFindOptions = true;
            // 
            // _barManager
            // 
            _barManager.DockControls.Add(barDockControlTop);
            _barManager.DockControls.Add(barDockControlBottom);
            _barManager.DockControls.Add(barDockControlLeft);
            _barManager.DockControls.Add(barDockControlRight);
            _barManager.Form = this;
            _barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { _deleteJobItem });
            _barManager.MaxItemId = 1;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = _barManager;
            barDockControlTop.Size = new System.Drawing.Size(808, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 382);
            barDockControlBottom.Manager = _barManager;
            barDockControlBottom.Size = new System.Drawing.Size(808, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = _barManager;
            barDockControlLeft.Size = new System.Drawing.Size(0, 382);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(808, 0);
            barDockControlRight.Manager = _barManager;
            barDockControlRight.Size = new System.Drawing.Size(0, 382);
            // 
            // _deleteJobItem
            // 
            _deleteJobItem.Caption = "Delete";
            _deleteJobItem.Id = 0;
            _deleteJobItem.ImageOptions.Image = Properties.Resources.trash_red_16x16;
            _deleteJobItem.Name = "_deleteJobItem";
            _deleteJobItem.ItemClick += _deleteJobItem_ItemClick;
            // 
            // _popupMenu
            // 
            _popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(_deleteJobItem) });
            _popupMenu.Manager = _barManager;
            _popupMenu.Name = "_popupMenu";
            // 
            // ArchiveJobStatusControl
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(_jobGrid);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "ArchiveJobStatusControl";
            Size = new System.Drawing.Size(808, 382);
            ((ISupportInitialize)_jobGrid).EndInit();
            ((ISupportInitialize)_jobGridView).EndInit();
            ((ISupportInitialize)_barManager).EndInit();
            ((ISupportInitialize)_popupMenu).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
