using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Jobs.Grids
{
    partial class AlysJobGrid
    {
        private System.ComponentModel.IContainer components;
        private CustomGridControl _findJobsGridControl;
        private CustomGridView _gv;
        private GridColumn _jobIdColumn;
        private GridColumn _jobNameColumn;
        private GridColumn _creatorColumn;
        private GridColumn _dateCreatedColumn;
        private GridColumn _dateCompletedColumn;
        private GridColumn _vesselLabelColumn;
        private GridColumn _cellTypeColumn;
        private GridColumn _jobTypeColumn;
        private GridColumn _vesselIdColumn;
        private GridColumn _vesselTypeColumn;
        private GridColumn _hasErrorsColumn;
        private GridColumn _phaseDataColumn;
        private GridColumn _color1NameColumn;
        private GridColumn _color2NameColumn;
        private GridColumn _color1DataColumn;
        private GridColumn _color2DataColumn;
        private RefreshControl _refreshControl;
        private SimpleButton _jobsStatusBtn;
        private SimpleButton _copyGridBtn;
        private GridColumn _openEndedColumn;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn _objectiveColumn;
        private GridColumn _filterModuleColumn;
        private GridColumn _scanType;
        private SimpleButton _launchBtn;
        private SnDropDownButton _commandBtn;
        private CheckEdit _grpCheck;
        private BarManager _menuManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private PopupMenu _contextMenu;
        private BarButtonItem _viewButton;
        private BarButtonItem _detailsButton;
        private BarButtonItem _renameButton;
        private BarButtonItem _exportButton;
        private BarButtonItem _deleteButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private static void SetHeaderAppearance(GridColumn column, bool centered)
        {
            column.AppearanceHeader.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            column.AppearanceHeader.Options.UseFont = true;
            column.AppearanceHeader.Options.UseTextOptions = true;
            if (centered)
                column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            column.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
        }

        private static void SetCellAlignment(GridColumn column, HorzAlignment alignment)
        {
            column.AppearanceCell.Options.UseTextOptions = true;
            column.AppearanceCell.TextOptions.HAlignment = alignment;
        }

        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._findJobsGridControl = new CustomGridControl();
            this._gv = new CustomGridView();
            this._jobNameColumn = new GridColumn();
            this._jobTypeColumn = new GridColumn();
            this._creatorColumn = new GridColumn();
            this._dateCreatedColumn = new GridColumn();
            this._dateCompletedColumn = new GridColumn();
            this._vesselLabelColumn = new GridColumn();
            this._color1DataColumn = new GridColumn();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this._color2DataColumn = new GridColumn();
            this._phaseDataColumn = new GridColumn();
            this._hasErrorsColumn = new GridColumn();
            this._color1NameColumn = new GridColumn();
            this._color2NameColumn = new GridColumn();
            this._jobIdColumn = new GridColumn();
            this._vesselTypeColumn = new GridColumn();
            this._cellTypeColumn = new GridColumn();
            this._vesselIdColumn = new GridColumn();
            this._openEndedColumn = new GridColumn();
            this._objectiveColumn = new GridColumn();
            this._filterModuleColumn = new GridColumn();
            this._scanType = new GridColumn();
            this._refreshControl = new RefreshControl();
            this._jobsStatusBtn = new SimpleButton();
            this._copyGridBtn = new SimpleButton();
            this._commandBtn = new SnDropDownButton();
            this._contextMenu = new PopupMenu(this.components);
            this._viewButton = new BarButtonItem();
            this._detailsButton = new BarButtonItem();
            this._renameButton = new BarButtonItem();
            this._exportButton = new BarButtonItem();
            this._deleteButton = new BarButtonItem();
            this._menuManager = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this._launchBtn = new SimpleButton();
            this._grpCheck = new CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this._findJobsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._contextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._menuManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._grpCheck.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _findJobsGridControl
            // 
            this._findJobsGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._findJobsGridControl.ExpandColumnCaption = "";
            this._findJobsGridControl.Location = new Point(0, 0);
            this._findJobsGridControl.MainView = this._gv;
            this._findJobsGridControl.Name = "_findJobsGridControl";
            this._findJobsGridControl.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemCheckEdit1 });
            this._findJobsGridControl.ReverseScrollWheel = false;
            this._findJobsGridControl.Size = new Size(1021, 137);
            this._findJobsGridControl.TabIndex = 0;
            this._findJobsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this._gv });
            // 
            // _gv
            // 
            this._gv.ActionButtonEnabled = false;
            this._gv.ActionButtonImage = null;
            this._gv.ActionTooltip = null;
            this._gv.AllowActionButtonSkinning = false;
            this._gv.AllowsGrouping = false;
            this._gv.AllowsMultiSelect = false;
            this._gv.Appearance.HeaderPanel.Font = new Font("Microsoft Sans Serif", 8.25f);
            this._gv.Appearance.HeaderPanel.Options.UseFont = true;
            this._gv.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this._gv.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this._gv.Appearance.HeaderPanel.TextOptions.WordWrap = WordWrap.Wrap;
            this._gv.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this._gv.ColumnPanelRowHeight = 35;
            this._gv.Columns.AddRange(new GridColumn[] {
                this._jobNameColumn,
                this._jobTypeColumn,
                this._creatorColumn,
                this._dateCreatedColumn,
                this._dateCompletedColumn,
                this._vesselLabelColumn,
                this._color1DataColumn,
                this._color2DataColumn,
                this._phaseDataColumn,
                this._hasErrorsColumn,
                this._color1NameColumn,
                this._color2NameColumn,
                this._jobIdColumn,
                this._vesselTypeColumn,
                this._cellTypeColumn,
                this._vesselIdColumn,
                this._openEndedColumn,
                this._objectiveColumn,
                this._filterModuleColumn,
                this._scanType});
            this._gv.EmptyTextString = "No items exist in this view";
            this._gv.GridControl = this._findJobsGridControl;
            this._gv.GrouperSorter = null;
            this._gv.GroupingTooltip = null;
            this._gv.HasAction = false;
            this._gv.Name = "_gv";
            this._gv.OptionsBehavior.Editable = false;
            this._gv.OptionsFind.AlwaysVisible = true;
            this._gv.OptionsView.ShowAutoFilterRow = true;
            this._gv.OptionsView.ShowGroupPanel = false;
            this._gv.RefreshButtonTooltip = "Refresh grid data";
            this._gv.SearchControlTooltip = "Search grid data";
            this._gv.SelectedItem = null;
            this._gv.ShowEmptyText = false;
            this._gv.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this._gv_RowClick);
            this._gv.ColumnPositionChanged += new System.EventHandler(this._gv_ColumnPositionChanged);
            this._gv.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this._gv_FocusedRowChanged);
            // 
            // _jobNameColumn
            // 
            SetHeaderAppearance(this._jobNameColumn, true);
            this._jobNameColumn.Caption = "Job Name";
            this._jobNameColumn.FieldName = "Name";
            this._jobNameColumn.Name = "_jobNameColumn";
            this._jobNameColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._jobNameColumn.Visible = true;
            this._jobNameColumn.VisibleIndex = 0;
            this._jobNameColumn.Width = 209;
            // 
            // _jobTypeColumn
            // 
            SetHeaderAppearance(this._jobTypeColumn, true);
            this._jobTypeColumn.Caption = "Job Type";
            this._jobTypeColumn.FieldName = "JobType";
            this._jobTypeColumn.Name = "_jobTypeColumn";
            this._jobTypeColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._jobTypeColumn.Visible = true;
            this._jobTypeColumn.VisibleIndex = 1;
            this._jobTypeColumn.Width = 152;
            // 
            // _creatorColumn
            // 
            SetHeaderAppearance(this._creatorColumn, true);
            this._creatorColumn.Caption = "Creator";
            this._creatorColumn.FieldName = "Creator";
            this._creatorColumn.Name = "_creatorColumn";
            this._creatorColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._creatorColumn.Visible = true;
            this._creatorColumn.VisibleIndex = 2;
            this._creatorColumn.Width = 86;
            // 
            // _dateCreatedColumn
            // 
            SetHeaderAppearance(this._dateCreatedColumn, true);
            this._dateCreatedColumn.Caption = "Date Created ";
            this._dateCreatedColumn.DisplayFormat.FormatString = "g";
            this._dateCreatedColumn.DisplayFormat.FormatType = FormatType.DateTime;
            this._dateCreatedColumn.FieldName = "CreatedAt";
            this._dateCreatedColumn.Name = "_dateCreatedColumn";
            this._dateCreatedColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._dateCreatedColumn.Visible = true;
            this._dateCreatedColumn.VisibleIndex = 3;
            this._dateCreatedColumn.Width = 106;
            // 
            // _dateCompletedColumn
            // 
            SetHeaderAppearance(this._dateCompletedColumn, true);
            this._dateCompletedColumn.Caption = "Date Completed ";
            this._dateCompletedColumn.DisplayFormat.FormatString = "g";
            this._dateCompletedColumn.DisplayFormat.FormatType = FormatType.DateTime;
            this._dateCompletedColumn.FieldName = "CompletedAt";
            this._dateCompletedColumn.Name = "_dateCompletedColumn";
            this._dateCompletedColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._dateCompletedColumn.Visible = true;
            this._dateCompletedColumn.VisibleIndex = 4;
            this._dateCompletedColumn.Width = 106;
            // 
            // _vesselLabelColumn
            // 
            SetHeaderAppearance(this._vesselLabelColumn, true);
            this._vesselLabelColumn.Caption = "Vessel Label";
            this._vesselLabelColumn.FieldName = "Label";
            this._vesselLabelColumn.Name = "_vesselLabelColumn";
            this._vesselLabelColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._vesselLabelColumn.Visible = true;
            this._vesselLabelColumn.VisibleIndex = 5;
            this._vesselLabelColumn.Width = 209;
            // 
            // _color1DataColumn
            // 
            SetCellAlignment(this._color1DataColumn, HorzAlignment.Center);
            SetHeaderAppearance(this._color1DataColumn, true);
            this._color1DataColumn.Caption = "Color1 Data";
            this._color1DataColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this._color1DataColumn.FieldName = "Color1On";
            this._color1DataColumn.Name = "_color1DataColumn";
            this._color1DataColumn.OptionsColumn.AllowEdit = false;
            this._color1DataColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._color1DataColumn.Visible = true;
            this._color1DataColumn.VisibleIndex = 6;
            this._color1DataColumn.Width = 47;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.DisplayValueChecked = "True";
            this.repositoryItemCheckEdit1.DisplayValueUnchecked = "False";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // _color2DataColumn
            // 
            SetCellAlignment(this._color2DataColumn, HorzAlignment.Center);
            SetHeaderAppearance(this._color2DataColumn, true);
            this._color2DataColumn.Caption = "Color2 Data";
            this._color2DataColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this._color2DataColumn.FieldName = "Color2On";
            this._color2DataColumn.Name = "_color2DataColumn";
            this._color2DataColumn.OptionsColumn.AllowEdit = false;
            this._color2DataColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._color2DataColumn.Visible = true;
            this._color2DataColumn.VisibleIndex = 7;
            this._color2DataColumn.Width = 47;
            // 
            // _phaseDataColumn
            // 
            SetCellAlignment(this._phaseDataColumn, HorzAlignment.Center);
            SetHeaderAppearance(this._phaseDataColumn, true);
            this._phaseDataColumn.Caption = "Phase Data";
            this._phaseDataColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this._phaseDataColumn.FieldName = "PhaseOn";
            this._phaseDataColumn.Name = "_phaseDataColumn";
            this._phaseDataColumn.OptionsColumn.AllowEdit = false;
            this._phaseDataColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._phaseDataColumn.Visible = true;
            this._phaseDataColumn.VisibleIndex = 8;
            this._phaseDataColumn.Width = 47;
            // 
            // _hasErrorsColumn
            // 
            SetCellAlignment(this._hasErrorsColumn, HorzAlignment.Center);
            SetHeaderAppearance(this._hasErrorsColumn, true);
            this._hasErrorsColumn.Caption = "Has Errors";
            this._hasErrorsColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this._hasErrorsColumn.FieldName = "HasErrors";
            this._hasErrorsColumn.Name = "_hasErrorsColumn";
            this._hasErrorsColumn.OptionsColumn.AllowEdit = false;
            this._hasErrorsColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._hasErrorsColumn.Visible = true;
            this._hasErrorsColumn.VisibleIndex = 9;
            this._hasErrorsColumn.Width = 47;
            // 
            // _color1NameColumn
            // 
            SetHeaderAppearance(this._color1NameColumn, true);
            this._color1NameColumn.Caption = "Color1 Name";
            this._color1NameColumn.FieldName = "Color1Name";
            this._color1NameColumn.Name = "_color1NameColumn";
            this._color1NameColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._color1NameColumn.Width = 50;
            // 
            // _color2NameColumn
            // 
            SetHeaderAppearance(this._color2NameColumn, true);
            this._color2NameColumn.Caption = "Color2 Name";
            this._color2NameColumn.FieldName = "Color2Name";
            this._color2NameColumn.Name = "_color2NameColumn";
            this._color2NameColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._color2NameColumn.OptionsFilter.FilterPopupMode = FilterPopupMode.List;
            this._color2NameColumn.Width = 50;
            // 
            // _jobIdColumn
            // 
            SetCellAlignment(this._jobIdColumn, HorzAlignment.Near);
            SetHeaderAppearance(this._jobIdColumn, true);
            this._jobIdColumn.Caption = "Job ID";
            this._jobIdColumn.FieldName = "JobID";
            this._jobIdColumn.Name = "_jobIdColumn";
            this._jobIdColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._jobIdColumn.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
            this._jobIdColumn.Width = 40;
            // 
            // _vesselTypeColumn
            // 
            SetHeaderAppearance(this._vesselTypeColumn, true);
            this._vesselTypeColumn.Caption = "Vessel Type";
            this._vesselTypeColumn.FieldName = "VesselTypeName";
            this._vesselTypeColumn.Name = "_vesselTypeColumn";
            this._vesselTypeColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._vesselTypeColumn.Width = 110;
            // 
            // _cellTypeColumn
            // 
            SetHeaderAppearance(this._cellTypeColumn, true);
            this._cellTypeColumn.Caption = "Cell Type";
            this._cellTypeColumn.FieldName = "CellType";
            this._cellTypeColumn.Name = "_cellTypeColumn";
            this._cellTypeColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._cellTypeColumn.Width = 80;
            // 
            // _vesselIdColumn
            // 
            SetCellAlignment(this._vesselIdColumn, HorzAlignment.Near);
            SetHeaderAppearance(this._vesselIdColumn, true);
            this._vesselIdColumn.Caption = "Vessel ID";
            this._vesselIdColumn.FieldName = "VesselID";
            this._vesselIdColumn.Name = "_vesselIdColumn";
            this._vesselIdColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._vesselIdColumn.Width = 40;
            // 
            // _openEndedColumn
            // 
            SetHeaderAppearance(this._openEndedColumn, false);
            this._openEndedColumn.Caption = "Analyze Future Scans";
            this._openEndedColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this._openEndedColumn.FieldName = "IsOpenEnded";
            this._openEndedColumn.Name = "_openEndedColumn";
            this._openEndedColumn.OptionsColumn.AllowEdit = false;
            this._openEndedColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this._openEndedColumn.Visible = true;
            this._openEndedColumn.VisibleIndex = 10;
            this._openEndedColumn.Width = 46;
            // 
            // _objectiveColumn
            // 
            SetHeaderAppearance(this._objectiveColumn, false);
            this._objectiveColumn.Caption = "Objective";
            this._objectiveColumn.FieldName = "Magnification";
            this._objectiveColumn.Name = "_objectiveColumn";
            this._objectiveColumn.Width = 100;
            // 
            // _filterModuleColumn
            // 
            SetHeaderAppearance(this._filterModuleColumn, false);
            this._filterModuleColumn.Caption = "Set by code";
            this._filterModuleColumn.FieldName = "Cube";
            this._filterModuleColumn.Name = "_filterModuleColumn";
            this._filterModuleColumn.Width = 150;
            // 
            // _scanType
            // 
            SetHeaderAppearance(this._scanType, false);
            this._scanType.Caption = "Scan Type";
            this._scanType.FieldName = "AcquisitionType";
            this._scanType.Name = "_scanType";
            // 
            // _refreshControl
            // 
            this._refreshControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this._refreshControl.Location = new Point(3, 142);
            this._refreshControl.Name = "_refreshControl";
            this._refreshControl.Size = new Size(112, 27);
            this._refreshControl.TabIndex = 1;
            this._refreshControl.RefreshClicked += new System.Action(this._refreshControl_RefreshClicked);
            // 
            // _jobsStatusBtn
            // 
            this._jobsStatusBtn.Anchor = AnchorStyles.Bottom;
            this._jobsStatusBtn.Image = Properties.Resources.Details_Blue_16x16;
            this._jobsStatusBtn.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this._jobsStatusBtn.Location = new Point(513, 143);
            this._jobsStatusBtn.Name = "_jobsStatusBtn";
            this._jobsStatusBtn.Size = new Size(91, 24);
            this._jobsStatusBtn.TabIndex = 4;
            this._jobsStatusBtn.Text = "Status...";
            this._jobsStatusBtn.Click += new System.EventHandler(this._jobsStatusCmd_Click);
            // 
            // _copyGridBtn
            // 
            this._copyGridBtn.Anchor = AnchorStyles.Bottom;
            this._copyGridBtn.Image = Properties.Resources.Copy_Grid_16x16;
            this._copyGridBtn.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this._copyGridBtn.Location = new Point(416, 143);
            this._copyGridBtn.Name = "_copyGridBtn";
            this._copyGridBtn.Size = new Size(91, 24);
            this._copyGridBtn.TabIndex = 3;
            this._copyGridBtn.Text = "Copy Grid";
            this._copyGridBtn.Click += new System.EventHandler(this._copyGridBtn_Click);
            // 
            // _commandBtn
            // 
            this._commandBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._commandBtn.DropDownControl = this._contextMenu;
            this._commandBtn.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this._commandBtn.Location = new Point(927, 143);
            this._commandBtn.Margin = new Padding(3, 0, 3, 0);
            this._commandBtn.MenuManager = this._menuManager;
            this._commandBtn.MinimumSize = new Size(91, 24);
            this._commandBtn.Name = "_commandBtn";
            this._commandBtn.Size = new Size(91, 24);
            this._commandBtn.TabIndex = 6;
            this._commandBtn.Text = "Command";
            // 
            // _contextMenu
            // 
            this._contextMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this._viewButton),
                new LinkPersistInfo(this._detailsButton),
                new LinkPersistInfo(this._renameButton),
                new LinkPersistInfo(this._exportButton),
                new LinkPersistInfo(this._deleteButton)});
            this._contextMenu.Manager = this._menuManager;
            this._contextMenu.Name = "_contextMenu";
            // 
            // _viewButton
            // 
            this._viewButton.Caption = "View...";
            this._viewButton.Glyph = Properties.Resources.Open_16x16;
            this._viewButton.Id = 0;
            this._viewButton.Name = "_viewButton";
            this._viewButton.ItemClick += new ItemClickEventHandler(this._viewButton_ItemClick);
            // 
            // _detailsButton
            // 
            this._detailsButton.Caption = "Details...";
            this._detailsButton.Glyph = Properties.Resources.Details_Blue_16x16;
            this._detailsButton.Id = 1;
            this._detailsButton.Name = "_detailsButton";
            this._detailsButton.ItemClick += new ItemClickEventHandler(this._detailsButton_ItemClick);
            // 
            // _renameButton
            // 
            this._renameButton.Caption = "Rename...";
            this._renameButton.Glyph = Properties.Resources.Rename_16x16;
            this._renameButton.Id = 2;
            this._renameButton.Name = "_renameButton";
            this._renameButton.ItemClick += new ItemClickEventHandler(this._renameButton_ItemClick);
            // 
            // _exportButton
            // 
            this._exportButton.Caption = "Export Analysis Definition...";
            this._exportButton.Glyph = Properties.Resources.Export_16x16;
            this._exportButton.Id = 3;
            this._exportButton.Name = "_exportButton";
            this._exportButton.ItemClick += new ItemClickEventHandler(this._exportButton_ItemClick);
            // 
            // _deleteButton
            // 
            this._deleteButton.Caption = "Delete";
            this._deleteButton.Glyph = Properties.Resources.Delete_16x16;
            this._deleteButton.Id = 4;
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.ItemClick += new ItemClickEventHandler(this._deleteButton_ItemClick);
            // 
            // _menuManager
            // 
            this._menuManager.DockControls.Add(this.barDockControlTop);
            this._menuManager.DockControls.Add(this.barDockControlBottom);
            this._menuManager.DockControls.Add(this.barDockControlLeft);
            this._menuManager.DockControls.Add(this.barDockControlRight);
            this._menuManager.Form = this;
            this._menuManager.Items.AddRange(new BarItem[] {
                this._viewButton,
                this._detailsButton,
                this._renameButton,
                this._exportButton,
                this._deleteButton});
            this._menuManager.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Size = new Size(1021, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 170);
            this.barDockControlBottom.Size = new Size(1021, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Size = new Size(0, 170);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(1021, 0);
            this.barDockControlRight.Size = new Size(0, 170);
            // 
            // _launchBtn
            // 
            this._launchBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this._launchBtn.Enabled = false;
            this._launchBtn.Image = Properties.Resources.Graph_16x16;
            this._launchBtn.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this._launchBtn.Location = new Point(121, 143);
            this._launchBtn.Name = "_launchBtn";
            this._launchBtn.Size = new Size(88, 24);
            this._launchBtn.TabIndex = 2;
            this._launchBtn.Text = "Launch...";
            this._launchBtn.Visible = false;
            this._launchBtn.Click += new System.EventHandler(this._launchCmd_Click);
            // 
            // _grpCheck
            // 
            this._grpCheck.Anchor = AnchorStyles.Bottom;
            this._grpCheck.Location = new Point(303, 146);
            this._grpCheck.Name = "_grpCheck";
            this._grpCheck.Properties.AutoWidth = true;
            this._grpCheck.Properties.Caption = "Group By Creator";
            this._grpCheck.Size = new Size(106, 19);
            this._grpCheck.TabIndex = 6;
            this._grpCheck.CheckedChanged += new System.EventHandler(this._grpCheck_CheckedChanged);
            // 
            // AlysJobGrid
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._commandBtn);
            this.Controls.Add(this._grpCheck);
            this.Controls.Add(this._launchBtn);
            this.Controls.Add(this._jobsStatusBtn);
            this.Controls.Add(this._copyGridBtn);
            this.Controls.Add(this._refreshControl);
            this.Controls.Add(this._findJobsGridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AlysJobGrid";
            this.Size = new Size(1021, 170);
            ((System.ComponentModel.ISupportInitialize)(this._findJobsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._contextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._menuManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._grpCheck.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
