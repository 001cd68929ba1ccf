using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Search
{
    using System;
    using DevExpress.Utils.MVVM.UI;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    
    
    public partial class ViewSearchView : global::Solletra.IncuCyte.Win.Mvvm.Views.Search.ViewSearchViewBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewSearchView));
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            this._jobGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._emptyJobColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._procDefNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobCreatorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobCompletedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobCreatedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobColor1DataColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._jobColor2DataColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobColor3DataColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobPhaseDataColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobHasErrorsColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobOpenEndedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselGridControl = new DevExpress.XtraGrid.GridControl();
            this._vesselGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._emptyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselOwnerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselLastScanColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselFirstScanColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselScanTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselCellTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselPassageColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselColor1DataColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselColor1NameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselColor2DataColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselColor2NameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselColor3DataColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselColor3NameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselPhaseDataColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselMagnificationColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._vesselFilter = new DevExpress.XtraGrid.Columns.GridColumn();
            this._subJobGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._procDefNameColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobTypeColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobCreatorColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobCompletedColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobCreatedColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobIdColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobNotes2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobColor1DataColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._jobColor2DataColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobColor3DataColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobPhaseDataColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobHasErrorsColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobOpenEndedColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._color3CheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._loadingProgressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
            this._vesselSearchControl = new Solletra.IncuCyte.Win.Controls.SnGridFindControlContent();
            this._procDefNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._noPlateMapLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._yesPlateMapSimpleButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this._color2CheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._color1CheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._phaseCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._jobNotesMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this._jobTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._jobIdTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._vesselNotesMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this._magnificationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._vesselTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._cellTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._scanTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._vesselNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._vesselIdTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._vesselSwellControl = new VesselSwellControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._searchLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._vesselGridLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._vesselSearchControlLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._vesselLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._vesselLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._notebookLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._vesselIdLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._notesLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._vesselNotesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._jobNotesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._vesselNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._scanTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._cellTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._magnificationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._plateMapLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._yesPlateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._noPlateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._vesselTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._jobPropertiesLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._jobTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._procDefNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._jobIdLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._imageChannelsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._phaseLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._color2LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._color1LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._color3LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._loadingLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._noSelectionSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._contextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this._openDvVesselBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._openDvJobBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._viewJobMetricsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._viewJobDetailsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._exportAnalysisDefinitionBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._deleteAnalysisJobBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this._imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._jobGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subJobGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color3CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._procDefNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._phaseCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobNotesMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobTypeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobIdTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselNotesMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._magnificationTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselTypeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellTypeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTypeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselIdTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselSwellControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._searchLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselGridLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselSearchControlLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._notebookLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselIdLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselNotesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobNotesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselNameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._magnificationLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._yesPlateMapLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._noPlateMapLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobPropertiesLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._procDefNameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobIdLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._imageChannelsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._phaseLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color3LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._loadingLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._noSelectionSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._contextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._imageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // _jobGridView
            // 
            this._jobGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._jobGridView.ColumnPanelRowHeight = 35;
            this._jobGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._emptyJobColumn,
            this._procDefNameColumn,
            this._jobTypeColumn,
            this._jobCreatorColumn,
            this._jobCompletedColumn,
            this._jobCreatedColumn,
            this._jobIdColumn,
            this._jobNotes,
            this._jobColor1DataColumn,
            this._jobColor2DataColumn,
            this._jobColor3DataColumn,
            this._jobPhaseDataColumn,
            this._jobHasErrorsColumn,
            this._jobOpenEndedColumn});
            this._jobGridView.DetailVerticalIndent = 5;
            this._jobGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this._jobGridView.GridControl = this._vesselGridControl;
            this._jobGridView.LevelIndent = 10;
            this._jobGridView.Name = "_jobGridView";
            this._jobGridView.OptionsBehavior.Editable = false;
            this._jobGridView.OptionsCustomization.AllowFilter = false;
            this._jobGridView.OptionsCustomization.AllowGroup = false;
            this._jobGridView.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            this._jobGridView.OptionsDetail.ShowDetailTabs = false;
            this._jobGridView.OptionsFilter.AllowFilterEditor = false;
            this._jobGridView.OptionsFind.AllowFindPanel = false;
            this._jobGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._jobGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this._jobGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this._jobGridView.OptionsView.ShowGroupPanel = false;
            this._jobGridView.OptionsView.ShowIndicator = false;
            this._jobGridView.RowHeight = 30;
            // 
            // _emptyJobColumn
            // 
            this._emptyJobColumn.Caption = "Sub Analyses";
            this._emptyJobColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this._emptyJobColumn.MinWidth = 10;
            this._emptyJobColumn.Name = "_emptyJobColumn";
            this._emptyJobColumn.OptionsColumn.AllowMove = false;
            this._emptyJobColumn.OptionsColumn.AllowShowHide = false;
            this._emptyJobColumn.OptionsColumn.AllowSize = false;
            this._emptyJobColumn.OptionsColumn.FixedWidth = true;
            this._emptyJobColumn.OptionsFilter.AllowAutoFilter = false;
            this._emptyJobColumn.OptionsFilter.AllowFilter = false;
            this._emptyJobColumn.Visible = true;
            this._emptyJobColumn.VisibleIndex = 0;
            this._emptyJobColumn.Width = 100;
            // 
            // _procDefNameColumn
            // 
            this._procDefNameColumn.Caption = "Analysis Definition Name";
            this._procDefNameColumn.FieldName = "ProcessingDefinitionName";
            this._procDefNameColumn.Name = "_procDefNameColumn";
            this._procDefNameColumn.Visible = true;
            this._procDefNameColumn.VisibleIndex = 1;
            this._procDefNameColumn.Width = 196;
            // 
            // _jobTypeColumn
            // 
            this._jobTypeColumn.Caption = "Analysis Type";
            this._jobTypeColumn.FieldName = "JobType";
            this._jobTypeColumn.Name = "_jobTypeColumn";
            this._jobTypeColumn.Visible = true;
            this._jobTypeColumn.VisibleIndex = 2;
            this._jobTypeColumn.Width = 152;
            // 
            // _jobCreatorColumn
            // 
            this._jobCreatorColumn.Caption = "Creator";
            this._jobCreatorColumn.FieldName = "Creator";
            this._jobCreatorColumn.Name = "_jobCreatorColumn";
            this._jobCreatorColumn.Visible = true;
            this._jobCreatorColumn.VisibleIndex = 3;
            this._jobCreatorColumn.Width = 86;
            // 
            // _jobCompletedColumn
            // 
            this._jobCompletedColumn.Caption = "Date Completed";
            this._jobCompletedColumn.DisplayFormat.FormatString = "g";
            this._jobCompletedColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._jobCompletedColumn.FieldName = "CompletedAt";
            this._jobCompletedColumn.Name = "_jobCompletedColumn";
            this._jobCompletedColumn.Visible = true;
            this._jobCompletedColumn.VisibleIndex = 4;
            this._jobCompletedColumn.Width = 120;
            // 
            // _jobCreatedColumn
            // 
            this._jobCreatedColumn.Caption = "Date Created";
            this._jobCreatedColumn.DisplayFormat.FormatString = "g";
            this._jobCreatedColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._jobCreatedColumn.FieldName = "CreatedAt";
            this._jobCreatedColumn.Name = "_jobCreatedColumn";
            this._jobCreatedColumn.Width = 120;
            // 
            // _jobIdColumn
            // 
            this._jobIdColumn.AppearanceCell.Options.UseTextOptions = true;
            this._jobIdColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobIdColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._jobIdColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._jobIdColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobIdColumn.Caption = "Analysis ID";
            this._jobIdColumn.FieldName = "JobID";
            this._jobIdColumn.Name = "_jobIdColumn";
            this._jobIdColumn.Visible = true;
            this._jobIdColumn.VisibleIndex = 5;
            this._jobIdColumn.Width = 80;
            // 
            // _jobNotes
            // 
            this._jobNotes.Caption = "Analysis Notes";
            this._jobNotes.FieldName = "JobNotes";
            this._jobNotes.Name = "_jobNotes";
            this._jobNotes.Visible = true;
            this._jobNotes.VisibleIndex = 6;
            this._jobNotes.Width = 200;
            // 
            // _jobColor1DataColumn
            // 
            this._jobColor1DataColumn.AppearanceCell.Options.UseTextOptions = true;
            this._jobColor1DataColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobColor1DataColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._jobColor1DataColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobColor1DataColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._jobColor1DataColumn.Caption = "Color1 Data";
            this._jobColor1DataColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this._jobColor1DataColumn.FieldName = "Color1On";
            this._jobColor1DataColumn.Name = "_jobColor1DataColumn";
            this._jobColor1DataColumn.OptionsColumn.AllowSize = false;
            this._jobColor1DataColumn.Width = 47;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // _jobColor2DataColumn
            // 
            this._jobColor2DataColumn.AppearanceCell.Options.UseTextOptions = true;
            this._jobColor2DataColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobColor2DataColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._jobColor2DataColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobColor2DataColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._jobColor2DataColumn.Caption = "Color2 Data";
            this._jobColor2DataColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this._jobColor2DataColumn.FieldName = "Color2On";
            this._jobColor2DataColumn.Name = "_jobColor2DataColumn";
            this._jobColor2DataColumn.OptionsColumn.AllowSize = false;
            this._jobColor2DataColumn.Width = 47;
            // 
            // _jobColor3DataColumn
            // 
            this._jobColor3DataColumn.AppearanceCell.Options.UseTextOptions = true;
            this._jobColor3DataColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobColor3DataColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._jobColor3DataColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobColor3DataColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._jobColor3DataColumn.Caption = "Color3 Data";
            this._jobColor3DataColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this._jobColor3DataColumn.FieldName = "Color3On";
            this._jobColor3DataColumn.Name = "_jobColor3DataColumn";
            this._jobColor3DataColumn.OptionsColumn.AllowSize = false;
            this._jobColor3DataColumn.Width = 47;
            // 
            // _jobPhaseDataColumn
            // 
            this._jobPhaseDataColumn.AppearanceCell.Options.UseTextOptions = true;
            this._jobPhaseDataColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobPhaseDataColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._jobPhaseDataColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobPhaseDataColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._jobPhaseDataColumn.Caption = "Phase Data";
            this._jobPhaseDataColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this._jobPhaseDataColumn.FieldName = "PhaseOn";
            this._jobPhaseDataColumn.Name = "_jobPhaseDataColumn";
            this._jobPhaseDataColumn.OptionsColumn.AllowSize = false;
            this._jobPhaseDataColumn.Width = 47;
            // 
            // _jobHasErrorsColumn
            // 
            this._jobHasErrorsColumn.AppearanceCell.Options.UseTextOptions = true;
            this._jobHasErrorsColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobHasErrorsColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._jobHasErrorsColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobHasErrorsColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._jobHasErrorsColumn.Caption = "Has Errors";
            this._jobHasErrorsColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this._jobHasErrorsColumn.FieldName = "HasErrors";
            this._jobHasErrorsColumn.Name = "_jobHasErrorsColumn";
            this._jobHasErrorsColumn.OptionsColumn.AllowSize = false;
            this._jobHasErrorsColumn.Width = 86;
            // 
            // _jobOpenEndedColumn
            // 
            this._jobOpenEndedColumn.AppearanceCell.Options.UseTextOptions = true;
            this._jobOpenEndedColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobOpenEndedColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._jobOpenEndedColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobOpenEndedColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._jobOpenEndedColumn.Caption = "Analyze Future Scans";
            this._jobOpenEndedColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this._jobOpenEndedColumn.FieldName = "IsOpenEnded";
            this._jobOpenEndedColumn.Name = "_jobOpenEndedColumn";
            this._jobOpenEndedColumn.OptionsColumn.AllowSize = false;
            this._jobOpenEndedColumn.Width = 86;
            // 
            // _vesselGridControl
            // 
            gridLevelNode1.LevelTemplate = this._jobGridView;
            gridLevelNode1.RelationName = "Jobs";
            this._vesselGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this._vesselGridControl.Location = new System.Drawing.Point(0, 54);
            this._vesselGridControl.LookAndFeel.SkinName = "DevExpress Dark Style";
            this._vesselGridControl.LookAndFeel.UseWindowsXPTheme = true;
            this._vesselGridControl.MainView = this._vesselGridView;
            this._vesselGridControl.Name = "_vesselGridControl";
            this._vesselGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this._vesselGridControl.Size = new System.Drawing.Size(638, 751);
            this._vesselGridControl.TabIndex = 5;
            this._vesselGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._vesselGridView,
            this._subJobGridView,
            this._jobGridView});
            // 
            // _vesselGridView
            // 
            this._vesselGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._vesselGridView.ColumnPanelRowHeight = 35;
            this._vesselGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._emptyColumn,
            this._vesselNameColumn,
            this._vesselOwnerColumn,
            this._vesselLastScanColumn,
            this._vesselFirstScanColumn,
            this._vesselScanTypeColumn,
            this._vesselIdColumn,
            this._vesselCellTypeColumn,
            this._vesselPassageColumn,
            this._vesselColor1DataColumn,
            this._vesselColor1NameColumn,
            this._vesselColor2DataColumn,
            this._vesselColor2NameColumn,
            this._vesselColor3DataColumn,
            this._vesselColor3NameColumn,
            this._vesselPhaseDataColumn,
            this._vesselMagnificationColumn,
            this._vesselTypeColumn,
            this._vesselFilter});
            this._vesselGridView.DetailVerticalIndent = 5;
            this._vesselGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this._vesselGridView.GridControl = this._vesselGridControl;
            this._vesselGridView.LevelIndent = 45;
            this._vesselGridView.Name = "_vesselGridView";
            this._vesselGridView.OptionsBehavior.Editable = false;
            this._vesselGridView.OptionsCustomization.AllowGroup = false;
            this._vesselGridView.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
            this._vesselGridView.OptionsDetail.ShowDetailTabs = false;
            this._vesselGridView.OptionsFind.AllowFindPanel = false;
            this._vesselGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this._vesselGridView.OptionsView.ShowAutoFilterRow = true;
            this._vesselGridView.OptionsView.ShowGroupPanel = false;
            this._vesselGridView.OptionsView.ShowIndicator = false;
            this._vesselGridView.RowHeight = 30;
            this._vesselGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this._vesselLastScanColumn, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // _emptyColumn
            // 
            this._emptyColumn.Caption = "Analyses";
            this._emptyColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this._emptyColumn.MinWidth = 10;
            this._emptyColumn.Name = "_emptyColumn";
            this._emptyColumn.OptionsColumn.AllowMove = false;
            this._emptyColumn.OptionsColumn.AllowShowHide = false;
            this._emptyColumn.OptionsColumn.AllowSize = false;
            this._emptyColumn.OptionsColumn.FixedWidth = true;
            this._emptyColumn.OptionsFilter.AllowAutoFilter = false;
            this._emptyColumn.OptionsFilter.AllowFilter = false;
            this._emptyColumn.Visible = true;
            this._emptyColumn.VisibleIndex = 0;
            this._emptyColumn.Width = 72;
            // 
            // _vesselNameColumn
            // 
            this._vesselNameColumn.Caption = "Vessel Name";
            this._vesselNameColumn.FieldName = "VesselLabel";
            this._vesselNameColumn.Name = "_vesselNameColumn";
            this._vesselNameColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._vesselNameColumn.Visible = true;
            this._vesselNameColumn.VisibleIndex = 1;
            this._vesselNameColumn.Width = 356;
            // 
            // _vesselOwnerColumn
            // 
            this._vesselOwnerColumn.Caption = "Owner";
            this._vesselOwnerColumn.FieldName = "Owner";
            this._vesselOwnerColumn.Name = "_vesselOwnerColumn";
            this._vesselOwnerColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._vesselOwnerColumn.Visible = true;
            this._vesselOwnerColumn.VisibleIndex = 2;
            this._vesselOwnerColumn.Width = 84;
            // 
            // _vesselLastScanColumn
            // 
            this._vesselLastScanColumn.Caption = "Last Scan";
            this._vesselLastScanColumn.DisplayFormat.FormatString = "g";
            this._vesselLastScanColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._vesselLastScanColumn.FieldName = "LastScanDateTime";
            this._vesselLastScanColumn.Name = "_vesselLastScanColumn";
            this._vesselLastScanColumn.Visible = true;
            this._vesselLastScanColumn.VisibleIndex = 3;
            this._vesselLastScanColumn.Width = 120;
            // 
            // _vesselFirstScanColumn
            // 
            this._vesselFirstScanColumn.Caption = "First Scan";
            this._vesselFirstScanColumn.DisplayFormat.FormatString = "g";
            this._vesselFirstScanColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._vesselFirstScanColumn.FieldName = "FirstScanDateTime";
            this._vesselFirstScanColumn.Name = "_vesselFirstScanColumn";
            this._vesselFirstScanColumn.Width = 120;
            // 
            // _vesselScanTypeColumn
            // 
            this._vesselScanTypeColumn.Caption = "Scan Type";
            this._vesselScanTypeColumn.FieldName = "ScanType";
            this._vesselScanTypeColumn.Name = "_vesselScanTypeColumn";
            this._vesselScanTypeColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._vesselScanTypeColumn.Visible = true;
            this._vesselScanTypeColumn.VisibleIndex = 4;
            this._vesselScanTypeColumn.Width = 130;
            // 
            // _vesselIdColumn
            // 
            this._vesselIdColumn.AppearanceCell.Options.UseTextOptions = true;
            this._vesselIdColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._vesselIdColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._vesselIdColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._vesselIdColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._vesselIdColumn.Caption = "Vessel ID";
            this._vesselIdColumn.FieldName = "VesselID";
            this._vesselIdColumn.Name = "_vesselIdColumn";
            this._vesselIdColumn.Visible = true;
            this._vesselIdColumn.VisibleIndex = 5;
            // 
            // _vesselCellTypeColumn
            // 
            this._vesselCellTypeColumn.Caption = "Cell Type";
            this._vesselCellTypeColumn.FieldName = "CellType";
            this._vesselCellTypeColumn.Name = "_vesselCellTypeColumn";
            this._vesselCellTypeColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._vesselCellTypeColumn.Width = 262;
            // 
            // _vesselPassageColumn
            // 
            this._vesselPassageColumn.Caption = "Passage";
            this._vesselPassageColumn.FieldName = "Passage";
            this._vesselPassageColumn.Name = "_vesselPassageColumn";
            this._vesselPassageColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._vesselPassageColumn.Width = 47;
            // 
            // _vesselColor1DataColumn
            // 
            this._vesselColor1DataColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._vesselColor1DataColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._vesselColor1DataColumn.Caption = "Color1 Data";
            this._vesselColor1DataColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this._vesselColor1DataColumn.FieldName = "Color1On";
            this._vesselColor1DataColumn.Name = "_vesselColor1DataColumn";
            this._vesselColor1DataColumn.Width = 47;
            // 
            // _vesselColor1NameColumn
            // 
            this._vesselColor1NameColumn.Caption = "Color1 Name";
            this._vesselColor1NameColumn.FieldName = "Color1Name";
            this._vesselColor1NameColumn.Name = "_vesselColor1NameColumn";
            this._vesselColor1NameColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._vesselColor1NameColumn.Width = 50;
            // 
            // _vesselColor2DataColumn
            // 
            this._vesselColor2DataColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._vesselColor2DataColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._vesselColor2DataColumn.Caption = "Color2 Data";
            this._vesselColor2DataColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this._vesselColor2DataColumn.FieldName = "Color2On";
            this._vesselColor2DataColumn.Name = "_vesselColor2DataColumn";
            this._vesselColor2DataColumn.Width = 47;
            // 
            // _vesselColor2NameColumn
            // 
            this._vesselColor2NameColumn.Caption = "Color2 Name";
            this._vesselColor2NameColumn.FieldName = "Color2Name";
            this._vesselColor2NameColumn.Name = "_vesselColor2NameColumn";
            this._vesselColor2NameColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._vesselColor2NameColumn.Width = 50;
            // 
            // _vesselColor3DataColumn
            // 
            this._vesselColor3DataColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._vesselColor3DataColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._vesselColor3DataColumn.Caption = "Color3 Data";
            this._vesselColor3DataColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this._vesselColor3DataColumn.FieldName = "Color3On";
            this._vesselColor3DataColumn.Name = "_vesselColor3DataColumn";
            this._vesselColor3DataColumn.Width = 47;
            // 
            // _vesselColor3NameColumn
            // 
            this._vesselColor3NameColumn.Caption = "Color3 Name";
            this._vesselColor3NameColumn.FieldName = "Color3Name";
            this._vesselColor3NameColumn.Name = "_vesselColor3NameColumn";
            this._vesselColor3NameColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._vesselColor3NameColumn.Width = 50;
            // 
            // _vesselPhaseDataColumn
            // 
            this._vesselPhaseDataColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._vesselPhaseDataColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._vesselPhaseDataColumn.Caption = "Phase Data";
            this._vesselPhaseDataColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this._vesselPhaseDataColumn.FieldName = "PhaseOn";
            this._vesselPhaseDataColumn.Name = "_vesselPhaseDataColumn";
            this._vesselPhaseDataColumn.Width = 47;
            // 
            // _vesselMagnificationColumn
            // 
            this._vesselMagnificationColumn.Caption = "Magnification";
            this._vesselMagnificationColumn.FieldName = "Magnification";
            this._vesselMagnificationColumn.Name = "_vesselMagnificationColumn";
            this._vesselMagnificationColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._vesselMagnificationColumn.Width = 129;
            // 
            // _vesselTypeColumn
            // 
            this._vesselTypeColumn.Caption = "Vessel Type";
            this._vesselTypeColumn.FieldName = "VesselTypeName";
            this._vesselTypeColumn.Name = "_vesselTypeColumn";
            this._vesselTypeColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._vesselTypeColumn.Width = 113;
            // 
            // _vesselFilter
            // 
            this._vesselFilter.Caption = "Set by code";
            this._vesselFilter.FieldName = "Cube";
            this._vesselFilter.Name = "_vesselFilter";
            this._vesselFilter.Width = 150;
            // 
            // _subJobGridView
            // 
            this._subJobGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._subJobGridView.ColumnPanelRowHeight = 35;
            this._subJobGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._procDefNameColumn2,
            this._jobTypeColumn2,
            this._jobCreatorColumn2,
            this._jobCompletedColumn2,
            this._jobCreatedColumn2,
            this._jobIdColumn2,
            this._jobNotes2,
            this._jobColor1DataColumn2,
            this._jobColor2DataColumn2,
            this._jobColor3DataColumn2,
            this._jobPhaseDataColumn2,
            this._jobHasErrorsColumn2,
            this._jobOpenEndedColumn2});
            this._subJobGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this._subJobGridView.GridControl = this._vesselGridControl;
            this._subJobGridView.Name = "_subJobGridView";
            this._subJobGridView.OptionsBehavior.Editable = false;
            this._subJobGridView.OptionsCustomization.AllowFilter = false;
            this._subJobGridView.OptionsCustomization.AllowGroup = false;
            this._subJobGridView.OptionsDetail.EnableMasterViewMode = false;
            this._subJobGridView.OptionsFilter.AllowFilterEditor = false;
            this._subJobGridView.OptionsFind.AllowFindPanel = false;
            this._subJobGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._subJobGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this._subJobGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this._subJobGridView.OptionsView.ShowGroupPanel = false;
            this._subJobGridView.OptionsView.ShowIndicator = false;
            this._subJobGridView.RowHeight = 30;
            // 
            // _procDefNameColumn2
            // 
            this._procDefNameColumn2.Caption = "Analysis Definition Name";
            this._procDefNameColumn2.FieldName = "ProcessingDefinitionName";
            this._procDefNameColumn2.Name = "_procDefNameColumn2";
            this._procDefNameColumn2.Visible = true;
            this._procDefNameColumn2.VisibleIndex = 0;
            this._procDefNameColumn2.Width = 196;
            // 
            // _jobTypeColumn2
            // 
            this._jobTypeColumn2.Caption = "Analysis Type";
            this._jobTypeColumn2.FieldName = "JobType";
            this._jobTypeColumn2.Name = "_jobTypeColumn2";
            this._jobTypeColumn2.Visible = true;
            this._jobTypeColumn2.VisibleIndex = 1;
            this._jobTypeColumn2.Width = 152;
            // 
            // _jobCreatorColumn2
            // 
            this._jobCreatorColumn2.Caption = "Creator";
            this._jobCreatorColumn2.FieldName = "Creator";
            this._jobCreatorColumn2.Name = "_jobCreatorColumn2";
            this._jobCreatorColumn2.Visible = true;
            this._jobCreatorColumn2.VisibleIndex = 2;
            this._jobCreatorColumn2.Width = 86;
            // 
            // _jobCompletedColumn2
            // 
            this._jobCompletedColumn2.Caption = "Date Completed";
            this._jobCompletedColumn2.DisplayFormat.FormatString = "g";
            this._jobCompletedColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._jobCompletedColumn2.FieldName = "CompletedAt";
            this._jobCompletedColumn2.Name = "_jobCompletedColumn2";
            this._jobCompletedColumn2.Visible = true;
            this._jobCompletedColumn2.VisibleIndex = 3;
            this._jobCompletedColumn2.Width = 120;
            // 
            // _jobCreatedColumn2
            // 
            this._jobCreatedColumn2.Caption = "Date Created";
            this._jobCreatedColumn2.DisplayFormat.FormatString = "g";
            this._jobCreatedColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._jobCreatedColumn2.FieldName = "CreatedAt";
            this._jobCreatedColumn2.Name = "_jobCreatedColumn2";
            this._jobCreatedColumn2.Width = 120;
            // 
            // _jobIdColumn2
            // 
            this._jobIdColumn2.AppearanceCell.Options.UseTextOptions = true;
            this._jobIdColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobIdColumn2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._jobIdColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this._jobIdColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobIdColumn2.Caption = "Analysis ID";
            this._jobIdColumn2.FieldName = "JobID";
            this._jobIdColumn2.Name = "_jobIdColumn2";
            this._jobIdColumn2.Visible = true;
            this._jobIdColumn2.VisibleIndex = 4;
            this._jobIdColumn2.Width = 80;
            // 
            // _jobNotes2
            // 
            this._jobNotes2.Caption = "Analysis Notes";
            this._jobNotes2.FieldName = "JobNotes";
            this._jobNotes2.Name = "_jobNotes2";
            this._jobNotes2.Visible = true;
            this._jobNotes2.VisibleIndex = 5;
            this._jobNotes2.Width = 200;
            // 
            // _jobColor1DataColumn2
            // 
            this._jobColor1DataColumn2.AppearanceCell.Options.UseTextOptions = true;
            this._jobColor1DataColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobColor1DataColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this._jobColor1DataColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobColor1DataColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._jobColor1DataColumn2.Caption = "Color1 Data";
            this._jobColor1DataColumn2.ColumnEdit = this.repositoryItemTextEdit10;
            this._jobColor1DataColumn2.FieldName = "Color1On";
            this._jobColor1DataColumn2.Name = "_jobColor1DataColumn2";
            this._jobColor1DataColumn2.OptionsColumn.AllowSize = false;
            this._jobColor1DataColumn2.Width = 47;
            // 
            // repositoryItemTextEdit10
            // 
            this.repositoryItemTextEdit10.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemTextEdit10.AutoHeight = false;
            this.repositoryItemTextEdit10.Name = "repositoryItemTextEdit10";
            // 
            // _jobColor2DataColumn2
            // 
            this._jobColor2DataColumn2.AppearanceCell.Options.UseTextOptions = true;
            this._jobColor2DataColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobColor2DataColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this._jobColor2DataColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobColor2DataColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._jobColor2DataColumn2.Caption = "Color2 Data";
            this._jobColor2DataColumn2.ColumnEdit = this.repositoryItemTextEdit10;
            this._jobColor2DataColumn2.FieldName = "Color2On";
            this._jobColor2DataColumn2.Name = "_jobColor2DataColumn2";
            this._jobColor2DataColumn2.OptionsColumn.AllowSize = false;
            this._jobColor2DataColumn2.Width = 47;
            // 
            // _jobColor3DataColumn2
            // 
            this._jobColor3DataColumn2.AppearanceCell.Options.UseTextOptions = true;
            this._jobColor3DataColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobColor3DataColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this._jobColor3DataColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobColor3DataColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._jobColor3DataColumn2.Caption = "Color3 Data";
            this._jobColor3DataColumn2.ColumnEdit = this.repositoryItemTextEdit10;
            this._jobColor3DataColumn2.FieldName = "Color3On";
            this._jobColor3DataColumn2.Name = "_jobColor3DataColumn2";
            this._jobColor3DataColumn2.OptionsColumn.AllowSize = false;
            this._jobColor3DataColumn2.Width = 47;
            // 
            // _jobPhaseDataColumn2
            // 
            this._jobPhaseDataColumn2.AppearanceCell.Options.UseTextOptions = true;
            this._jobPhaseDataColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobPhaseDataColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this._jobPhaseDataColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobPhaseDataColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._jobPhaseDataColumn2.Caption = "Phase Data";
            this._jobPhaseDataColumn2.ColumnEdit = this.repositoryItemTextEdit10;
            this._jobPhaseDataColumn2.FieldName = "PhaseOn";
            this._jobPhaseDataColumn2.Name = "_jobPhaseDataColumn2";
            this._jobPhaseDataColumn2.OptionsColumn.AllowSize = false;
            this._jobPhaseDataColumn2.Width = 47;
            // 
            // _jobHasErrorsColumn2
            // 
            this._jobHasErrorsColumn2.AppearanceCell.Options.UseTextOptions = true;
            this._jobHasErrorsColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobHasErrorsColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this._jobHasErrorsColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobHasErrorsColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._jobHasErrorsColumn2.Caption = "Has Errors";
            this._jobHasErrorsColumn2.ColumnEdit = this.repositoryItemTextEdit10;
            this._jobHasErrorsColumn2.FieldName = "HasErrors";
            this._jobHasErrorsColumn2.Name = "_jobHasErrorsColumn2";
            this._jobHasErrorsColumn2.OptionsColumn.AllowSize = false;
            this._jobHasErrorsColumn2.Width = 86;
            // 
            // _jobOpenEndedColumn2
            // 
            this._jobOpenEndedColumn2.AppearanceCell.Options.UseTextOptions = true;
            this._jobOpenEndedColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobOpenEndedColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this._jobOpenEndedColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._jobOpenEndedColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._jobOpenEndedColumn2.Caption = "Analyze Future Scans";
            this._jobOpenEndedColumn2.ColumnEdit = this.repositoryItemTextEdit10;
            this._jobOpenEndedColumn2.FieldName = "IsOpenEnded";
            this._jobOpenEndedColumn2.Name = "_jobOpenEndedColumn2";
            this._jobOpenEndedColumn2.OptionsColumn.AllowSize = false;
            this._jobOpenEndedColumn2.Width = 86;
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Search.ViewSearchViewModel);
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._color3CheckEdit);
            this._layoutControl.Controls.Add(this._loadingProgressPanel);
            this._layoutControl.Controls.Add(this._vesselSearchControl);
            this._layoutControl.Controls.Add(this._procDefNameTextEdit);
            this._layoutControl.Controls.Add(this._noPlateMapLabelControl);
            this._layoutControl.Controls.Add(this._yesPlateMapSimpleButton);
            this._layoutControl.Controls.Add(this._color2CheckEdit);
            this._layoutControl.Controls.Add(this._color1CheckEdit);
            this._layoutControl.Controls.Add(this._phaseCheckEdit);
            this._layoutControl.Controls.Add(this._jobNotesMemoEdit);
            this._layoutControl.Controls.Add(this._jobTypeTextEdit);
            this._layoutControl.Controls.Add(this._jobIdTextEdit);
            this._layoutControl.Controls.Add(this._vesselNotesMemoEdit);
            this._layoutControl.Controls.Add(this._magnificationTextEdit);
            this._layoutControl.Controls.Add(this._vesselTypeTextEdit);
            this._layoutControl.Controls.Add(this._cellTypeTextEdit);
            this._layoutControl.Controls.Add(this._scanTypeTextEdit);
            this._layoutControl.Controls.Add(this._vesselNameTextEdit);
            this._layoutControl.Controls.Add(this._vesselIdTextEdit);
            this._layoutControl.Controls.Add(this._vesselSwellControl);
            this._layoutControl.Controls.Add(this._vesselGridControl);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(879, 197, 537, 651);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(974, 534);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _color3CheckEdit
            // 
            this._color3CheckEdit.AutoSizeInLayoutControl = true;
            this._color3CheckEdit.Location = new System.Drawing.Point(787, 562);
            this._color3CheckEdit.Name = "_color3CheckEdit";
            this._color3CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._color3CheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._color3CheckEdit.Properties.Appearance.Options.UseFont = true;
            this._color3CheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this._color3CheckEdit.Properties.Caption = "{set in code}";
            this._color3CheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._color3CheckEdit.Properties.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("_color3CheckEdit.Properties.ImageOptions.ImageChecked")));
            this._color3CheckEdit.Properties.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("_color3CheckEdit.Properties.ImageOptions.ImageUnchecked")));
            this._color3CheckEdit.Size = new System.Drawing.Size(95, 20);
            this._color3CheckEdit.TabIndex = 29;
            // 
            // _loadingProgressPanel
            // 
            this._loadingProgressPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._loadingProgressPanel.Appearance.Options.UseBackColor = true;
            this._loadingProgressPanel.AppearanceCaption.Font = new System.Drawing.Font("Arial", 14F);
            this._loadingProgressPanel.AppearanceCaption.Options.UseFont = true;
            this._loadingProgressPanel.AppearanceDescription.Font = new System.Drawing.Font("Arial", 10F);
            this._loadingProgressPanel.AppearanceDescription.Options.UseFont = true;
            this._loadingProgressPanel.BarAnimationElementThickness = 2;
            this._loadingProgressPanel.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this._loadingProgressPanel.Description = "Retrieving details ...";
            this._loadingProgressPanel.Location = new System.Drawing.Point(640, 2);
            this._loadingProgressPanel.LookAndFeel.SkinName = "The Asphalt World";
            this._loadingProgressPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this._loadingProgressPanel.Name = "_loadingProgressPanel";
            this._loadingProgressPanel.Size = new System.Drawing.Size(315, 801);
            this._loadingProgressPanel.TabIndex = 27;
            // 
            // _vesselSearchControl
            // 
            this._vesselSearchControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._vesselSearchControl.GroupingTooltip = "Group rows by user";
            this._vesselSearchControl.Location = new System.Drawing.Point(2, 2);
            this._vesselSearchControl.Name = "_vesselSearchControl";
            this._vesselSearchControl.Size = new System.Drawing.Size(634, 50);
            this._vesselSearchControl.TabIndex = 28;
            // 
            // _procDefNameTextEdit
            // 
            this._procDefNameTextEdit.Location = new System.Drawing.Point(787, 306);
            this._procDefNameTextEdit.Name = "_procDefNameTextEdit";
            this._procDefNameTextEdit.Size = new System.Drawing.Size(153, 20);
            this._procDefNameTextEdit.TabIndex = 26;
            // 
            // _noPlateMapLabelControl
            // 
            this._noPlateMapLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._noPlateMapLabelControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._noPlateMapLabelControl.Appearance.Options.UseFont = true;
            this._noPlateMapLabelControl.Appearance.Options.UseForeColor = true;
            this._noPlateMapLabelControl.Location = new System.Drawing.Point(787, 663);
            this._noPlateMapLabelControl.Name = "_noPlateMapLabelControl";
            this._noPlateMapLabelControl.Size = new System.Drawing.Size(20, 16);
            this._noPlateMapLabelControl.TabIndex = 25;
            this._noPlateMapLabelControl.Text = " No";
            // 
            // _yesPlateMapSimpleButton
            // 
            this._yesPlateMapSimpleButton.AllowFocus = false;
            this._yesPlateMapSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._yesPlateMapSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Underline);
            this._yesPlateMapSimpleButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._yesPlateMapSimpleButton.Appearance.Options.UseBackColor = true;
            this._yesPlateMapSimpleButton.Appearance.Options.UseFont = true;
            this._yesPlateMapSimpleButton.Appearance.Options.UseForeColor = true;
            this._yesPlateMapSimpleButton.AutoWidthInLayoutControl = true;
            this._yesPlateMapSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._yesPlateMapSimpleButton.Location = new System.Drawing.Point(787, 626);
            this._yesPlateMapSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._yesPlateMapSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._yesPlateMapSimpleButton.Name = "_yesPlateMapSimpleButton";
            this._yesPlateMapSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._yesPlateMapSimpleButton.Size = new System.Drawing.Size(32, 23);
            this._yesPlateMapSimpleButton.TabIndex = 24;
            this._yesPlateMapSimpleButton.Text = "Yes";
            // 
            // _color2CheckEdit
            // 
            this._color2CheckEdit.AutoSizeInLayoutControl = true;
            this._color2CheckEdit.Location = new System.Drawing.Point(787, 530);
            this._color2CheckEdit.Name = "_color2CheckEdit";
            this._color2CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._color2CheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._color2CheckEdit.Properties.Appearance.Options.UseFont = true;
            this._color2CheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this._color2CheckEdit.Properties.Caption = "{set in code}";
            this._color2CheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._color2CheckEdit.Properties.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("_color2CheckEdit.Properties.ImageOptions.ImageChecked")));
            this._color2CheckEdit.Properties.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("_color2CheckEdit.Properties.ImageOptions.ImageUnchecked")));
            this._color2CheckEdit.Size = new System.Drawing.Size(95, 20);
            this._color2CheckEdit.TabIndex = 23;
            // 
            // _color1CheckEdit
            // 
            this._color1CheckEdit.AutoSizeInLayoutControl = true;
            this._color1CheckEdit.Location = new System.Drawing.Point(787, 498);
            this._color1CheckEdit.Name = "_color1CheckEdit";
            this._color1CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._color1CheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._color1CheckEdit.Properties.Appearance.Options.UseFont = true;
            this._color1CheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this._color1CheckEdit.Properties.Caption = "{set in code}";
            this._color1CheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._color1CheckEdit.Properties.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("_color1CheckEdit.Properties.ImageOptions.ImageChecked")));
            this._color1CheckEdit.Properties.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("_color1CheckEdit.Properties.ImageOptions.ImageUnchecked")));
            this._color1CheckEdit.Size = new System.Drawing.Size(95, 20);
            this._color1CheckEdit.TabIndex = 22;
            // 
            // _phaseCheckEdit
            // 
            this._phaseCheckEdit.AutoSizeInLayoutControl = true;
            this._phaseCheckEdit.Location = new System.Drawing.Point(787, 466);
            this._phaseCheckEdit.Name = "_phaseCheckEdit";
            this._phaseCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._phaseCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._phaseCheckEdit.Properties.Appearance.Options.UseFont = true;
            this._phaseCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this._phaseCheckEdit.Properties.Caption = "Phase";
            this._phaseCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._phaseCheckEdit.Properties.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("_phaseCheckEdit.Properties.ImageOptions.ImageChecked")));
            this._phaseCheckEdit.Properties.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("_phaseCheckEdit.Properties.ImageOptions.ImageUnchecked")));
            this._phaseCheckEdit.Size = new System.Drawing.Size(60, 20);
            this._phaseCheckEdit.TabIndex = 21;
            // 
            // _jobNotesMemoEdit
            // 
            this._jobNotesMemoEdit.Location = new System.Drawing.Point(814, 779);
            this._jobNotesMemoEdit.Name = "_jobNotesMemoEdit";
            this._jobNotesMemoEdit.Size = new System.Drawing.Size(126, 16);
            this._jobNotesMemoEdit.TabIndex = 19;
            // 
            // _jobTypeTextEdit
            // 
            this._jobTypeTextEdit.Location = new System.Drawing.Point(787, 274);
            this._jobTypeTextEdit.Name = "_jobTypeTextEdit";
            this._jobTypeTextEdit.Size = new System.Drawing.Size(153, 20);
            this._jobTypeTextEdit.TabIndex = 18;
            // 
            // _jobIdTextEdit
            // 
            this._jobIdTextEdit.Location = new System.Drawing.Point(787, 338);
            this._jobIdTextEdit.Name = "_jobIdTextEdit";
            this._jobIdTextEdit.Size = new System.Drawing.Size(153, 20);
            this._jobIdTextEdit.TabIndex = 16;
            // 
            // _vesselNotesMemoEdit
            // 
            this._vesselNotesMemoEdit.Location = new System.Drawing.Point(655, 779);
            this._vesselNotesMemoEdit.Name = "_vesselNotesMemoEdit";
            this._vesselNotesMemoEdit.Size = new System.Drawing.Size(125, 16);
            this._vesselNotesMemoEdit.TabIndex = 15;
            // 
            // _magnificationTextEdit
            // 
            this._magnificationTextEdit.Location = new System.Drawing.Point(787, 594);
            this._magnificationTextEdit.Name = "_magnificationTextEdit";
            this._magnificationTextEdit.Size = new System.Drawing.Size(153, 20);
            this._magnificationTextEdit.TabIndex = 14;
            // 
            // _vesselTypeTextEdit
            // 
            this._vesselTypeTextEdit.Location = new System.Drawing.Point(787, 696);
            this._vesselTypeTextEdit.Name = "_vesselTypeTextEdit";
            this._vesselTypeTextEdit.Size = new System.Drawing.Size(153, 20);
            this._vesselTypeTextEdit.TabIndex = 13;
            // 
            // _cellTypeTextEdit
            // 
            this._cellTypeTextEdit.Location = new System.Drawing.Point(787, 434);
            this._cellTypeTextEdit.Name = "_cellTypeTextEdit";
            this._cellTypeTextEdit.Size = new System.Drawing.Size(153, 20);
            this._cellTypeTextEdit.TabIndex = 12;
            // 
            // _scanTypeTextEdit
            // 
            this._scanTypeTextEdit.Location = new System.Drawing.Point(787, 402);
            this._scanTypeTextEdit.Name = "_scanTypeTextEdit";
            this._scanTypeTextEdit.Size = new System.Drawing.Size(153, 20);
            this._scanTypeTextEdit.TabIndex = 11;
            // 
            // _vesselNameTextEdit
            // 
            this._vesselNameTextEdit.Location = new System.Drawing.Point(787, 370);
            this._vesselNameTextEdit.Name = "_vesselNameTextEdit";
            this._vesselNameTextEdit.Size = new System.Drawing.Size(153, 20);
            this._vesselNameTextEdit.TabIndex = 10;
            // 
            // _vesselIdTextEdit
            // 
            this._vesselIdTextEdit.Location = new System.Drawing.Point(787, 728);
            this._vesselIdTextEdit.Name = "_vesselIdTextEdit";
            this._vesselIdTextEdit.Size = new System.Drawing.Size(153, 20);
            this._vesselIdTextEdit.TabIndex = 9;
            // 
            // _vesselSwellControl
            // 
            this._vesselSwellControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._vesselSwellControl.BirdsEye = ((System.Drawing.RectangleF)(resources.GetObject("_vesselSwellControl.BirdsEye")));
            this._vesselSwellControl.Location = new System.Drawing.Point(640, 5);
            this._vesselSwellControl.Name = "_vesselSwellControl";
            this._vesselSwellControl.ScanPatternColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(47)))), ((int)(((byte)(51)))));
            this._vesselSwellControl.ScanPatternOutlineColor = System.Drawing.Color.Empty;
            this._vesselSwellControl.ScanPatternOverride = null;
            this._vesselSwellControl.ScanPatternOverrideImageSites = null;
            this._vesselSwellControl.SelectedSectorColor = System.Drawing.Color.Khaki;
            this._vesselSwellControl.Size = new System.Drawing.Size(312, 258);
            this._vesselSwellControl.SwellFillColor = System.Drawing.Color.White;
            this._vesselSwellControl.SwellOutlineColor = System.Drawing.Color.Empty;
            this._vesselSwellControl.TabIndex = 8;
            this._vesselSwellControl.TabStop = false;
            this._vesselSwellControl.VesselColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._vesselSwellControl.VesselFillType = Solletra.IncuCyte.Models.Domain.VesselWares.Drawing.VesselTypeFillType.Solid;
            this._vesselSwellControl.VesselGradientBrush = null;
            this._vesselSwellControl.VesselHatchBrush = null;
            this._vesselSwellControl.VesselLabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._vesselSwellControl.VesselOutlineColor = System.Drawing.Color.Black;
            this._vesselSwellControl.VesselTextureBitmap = null;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._rootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._searchLayoutControlGroup,
            this._vesselLayoutControlGroup,
            this._loadingLayoutControlItem,
            this._noSelectionSimpleLabelItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 66.66666666666667D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 33.333333333333329D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2});
            rowDefinition1.Height = 100D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(957, 805);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _searchLayoutControlGroup
            // 
            this._searchLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._searchLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this._searchLayoutControlGroup.GroupBordersVisible = false;
            this._searchLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._vesselGridLayoutControlItem,
            this._vesselSearchControlLayoutItem});
            this._searchLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._searchLayoutControlGroup.Name = "_searchLayoutControlGroup";
            this._searchLayoutControlGroup.Size = new System.Drawing.Size(638, 805);
            // 
            // _vesselGridLayoutControlItem
            // 
            this._vesselGridLayoutControlItem.Control = this._vesselGridControl;
            this._vesselGridLayoutControlItem.Location = new System.Drawing.Point(0, 54);
            this._vesselGridLayoutControlItem.Name = "_vesselGridLayoutControlItem";
            this._vesselGridLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._vesselGridLayoutControlItem.Size = new System.Drawing.Size(638, 751);
            this._vesselGridLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._vesselGridLayoutControlItem.TextVisible = false;
            // 
            // _vesselSearchControlLayoutItem
            // 
            this._vesselSearchControlLayoutItem.Control = this._vesselSearchControl;
            this._vesselSearchControlLayoutItem.Location = new System.Drawing.Point(0, 0);
            this._vesselSearchControlLayoutItem.Name = "_vesselSearchControlLayoutItem";
            this._vesselSearchControlLayoutItem.Size = new System.Drawing.Size(638, 54);
            this._vesselSearchControlLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this._vesselSearchControlLayoutItem.TextVisible = false;
            // 
            // _vesselLayoutControlGroup
            // 
            this._vesselLayoutControlGroup.GroupBordersVisible = false;
            this._vesselLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._vesselLayoutControlItem,
            this._notebookLayoutControlGroup});
            this._vesselLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._vesselLayoutControlGroup.Location = new System.Drawing.Point(638, 0);
            this._vesselLayoutControlGroup.Name = "_vesselLayoutControlGroup";
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition3.Width = 100D;
            this._vesselLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition3});
            rowDefinition2.Height = 33.333333333333336D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition3.Height = 66.666666666666671D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            this._vesselLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition2,
            rowDefinition3});
            this._vesselLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 1;
            this._vesselLayoutControlGroup.Size = new System.Drawing.Size(319, 805);
            // 
            // _vesselLayoutControlItem
            // 
            this._vesselLayoutControlItem.Control = this._vesselSwellControl;
            this._vesselLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._vesselLayoutControlItem.Name = "_vesselLayoutControlItem";
            this._vesselLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._vesselLayoutControlItem.Size = new System.Drawing.Size(319, 268);
            this._vesselLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 5, 5, 5);
            this._vesselLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._vesselLayoutControlItem.TextVisible = false;
            // 
            // _notebookLayoutControlGroup
            // 
            this._notebookLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._notebookLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this._notebookLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._notebookLayoutControlGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._notebookLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
            this._notebookLayoutControlGroup.AppearanceItemCaption.Options.UseForeColor = true;
            this._notebookLayoutControlGroup.GroupBordersVisible = false;
            this._notebookLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._vesselIdLayoutControlItem,
            this._notesLayoutControlGroup,
            this._vesselNameLayoutControlItem,
            this._scanTypeLayoutControlItem,
            this._cellTypeLayoutControlItem,
            this._magnificationLayoutControlItem,
            this._plateMapLayoutControlGroup,
            this._vesselTypeLayoutControlItem,
            this._jobPropertiesLayoutControlGroup,
            this._imageChannelsLayoutControlGroup});
            this._notebookLayoutControlGroup.Location = new System.Drawing.Point(0, 268);
            this._notebookLayoutControlGroup.Name = "_notebookLayoutControlGroup";
            this._notebookLayoutControlGroup.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.CustomSize;
            this._notebookLayoutControlGroup.OptionsItemText.TextToControlDistance = 15;
            this._notebookLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 1;
            this._notebookLayoutControlGroup.Size = new System.Drawing.Size(319, 537);
            // 
            // _vesselIdLayoutControlItem
            // 
            this._vesselIdLayoutControlItem.Control = this._vesselIdTextEdit;
            this._vesselIdLayoutControlItem.Location = new System.Drawing.Point(0, 454);
            this._vesselIdLayoutControlItem.Name = "_vesselIdLayoutControlItem";
            this._vesselIdLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._vesselIdLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._vesselIdLayoutControlItem.Size = new System.Drawing.Size(319, 32);
            this._vesselIdLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 15, 4, 4);
            this._vesselIdLayoutControlItem.Text = "Vessel ID";
            this._vesselIdLayoutControlItem.TextSize = new System.Drawing.Size(117, 16);
            // 
            // _notesLayoutControlGroup
            // 
            this._notesLayoutControlGroup.GroupBordersVisible = false;
            this._notesLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._vesselNotesLayoutControlItem,
            this._jobNotesLayoutControlItem});
            this._notesLayoutControlGroup.Location = new System.Drawing.Point(0, 486);
            this._notesLayoutControlGroup.Name = "_notesLayoutControlGroup";
            this._notesLayoutControlGroup.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            this._notesLayoutControlGroup.Size = new System.Drawing.Size(319, 51);
            // 
            // _vesselNotesLayoutControlItem
            // 
            this._vesselNotesLayoutControlItem.Control = this._vesselNotesMemoEdit;
            this._vesselNotesLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._vesselNotesLayoutControlItem.Name = "_vesselNotesLayoutControlItem";
            this._vesselNotesLayoutControlItem.Size = new System.Drawing.Size(159, 51);
            this._vesselNotesLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 15, 4, 8);
            this._vesselNotesLayoutControlItem.Text = "Vessel Notes";
            this._vesselNotesLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this._vesselNotesLayoutControlItem.TextSize = new System.Drawing.Size(91, 16);
            // 
            // _jobNotesLayoutControlItem
            // 
            this._jobNotesLayoutControlItem.Control = this._jobNotesMemoEdit;
            this._jobNotesLayoutControlItem.Location = new System.Drawing.Point(159, 0);
            this._jobNotesLayoutControlItem.Name = "_jobNotesLayoutControlItem";
            this._jobNotesLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._jobNotesLayoutControlItem.Size = new System.Drawing.Size(160, 51);
            this._jobNotesLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 15, 4, 8);
            this._jobNotesLayoutControlItem.Text = "Analysis Notes";
            this._jobNotesLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this._jobNotesLayoutControlItem.TextSize = new System.Drawing.Size(91, 16);
            // 
            // _vesselNameLayoutControlItem
            // 
            this._vesselNameLayoutControlItem.Control = this._vesselNameTextEdit;
            this._vesselNameLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this._vesselNameLayoutControlItem.Name = "_vesselNameLayoutControlItem";
            this._vesselNameLayoutControlItem.Size = new System.Drawing.Size(319, 32);
            this._vesselNameLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 15, 4, 4);
            this._vesselNameLayoutControlItem.Text = "Vessel Name";
            this._vesselNameLayoutControlItem.TextSize = new System.Drawing.Size(117, 16);
            // 
            // _scanTypeLayoutControlItem
            // 
            this._scanTypeLayoutControlItem.Control = this._scanTypeTextEdit;
            this._scanTypeLayoutControlItem.Location = new System.Drawing.Point(0, 128);
            this._scanTypeLayoutControlItem.Name = "_scanTypeLayoutControlItem";
            this._scanTypeLayoutControlItem.Size = new System.Drawing.Size(319, 32);
            this._scanTypeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 15, 4, 4);
            this._scanTypeLayoutControlItem.Text = "Scan Type";
            this._scanTypeLayoutControlItem.TextSize = new System.Drawing.Size(117, 16);
            // 
            // _cellTypeLayoutControlItem
            // 
            this._cellTypeLayoutControlItem.Control = this._cellTypeTextEdit;
            this._cellTypeLayoutControlItem.Location = new System.Drawing.Point(0, 160);
            this._cellTypeLayoutControlItem.Name = "_cellTypeLayoutControlItem";
            this._cellTypeLayoutControlItem.Size = new System.Drawing.Size(319, 32);
            this._cellTypeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 15, 4, 4);
            this._cellTypeLayoutControlItem.Text = "Cell Type";
            this._cellTypeLayoutControlItem.TextSize = new System.Drawing.Size(117, 16);
            // 
            // _magnificationLayoutControlItem
            // 
            this._magnificationLayoutControlItem.Control = this._magnificationTextEdit;
            this._magnificationLayoutControlItem.Location = new System.Drawing.Point(0, 320);
            this._magnificationLayoutControlItem.Name = "_magnificationLayoutControlItem";
            this._magnificationLayoutControlItem.Size = new System.Drawing.Size(319, 32);
            this._magnificationLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 15, 4, 4);
            this._magnificationLayoutControlItem.Text = "Magnification";
            this._magnificationLayoutControlItem.TextSize = new System.Drawing.Size(117, 16);
            // 
            // _plateMapLayoutControlGroup
            // 
            this._plateMapLayoutControlGroup.GroupBordersVisible = false;
            this._plateMapLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._yesPlateMapLayoutControlItem,
            this._noPlateMapLayoutControlItem});
            this._plateMapLayoutControlGroup.Location = new System.Drawing.Point(0, 352);
            this._plateMapLayoutControlGroup.Name = "_plateMapLayoutControlGroup";
            this._plateMapLayoutControlGroup.Size = new System.Drawing.Size(319, 70);
            // 
            // _yesPlateMapLayoutControlItem
            // 
            this._yesPlateMapLayoutControlItem.Control = this._yesPlateMapSimpleButton;
            this._yesPlateMapLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._yesPlateMapLayoutControlItem.Name = "_yesPlateMapLayoutControlItem";
            this._yesPlateMapLayoutControlItem.Size = new System.Drawing.Size(319, 35);
            this._yesPlateMapLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 15, 4, 4);
            this._yesPlateMapLayoutControlItem.Text = "Plate Map";
            this._yesPlateMapLayoutControlItem.TextSize = new System.Drawing.Size(117, 16);
            // 
            // _noPlateMapLayoutControlItem
            // 
            this._noPlateMapLayoutControlItem.Control = this._noPlateMapLabelControl;
            this._noPlateMapLayoutControlItem.Location = new System.Drawing.Point(0, 35);
            this._noPlateMapLayoutControlItem.Name = "_noPlateMapLayoutControlItem";
            this._noPlateMapLayoutControlItem.Size = new System.Drawing.Size(319, 35);
            this._noPlateMapLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 15, 6, 9);
            this._noPlateMapLayoutControlItem.Text = "Plate Map";
            this._noPlateMapLayoutControlItem.TextSize = new System.Drawing.Size(117, 16);
            // 
            // _vesselTypeLayoutControlItem
            // 
            this._vesselTypeLayoutControlItem.Control = this._vesselTypeTextEdit;
            this._vesselTypeLayoutControlItem.Location = new System.Drawing.Point(0, 422);
            this._vesselTypeLayoutControlItem.Name = "_vesselTypeLayoutControlItem";
            this._vesselTypeLayoutControlItem.Size = new System.Drawing.Size(319, 32);
            this._vesselTypeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 15, 4, 4);
            this._vesselTypeLayoutControlItem.Text = "Vessel Type";
            this._vesselTypeLayoutControlItem.TextSize = new System.Drawing.Size(117, 16);
            // 
            // _jobPropertiesLayoutControlGroup
            // 
            this._jobPropertiesLayoutControlGroup.GroupBordersVisible = false;
            this._jobPropertiesLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._jobTypeLayoutControlItem,
            this._procDefNameLayoutControlItem,
            this._jobIdLayoutControlItem});
            this._jobPropertiesLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._jobPropertiesLayoutControlGroup.Name = "_jobPropertiesLayoutControlGroup";
            this._jobPropertiesLayoutControlGroup.Size = new System.Drawing.Size(319, 96);
            // 
            // _jobTypeLayoutControlItem
            // 
            this._jobTypeLayoutControlItem.Control = this._jobTypeTextEdit;
            this._jobTypeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._jobTypeLayoutControlItem.Name = "_jobTypeLayoutControlItem";
            this._jobTypeLayoutControlItem.Size = new System.Drawing.Size(319, 32);
            this._jobTypeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 15, 4, 4);
            this._jobTypeLayoutControlItem.Text = "Analysis Type";
            this._jobTypeLayoutControlItem.TextSize = new System.Drawing.Size(117, 16);
            // 
            // _procDefNameLayoutControlItem
            // 
            this._procDefNameLayoutControlItem.Control = this._procDefNameTextEdit;
            this._procDefNameLayoutControlItem.Location = new System.Drawing.Point(0, 32);
            this._procDefNameLayoutControlItem.Name = "_procDefNameLayoutControlItem";
            this._procDefNameLayoutControlItem.Size = new System.Drawing.Size(319, 32);
            this._procDefNameLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 15, 4, 4);
            this._procDefNameLayoutControlItem.Text = "Analysis Definition";
            this._procDefNameLayoutControlItem.TextSize = new System.Drawing.Size(117, 16);
            // 
            // _jobIdLayoutControlItem
            // 
            this._jobIdLayoutControlItem.Control = this._jobIdTextEdit;
            this._jobIdLayoutControlItem.Location = new System.Drawing.Point(0, 64);
            this._jobIdLayoutControlItem.Name = "_jobIdLayoutControlItem";
            this._jobIdLayoutControlItem.Size = new System.Drawing.Size(319, 32);
            this._jobIdLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 15, 4, 4);
            this._jobIdLayoutControlItem.Text = "Analysis ID";
            this._jobIdLayoutControlItem.TextSize = new System.Drawing.Size(117, 16);
            // 
            // _imageChannelsLayoutControlGroup
            // 
            this._imageChannelsLayoutControlGroup.GroupBordersVisible = false;
            this._imageChannelsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._phaseLayoutControlItem,
            this._color2LayoutControlItem,
            this._color1LayoutControlItem,
            this._color3LayoutControlItem});
            this._imageChannelsLayoutControlGroup.Location = new System.Drawing.Point(0, 192);
            this._imageChannelsLayoutControlGroup.Name = "_imageChannelsLayoutControlGroup";
            this._imageChannelsLayoutControlGroup.Size = new System.Drawing.Size(319, 128);
            // 
            // _phaseLayoutControlItem
            // 
            this._phaseLayoutControlItem.Control = this._phaseCheckEdit;
            this._phaseLayoutControlItem.Enabled = false;
            this._phaseLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._phaseLayoutControlItem.Name = "_phaseLayoutControlItem";
            this._phaseLayoutControlItem.Size = new System.Drawing.Size(319, 32);
            this._phaseLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 4, 4);
            this._phaseLayoutControlItem.Text = "Image Channels";
            this._phaseLayoutControlItem.TextSize = new System.Drawing.Size(117, 16);
            // 
            // _color2LayoutControlItem
            // 
            this._color2LayoutControlItem.Control = this._color2CheckEdit;
            this._color2LayoutControlItem.Enabled = false;
            this._color2LayoutControlItem.Location = new System.Drawing.Point(0, 64);
            this._color2LayoutControlItem.Name = "_color2LayoutControlItem";
            this._color2LayoutControlItem.Size = new System.Drawing.Size(319, 32);
            this._color2LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 4, 4);
            this._color2LayoutControlItem.Text = " ";
            this._color2LayoutControlItem.TextSize = new System.Drawing.Size(117, 16);
            // 
            // _color1LayoutControlItem
            // 
            this._color1LayoutControlItem.Control = this._color1CheckEdit;
            this._color1LayoutControlItem.Enabled = false;
            this._color1LayoutControlItem.Location = new System.Drawing.Point(0, 32);
            this._color1LayoutControlItem.Name = "_color1LayoutControlItem";
            this._color1LayoutControlItem.Size = new System.Drawing.Size(319, 32);
            this._color1LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 4, 4);
            this._color1LayoutControlItem.Text = " ";
            this._color1LayoutControlItem.TextSize = new System.Drawing.Size(117, 16);
            // 
            // _color3LayoutControlItem
            // 
            this._color3LayoutControlItem.Control = this._color3CheckEdit;
            this._color3LayoutControlItem.Enabled = false;
            this._color3LayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this._color3LayoutControlItem.Name = "_color3LayoutControlItem";
            this._color3LayoutControlItem.Size = new System.Drawing.Size(319, 32);
            this._color3LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 4, 4);
            this._color3LayoutControlItem.Text = " ";
            this._color3LayoutControlItem.TextSize = new System.Drawing.Size(117, 16);
            // 
            // _loadingLayoutControlItem
            // 
            this._loadingLayoutControlItem.Control = this._loadingProgressPanel;
            this._loadingLayoutControlItem.Location = new System.Drawing.Point(638, 0);
            this._loadingLayoutControlItem.MinSize = new System.Drawing.Size(54, 20);
            this._loadingLayoutControlItem.Name = "_loadingLayoutControlItem";
            this._loadingLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._loadingLayoutControlItem.Size = new System.Drawing.Size(319, 805);
            this._loadingLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._loadingLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._loadingLayoutControlItem.TextVisible = false;
            // 
            // _noSelectionSimpleLabelItem
            // 
            this._noSelectionSimpleLabelItem.AllowHotTrack = false;
            this._noSelectionSimpleLabelItem.AllowHtmlStringInCaption = true;
            this._noSelectionSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._noSelectionSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._noSelectionSimpleLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._noSelectionSimpleLabelItem.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._noSelectionSimpleLabelItem.Location = new System.Drawing.Point(638, 0);
            this._noSelectionSimpleLabelItem.Name = "_noSelectionSimpleLabelItem";
            this._noSelectionSimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._noSelectionSimpleLabelItem.Size = new System.Drawing.Size(319, 805);
            this._noSelectionSimpleLabelItem.Text = "Select a vessel or an analysis<br>to view additional information here";
            this._noSelectionSimpleLabelItem.TextSize = new System.Drawing.Size(166, 26);
            // 
            // _contextMenu
            // 
            this._contextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._openDvVesselBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._openDvJobBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._viewJobMetricsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._viewJobDetailsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._exportAnalysisDefinitionBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._deleteAnalysisJobBarButtonItem)});
            this._contextMenu.Manager = this._barManager;
            this._contextMenu.Name = "_contextMenu";
            // 
            // _openDvVesselBarButtonItem
            // 
            this._openDvVesselBarButtonItem.Caption = "Open Vessel";
            this._openDvVesselBarButtonItem.Id = 1;
            this._openDvVesselBarButtonItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Open_16x16;
            this._openDvVesselBarButtonItem.Name = "_openDvVesselBarButtonItem";
            // 
            // _openDvJobBarButtonItem
            // 
            this._openDvJobBarButtonItem.Caption = "Open Analysis";
            this._openDvJobBarButtonItem.Id = 3;
            this._openDvJobBarButtonItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Open_16x16;
            this._openDvJobBarButtonItem.Name = "_openDvJobBarButtonItem";
            // 
            // _viewJobMetricsBarButtonItem
            // 
            this._viewJobMetricsBarButtonItem.Caption = "Graph Analysis Metrics";
            this._viewJobMetricsBarButtonItem.Id = 8;
            this._viewJobMetricsBarButtonItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Graph_16x16;
            this._viewJobMetricsBarButtonItem.Name = "_viewJobMetricsBarButtonItem";
            // 
            // _viewJobDetailsBarButtonItem
            // 
            this._viewJobDetailsBarButtonItem.Caption = "View Analysis Details";
            this._viewJobDetailsBarButtonItem.Id = 4;
            this._viewJobDetailsBarButtonItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Info_16x16;
            this._viewJobDetailsBarButtonItem.Name = "_viewJobDetailsBarButtonItem";
            // 
            // _exportAnalysisDefinitionBarButtonItem
            // 
            this._exportAnalysisDefinitionBarButtonItem.Caption = "Export Analysis Definition";
            this._exportAnalysisDefinitionBarButtonItem.Id = 6;
            this._exportAnalysisDefinitionBarButtonItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Export_16x16;
            this._exportAnalysisDefinitionBarButtonItem.Name = "_exportAnalysisDefinitionBarButtonItem";
            // 
            // _deleteAnalysisJobBarButtonItem
            // 
            this._deleteAnalysisJobBarButtonItem.Caption = "Delete Analysis";
            this._deleteAnalysisJobBarButtonItem.Id = 7;
            this._deleteAnalysisJobBarButtonItem.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.trash_red_16x16;
            this._deleteAnalysisJobBarButtonItem.ImageOptions.ImageIndex = 0;
            this._deleteAnalysisJobBarButtonItem.Name = "_deleteAnalysisJobBarButtonItem";
            // 
            // _barManager
            // 
            this._barManager.DockControls.Add(this.barDockControlTop);
            this._barManager.DockControls.Add(this.barDockControlBottom);
            this._barManager.DockControls.Add(this.barDockControlLeft);
            this._barManager.DockControls.Add(this.barDockControlRight);
            this._barManager.Form = this;
            this._barManager.Images = this._imageCollection;
            this._barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._openDvVesselBarButtonItem,
            this._openDvJobBarButtonItem,
            this._viewJobDetailsBarButtonItem,
            this._exportAnalysisDefinitionBarButtonItem,
            this._deleteAnalysisJobBarButtonItem,
            this._viewJobMetricsBarButtonItem});
            this._barManager.MaxItemId = 9;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this._barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(974, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 534);
            this.barDockControlBottom.Manager = this._barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(974, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this._barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 534);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(974, 0);
            this.barDockControlRight.Manager = this._barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 534);
            // 
            // _imageCollection
            // 
            this._imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("_imageCollection.ImageStream")));
            this._imageCollection.Images.SetKeyName(0, "trash_red_16x16.png");
            // 
            // ViewSearchView
            // 
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ViewSearchView";
            this.Size = new System.Drawing.Size(974, 534);
            ((System.ComponentModel.ISupportInitialize)(this._jobGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subJobGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._color3CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._procDefNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._phaseCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobNotesMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobTypeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobIdTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselNotesMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._magnificationTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselTypeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellTypeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTypeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselIdTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselSwellControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._searchLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselGridLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselSearchControlLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._notebookLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselIdLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselNotesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobNotesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselNameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._magnificationLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._yesPlateMapLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._noPlateMapLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobPropertiesLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._procDefNameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobIdLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._imageChannelsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._phaseLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color3LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._loadingLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._noSelectionSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._contextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._imageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
