namespace Solletra.IncuCyte.Win.Jobs.Statusing {
    partial class AlysJobStatusControl {
        private System.ComponentModel.IContainer components;

        private Solletra.IncuCyte.Win.Controls.CustomGridControl jobStatusGrid;
        private Solletra.IncuCyte.Win.Controls.CustomGridView jobStatusGridView;
        private DevExpress.XtraGrid.Columns.GridColumn ColProcDefName;
        private DevExpress.XtraGrid.Columns.GridColumn ColJobType;
        private DevExpress.XtraGrid.Columns.GridColumn ColOwner;
        private DevExpress.XtraGrid.Columns.GridColumn ColJobID;
        private DevExpress.XtraGrid.Columns.GridColumn ColRemainingTasks;
        private DevExpress.XtraGrid.Columns.GridColumn ColCreatedAt;
        private DevExpress.XtraGrid.Columns.GridColumn ColIsOpenEnded;
        private DevExpress.XtraGrid.Columns.GridColumn ColVesselLabel;
        private DevExpress.XtraBars.PopupMenu _jobStatusPopupMenu;
        private DevExpress.XtraBars.BarManager _menuManager;
        private DevExpress.XtraBars.BarButtonItem _deleteJobBarButtonItem;

        #region Component Designer generated code

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            this.jobStatusGrid = new Solletra.IncuCyte.Win.Controls.CustomGridControl();
            this.jobStatusGridView = new Solletra.IncuCyte.Win.Controls.CustomGridView();
            this.ColProcDefName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColJobType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColJobID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColRemainingTasks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColCreatedAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColIsOpenEnded = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColVesselLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobStatusPopupMenu = new DevExpress.XtraBars.PopupMenu();
            this._deleteJobBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._menuManager = new DevExpress.XtraBars.BarManager();
            ((System.ComponentModel.ISupportInitialize)(this.jobStatusGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobStatusGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobStatusPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._menuManager)).BeginInit();
            this.SuspendLayout();
            // 
            // jobStatusGrid
            // 
            this.jobStatusGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jobStatusGrid.ExpandColumnCaption = "";
            this.jobStatusGrid.Location = new System.Drawing.Point(0, 0);
            this.jobStatusGrid.MainView = this.jobStatusGridView;
            this.jobStatusGrid.Margin = new System.Windows.Forms.Padding(0);
            this.jobStatusGrid.Name = "jobStatusGrid";
            this.jobStatusGrid.ReverseScrollWheel = false;
            this.jobStatusGrid.Size = new System.Drawing.Size(758, 374);
            this.jobStatusGrid.TabIndex = 1;
            this.jobStatusGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.jobStatusGridView});
            // 
            // jobStatusGridView
            // 
            this.jobStatusGridView.ActionButtonEnabled = false;
            this.jobStatusGridView.ActionButtonImage = null;
            this.jobStatusGridView.ActionTooltip = null;
            this.jobStatusGridView.AllowActionButtonSkinning = false;
            this.jobStatusGridView.AllowsGrouping = false;
            this.jobStatusGridView.AllowsMultiSelect = false;
            this.jobStatusGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.jobStatusGridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.jobStatusGridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.jobStatusGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.jobStatusGridView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.jobStatusGridView.AutoRefreshEnabled = false;
            this.jobStatusGridView.AutoRefreshInterval = 10000D;
            this.jobStatusGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.jobStatusGridView.ColumnPanelRowHeight = 35;
            this.jobStatusGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColProcDefName,
            this.ColJobType,
            this.ColOwner,
            this.ColJobID,
            this.ColRemainingTasks,
            this.ColCreatedAt,
            this.ColIsOpenEnded,
            this.ColVesselLabel});
            this.jobStatusGridView.EmptyTextString = "No items exist in this view";
            this.jobStatusGridView.GridControl = this.jobStatusGrid;
            this.jobStatusGridView.GrouperSorter = null;
            this.jobStatusGridView.GroupingTooltip = null;
            this.jobStatusGridView.HasAction = false;
            this.jobStatusGridView.Name = "jobStatusGridView";
            this.jobStatusGridView.OptionsBehavior.Editable = false;
            this.jobStatusGridView.OptionsFind.AlwaysVisible = true;
            this.jobStatusGridView.OptionsView.ShowGroupPanel = false;
            this.jobStatusGridView.RefreshButtonTooltip = "Refresh grid data";
            this.jobStatusGridView.SearchControlTooltip = "Search grid data";
            this.jobStatusGridView.SelectedItem = null;
            this.jobStatusGridView.ShowEmptyText = false;
            this.jobStatusGridView.ShowFindOptions = true;
            // 
            // ColProcDefName
            // 
            this.ColProcDefName.Caption = "Analysis Definition";
            this.ColProcDefName.FieldName = "ProcDefName";
            this.ColProcDefName.Name = "ColProcDefName";
            this.ColProcDefName.OptionsColumn.AllowEdit = false;
            this.ColProcDefName.Visible = true;
            this.ColProcDefName.VisibleIndex = 0;
            this.ColProcDefName.Width = 219;
            // 
            // ColJobType
            // 
            this.ColJobType.Caption = "Analysis Type";
            this.ColJobType.FieldName = "JobType";
            this.ColJobType.Name = "ColJobType";
            this.ColJobType.OptionsColumn.AllowEdit = false;
            this.ColJobType.Visible = true;
            this.ColJobType.VisibleIndex = 1;
            this.ColJobType.Width = 134;
            // 
            // ColOwner
            // 
            this.ColOwner.Caption = "Creator";
            this.ColOwner.FieldName = "Owner";
            this.ColOwner.Name = "ColOwner";
            this.ColOwner.OptionsColumn.AllowEdit = false;
            this.ColOwner.Visible = true;
            this.ColOwner.VisibleIndex = 2;
            this.ColOwner.Width = 134;
            // 
            // ColJobID
            // 
            this.ColJobID.Caption = "Analysis ID";
            this.ColJobID.FieldName = "JobID";
            this.ColJobID.Name = "ColJobID";
            this.ColJobID.OptionsColumn.AllowEdit = false;
            this.ColJobID.Visible = true;
            this.ColJobID.VisibleIndex = 3;
            this.ColJobID.Width = 124;
            // 
            // ColRemainingTasks
            // 
            this.ColRemainingTasks.Caption = "Remaining Tasks";
            this.ColRemainingTasks.FieldName = "RemainingTasks";
            this.ColRemainingTasks.Name = "ColRemainingTasks";
            this.ColRemainingTasks.OptionsColumn.AllowEdit = false;
            this.ColRemainingTasks.Visible = true;
            this.ColRemainingTasks.VisibleIndex = 4;
            this.ColRemainingTasks.Width = 129;
            // 
            // ColCreatedAt
            // 
            this.ColCreatedAt.Caption = "Date Created";
            this.ColCreatedAt.FieldName = "CreatedAt";
            this.ColCreatedAt.Name = "ColCreatedAt";
            this.ColCreatedAt.Width = 134;
            // 
            // ColIsOpenEnded
            // 
            this.ColIsOpenEnded.Caption = "Analyze Future Scans";
            this.ColIsOpenEnded.FieldName = "IsOpenEnded";
            this.ColIsOpenEnded.Name = "ColIsOpenEnded";
            this.ColIsOpenEnded.Width = 34;
            // 
            // ColVesselLabel
            // 
            this.ColVesselLabel.Caption = "Vessel Label";
            this.ColVesselLabel.FieldName = "VesselLabel";
            this.ColVesselLabel.Name = "ColVesselLabel";
            this.ColVesselLabel.Width = 151;
            // 
            // _jobStatusPopupMenu
            // 
            this._jobStatusPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._deleteJobBarButtonItem)});
            this._jobStatusPopupMenu.Manager = this._menuManager;
            this._jobStatusPopupMenu.Name = "_jobStatusPopupMenu";
            // 
            // _deleteJobBarButtonItem
            // 
            this._deleteJobBarButtonItem.Caption = "Delete";
            this._deleteJobBarButtonItem.Glyph = global::Solletra.IncuCyte.Win.Properties.Resources.trash_red_16x16;
            this._deleteJobBarButtonItem.Id = 0;
            this._deleteJobBarButtonItem.Name = "_deleteJobBarButtonItem";
            this._deleteJobBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._deleteJobBarButtonItem_ItemClick);
            // 
            // _menuManager
            // 
            this._menuManager.DockingEnabled = false;
            this._menuManager.Form = this;
            this._menuManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._deleteJobBarButtonItem});
            this._menuManager.MaxItemId = 1;
            // 
            // AlysJobStatusControl
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.jobStatusGrid);
            this.Name = "AlysJobStatusControl";
            this.Size = new System.Drawing.Size(758, 374);
            ((System.ComponentModel.ISupportInitialize)(this.jobStatusGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobStatusGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobStatusPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._menuManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
