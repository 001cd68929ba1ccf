using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Vessels.VesselGrids
{
    public partial class VesselGrid
    {
        private System.ComponentModel.IContainer components = null;
        private CustomGridControl _vesselsGridControl;
        private GridColumn _firstSdtColumn;
        private GridColumn _lastSdtColumn;
        private GridColumn _labelColumn;
        private GridColumn _scanTypeColumn;
        private GridColumn _cellTypeColumn;
        private GridColumn _passageColumn;
        private GridColumn _color1Data;
        private GridColumn _color2Data;
        private GridColumn _phaseData;
        private GridColumn _wideModeColumn;
        private GridColumn _color1NameColumn;
        private GridColumn _color2NameColumn;
        private GridColumn _vesselTypeColumn;
        private GridColumn _vesselIdColumn;
        private GridColumn _objectiveColumn;
        private GridColumn _CubeColumn;
        private CustomGridView _vesselsGridView;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn _selectColumn;
        private GridColumn _userColumn;
        private GridColumn _archSourceMachineNameColumn;
        private GridColumn _archPathColumn;
        private GridColumn _archCreatedAtColumn;
        private GridColumn _archSourceCsnColumn;
        private GridColumn _archNameColumn;
        private GridColumn _archDriveColumn;
        private GridColumn _archiverColumn;
        private GridColumn _archiveHasErrorsColumn;
        private GridColumn _archivedColumn;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _gridLayoutControlItem;
        private GridColumn _color3Data;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private GridColumn _color3NameColumn;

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
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity",
            Justification = "Designer code.")]
        protected override void InitializeComponent()
        {
            var columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            var rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            var rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            var rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            _layoutControl = new SnLayoutControl();
            _vesselsGridControl = new CustomGridControl();
            _vesselsGridView = new Solletra.IncuCyte.Win.Controls.CustomGridView();
            _selectColumn = new GridColumn();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            _labelColumn = new GridColumn();
            _userColumn = new GridColumn();
            _lastSdtColumn = new GridColumn();
            _scanTypeColumn = new GridColumn();
            _vesselIdColumn = new GridColumn();
            _firstSdtColumn = new GridColumn();
            _cellTypeColumn = new GridColumn();
            _passageColumn = new GridColumn();
            _color1Data = new GridColumn();
            _color2Data = new GridColumn();
            _color3Data = new GridColumn();
            repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            _phaseData = new GridColumn();
            _objectiveColumn = new GridColumn();
            _CubeColumn = new GridColumn();
            _wideModeColumn = new GridColumn();
            _color1NameColumn = new GridColumn();
            _color2NameColumn = new GridColumn();
            _color3NameColumn = new GridColumn();
            _vesselTypeColumn = new GridColumn();
            _archNameColumn = new GridColumn();
            _archCreatedAtColumn = new GridColumn();
            _archSourceMachineNameColumn = new GridColumn();
            _archSourceCsnColumn = new GridColumn();
            _archPathColumn = new GridColumn();
            _archDriveColumn = new GridColumn();
            _archiverColumn = new GridColumn();
            _archiveHasErrorsColumn = new GridColumn();
            _archivedColumn = new GridColumn();
            _rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _gridLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(_layoutControl)).BeginInit();
            _layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._vesselsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_gridLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._vesselsGridControl);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(659, 258, 902, 559);
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(1021, 324);
            this._layoutControl.TabIndex = 5;
            // 
            // _vesselsGridControl
            // 
            this._vesselsGridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._vesselsGridControl.ExpandColumnCaption = "";
            this._vesselsGridControl.Location = new System.Drawing.Point(0, 0);
            this._vesselsGridControl.MainView = this._vesselsGridView;
            this._vesselsGridControl.Name = "_vesselsGridControl";
            this._vesselsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2});
            this._vesselsGridControl.ReverseScrollWheel = false;
            this._vesselsGridControl.Size = new System.Drawing.Size(1021, 323);
            this._vesselsGridControl.TabIndex = 0;
            this._vesselsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._vesselsGridView});
            // 
            // _vesselsGridView
            // 
            this._vesselsGridView.ActionButtonEnabled = true;
            this._vesselsGridView.ActionButtonImage = null;
            this._vesselsGridView.ActionTooltip = null;
            this._vesselsGridView.AllowActionButtonSkinning = false;
            this._vesselsGridView.AllowsDelete = false;
            this._vesselsGridView.AllowsGrouping = false;
            this._vesselsGridView.AllowsMultiSelect = false;
            this._vesselsGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._vesselsGridView.Appearance.HeaderPanel.Options.UseFont = true;
            this._vesselsGridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this._vesselsGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._vesselsGridView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._vesselsGridView.AutoRefreshEnabled = false;
            this._vesselsGridView.AutoRefreshInterval = 10000D;
            this._vesselsGridView.ColumnPanelRowHeight = 35;
            this._vesselsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._selectColumn,
            this._labelColumn,
            this._userColumn,
            this._lastSdtColumn,
            this._scanTypeColumn,
            this._vesselIdColumn,
            this._firstSdtColumn,
            this._cellTypeColumn,
            this._passageColumn,
            this._color1Data,
            this._color2Data,
            this._color3Data,
            this._phaseData,
            this._objectiveColumn,
            this._CubeColumn,
            this._wideModeColumn,
            this._color1NameColumn,
            this._color2NameColumn,
            this._color3NameColumn,
            this._vesselTypeColumn,
            this._archNameColumn,
            this._archCreatedAtColumn,
            this._archSourceMachineNameColumn,
            this._archSourceCsnColumn,
            this._archPathColumn,
            this._archDriveColumn,
            this._archiverColumn,
            this._archiveHasErrorsColumn,
            this._archivedColumn});
            this._vesselsGridView.DeleteTooltip = null;
            this._vesselsGridView.EmptyTextString = "No items exist in this view";
            this._vesselsGridView.GridControl = this._vesselsGridControl;
            this._vesselsGridView.GrouperSorter = null;
            this._vesselsGridView.GroupingTooltip = null;
            this._vesselsGridView.HasAction = false;
            this._vesselsGridView.Name = "_vesselsGridView";
            this._vesselsGridView.OptionsFind.AlwaysVisible = true;
            this._vesselsGridView.OptionsView.ShowAutoFilterRow = true;
            this._vesselsGridView.OptionsView.ShowGroupPanel = false;
            this._vesselsGridView.RefreshButtonTooltip = "Refresh grid data";
            this._vesselsGridView.SearchControlTooltip = "Search grid data";
            this._vesselsGridView.SelectedItem = null;
            this._vesselsGridView.ShowEmptyText = false;
            this._vesselsGridView.ShowFindOptions = true;
            this._vesselsGridView.ColumnPositionChanged += new System.EventHandler(this._vesselsGridView_ColumnPositionChanged);
            this._vesselsGridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this._vesselsGridView_FocusedColumnChanged);
            this._vesselsGridView.ColumnFilterChanged += new System.EventHandler(this._scannedVesselsGridView_ColumnFilterChanged);
            this._vesselsGridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this._scannedVesselGridView_CustomUnboundColumnData);
            // 
            // _selectColumn
            // 
            this._selectColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._selectColumn.AppearanceHeader.Options.UseFont = true;
            this._selectColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._selectColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._selectColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._selectColumn.Caption = "Select";
            this._selectColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this._selectColumn.FieldName = "Select";
            this._selectColumn.Name = "_selectColumn";
            this._selectColumn.OptionsColumn.AllowShowHide = false;
            this._selectColumn.OptionsFilter.AllowAutoFilter = false;
            this._selectColumn.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this._selectColumn.Width = 85;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.DisplayValueChecked = "True";
            this.repositoryItemCheckEdit1.DisplayValueUnchecked = "False";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // _labelColumn
            // 
            this._labelColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._labelColumn.AppearanceHeader.Options.UseFont = true;
            this._labelColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._labelColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._labelColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._labelColumn.Caption = "Vessel Name";
            this._labelColumn.FieldName = "VesselLabel";
            this._labelColumn.Name = "_labelColumn";
            this._labelColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._labelColumn.Visible = true;
            this._labelColumn.VisibleIndex = 2;
            this._labelColumn.Width = 246;
            // 
            // _userColumn
            // 
            this._userColumn.AppearanceCell.Options.UseTextOptions = true;
            this._userColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._userColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._userColumn.AppearanceHeader.Options.UseFont = true;
            this._userColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._userColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._userColumn.Caption = "Owner";
            this._userColumn.FieldName = "Owner";
            this._userColumn.Name = "_userColumn";
            this._userColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._userColumn.Visible = true;
            this._userColumn.VisibleIndex = 1;
            this._userColumn.Width = 58;
            // 
            // _lastSdtColumn
            // 
            this._lastSdtColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._lastSdtColumn.AppearanceHeader.Options.UseFont = true;
            this._lastSdtColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._lastSdtColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._lastSdtColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._lastSdtColumn.Caption = "Last Scan";
            this._lastSdtColumn.DisplayFormat.FormatString = "g";
            this._lastSdtColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._lastSdtColumn.FieldName = "LastScanDateTime";
            this._lastSdtColumn.Name = "_lastSdtColumn";
            this._lastSdtColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._lastSdtColumn.Width = 85;
            // 
            // _scanTypeColumn
            // 
            this._scanTypeColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._scanTypeColumn.AppearanceHeader.Options.UseFont = true;
            this._scanTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._scanTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._scanTypeColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._scanTypeColumn.Caption = "Scan Type";
            this._scanTypeColumn.FieldName = "ScanType";
            this._scanTypeColumn.Name = "_scanTypeColumn";
            this._scanTypeColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._scanTypeColumn.Visible = true;
            this._scanTypeColumn.VisibleIndex = 4;
            this._scanTypeColumn.Width = 103;
            // 
            // _vesselIdColumn
            // 
            this._vesselIdColumn.AppearanceCell.Options.UseTextOptions = true;
            this._vesselIdColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._vesselIdColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._vesselIdColumn.AppearanceHeader.Options.UseFont = true;
            this._vesselIdColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._vesselIdColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._vesselIdColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._vesselIdColumn.Caption = "Vessel ID";
            this._vesselIdColumn.FieldName = "VesselID";
            this._vesselIdColumn.Name = "_vesselIdColumn";
            this._vesselIdColumn.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this._vesselIdColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Equals;
            this._vesselIdColumn.Width = 40;
            // 
            // _firstSdtColumn
            // 
            this._firstSdtColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._firstSdtColumn.AppearanceHeader.Options.UseFont = true;
            this._firstSdtColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._firstSdtColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._firstSdtColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._firstSdtColumn.Caption = "First Scan";
            this._firstSdtColumn.DisplayFormat.FormatString = "g";
            this._firstSdtColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._firstSdtColumn.FieldName = "FirstScanDateTime";
            this._firstSdtColumn.Name = "_firstSdtColumn";
            this._firstSdtColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._firstSdtColumn.Visible = true;
            this._firstSdtColumn.VisibleIndex = 0;
            this._firstSdtColumn.Width = 108;
            // 
            // _cellTypeColumn
            // 
            this._cellTypeColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._cellTypeColumn.AppearanceHeader.Options.UseFont = true;
            this._cellTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._cellTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._cellTypeColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._cellTypeColumn.Caption = "Cell Type";
            this._cellTypeColumn.FieldName = "CellType";
            this._cellTypeColumn.Name = "_cellTypeColumn";
            this._cellTypeColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._cellTypeColumn.Visible = true;
            this._cellTypeColumn.VisibleIndex = 3;
            this._cellTypeColumn.Width = 181;
            // 
            // _passageColumn
            // 
            this._passageColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._passageColumn.AppearanceHeader.Options.UseFont = true;
            this._passageColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._passageColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._passageColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._passageColumn.Caption = "Passage";
            this._passageColumn.FieldName = "Passage";
            this._passageColumn.Name = "_passageColumn";
            this._passageColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._passageColumn.Width = 47;
            // 
            // _color1Data
            // 
            this._color1Data.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._color1Data.AppearanceHeader.Options.UseFont = true;
            this._color1Data.AppearanceHeader.Options.UseTextOptions = true;
            this._color1Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._color1Data.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._color1Data.Caption = "Color1 Data";
            this._color1Data.ColumnEdit = this.repositoryItemCheckEdit1;
            this._color1Data.FieldName = "Color1On";
            this._color1Data.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this._color1Data.Name = "_color1Data";
            this._color1Data.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._color1Data.Visible = true;
            this._color1Data.VisibleIndex = 5;
            this._color1Data.Width = 54;
            // 
            // _color2Data
            // 
            this._color2Data.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._color2Data.AppearanceHeader.Options.UseFont = true;
            this._color2Data.AppearanceHeader.Options.UseTextOptions = true;
            this._color2Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._color2Data.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._color2Data.Caption = "Color2 Data";
            this._color2Data.ColumnEdit = this.repositoryItemCheckEdit1;
            this._color2Data.FieldName = "Color2On";
            this._color2Data.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this._color2Data.Name = "_color2Data";
            this._color2Data.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._color2Data.Visible = true;
            this._color2Data.VisibleIndex = 6;
            this._color2Data.Width = 54;
            // 
            // _color3Data
            // 
            this._color3Data.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._color3Data.AppearanceHeader.Options.UseFont = true;
            this._color3Data.AppearanceHeader.Options.UseTextOptions = true;
            this._color3Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._color3Data.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._color3Data.Caption = "Color3 Data";
            this._color3Data.ColumnEdit = this.repositoryItemCheckEdit2;
            this._color3Data.FieldName = "Color3On";
            this._color3Data.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this._color3Data.Name = "_color3Data";
            this._color3Data.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._color3Data.Visible = true;
            this._color3Data.VisibleIndex = 7;
            this._color3Data.Width = 54;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // _phaseData
            // 
            this._phaseData.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._phaseData.AppearanceHeader.Options.UseFont = true;
            this._phaseData.AppearanceHeader.Options.UseTextOptions = true;
            this._phaseData.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._phaseData.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._phaseData.Caption = "Phase Data";
            this._phaseData.ColumnEdit = this.repositoryItemCheckEdit1;
            this._phaseData.FieldName = "PhaseOn";
            this._phaseData.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this._phaseData.Name = "_phaseData";
            this._phaseData.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._phaseData.Visible = true;
            this._phaseData.VisibleIndex = 8;
            this._phaseData.Width = 53;
            // 
            // _objectiveColumn
            // 
            this._objectiveColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._objectiveColumn.AppearanceHeader.Options.UseFont = true;
            this._objectiveColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._objectiveColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._objectiveColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._objectiveColumn.Caption = "Magnification";
            this._objectiveColumn.FieldName = "Magnification";
            this._objectiveColumn.Name = "_objectiveColumn";
            this._objectiveColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._objectiveColumn.Visible = true;
            this._objectiveColumn.VisibleIndex = 9;
            this._objectiveColumn.Width = 92;
            // 
            // _CubeColumn
            // 
            this._CubeColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._CubeColumn.AppearanceHeader.Options.UseFont = true;
            this._CubeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._CubeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._CubeColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._CubeColumn.Caption = "Set by code";
            this._CubeColumn.FieldName = "Cube";
            this._CubeColumn.Name = "_CubeColumn";
            this._CubeColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._CubeColumn.Width = 112;
            // 
            // _wideModeColumn
            // 
            this._wideModeColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._wideModeColumn.AppearanceHeader.Options.UseFont = true;
            this._wideModeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._wideModeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._wideModeColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._wideModeColumn.Caption = "Wide Mode";
            this._wideModeColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this._wideModeColumn.FieldName = "WideMode";
            this._wideModeColumn.Name = "_wideModeColumn";
            this._wideModeColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._wideModeColumn.Width = 48;
            // 
            // _color1NameColumn
            // 
            this._color1NameColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._color1NameColumn.AppearanceHeader.Options.UseFont = true;
            this._color1NameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._color1NameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._color1NameColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._color1NameColumn.Caption = "Color1 Name";
            this._color1NameColumn.FieldName = "Color1Name";
            this._color1NameColumn.Name = "_color1NameColumn";
            this._color1NameColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._color1NameColumn.Width = 50;
            // 
            // _color2NameColumn
            // 
            this._color2NameColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._color2NameColumn.AppearanceHeader.Options.UseFont = true;
            this._color2NameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._color2NameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._color2NameColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._color2NameColumn.Caption = "Color2 Name";
            this._color2NameColumn.FieldName = "Color2Name";
            this._color2NameColumn.Name = "_color2NameColumn";
            this._color2NameColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._color2NameColumn.Width = 50;
            // 
            // _color3NameColumn
            // 
            this._color3NameColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._color3NameColumn.AppearanceHeader.Options.UseFont = true;
            this._color3NameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._color3NameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._color3NameColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._color3NameColumn.Caption = "Color3 Name";
            this._color3NameColumn.FieldName = "Color3Name";
            this._color3NameColumn.Name = "_color3NameColumn";
            this._color3NameColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._color3NameColumn.Width = 50;
            // 
            // _vesselTypeColumn
            // 
            this._vesselTypeColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._vesselTypeColumn.AppearanceHeader.Options.UseFont = true;
            this._vesselTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._vesselTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._vesselTypeColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._vesselTypeColumn.Caption = "Vessel Type";
            this._vesselTypeColumn.FieldName = "VesselTypeName";
            this._vesselTypeColumn.Name = "_vesselTypeColumn";
            this._vesselTypeColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._vesselTypeColumn.Width = 113;
            // 
            // _archNameColumn
            // 
            this._archNameColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F);
            this._archNameColumn.AppearanceHeader.Options.UseFont = true;
            this._archNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._archNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._archNameColumn.Caption = "Archive Name";
            this._archNameColumn.FieldName = "ArchiveName";
            this._archNameColumn.Name = "_archNameColumn";
            this._archNameColumn.OptionsColumn.AllowShowHide = false;
            this._archNameColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._archNameColumn.Width = 150;
            // 
            // _archCreatedAtColumn
            // 
            this._archCreatedAtColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F);
            this._archCreatedAtColumn.AppearanceHeader.Options.UseFont = true;
            this._archCreatedAtColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._archCreatedAtColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._archCreatedAtColumn.Caption = "Archive Created At";
            this._archCreatedAtColumn.DisplayFormat.FormatString = "g";
            this._archCreatedAtColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._archCreatedAtColumn.FieldName = "ArchiveCreatedAt";
            this._archCreatedAtColumn.Name = "_archCreatedAtColumn";
            this._archCreatedAtColumn.OptionsColumn.AllowShowHide = false;
            this._archCreatedAtColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // _archSourceMachineNameColumn
            // 
            this._archSourceMachineNameColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F);
            this._archSourceMachineNameColumn.AppearanceHeader.Options.UseFont = true;
            this._archSourceMachineNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._archSourceMachineNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._archSourceMachineNameColumn.Caption = "Device Name";
            this._archSourceMachineNameColumn.FieldName = "SourceDeviceMachineName";
            this._archSourceMachineNameColumn.Name = "_archSourceMachineNameColumn";
            this._archSourceMachineNameColumn.OptionsColumn.AllowShowHide = false;
            this._archSourceMachineNameColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // _archSourceCsnColumn
            // 
            this._archSourceCsnColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F);
            this._archSourceCsnColumn.AppearanceHeader.Options.UseFont = true;
            this._archSourceCsnColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._archSourceCsnColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._archSourceCsnColumn.Caption = "Device Serial Number";
            this._archSourceCsnColumn.FieldName = "SourceDeviceSerialNumber";
            this._archSourceCsnColumn.Name = "_archSourceCsnColumn";
            this._archSourceCsnColumn.OptionsColumn.AllowShowHide = false;
            this._archSourceCsnColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // _archPathColumn
            // 
            this._archPathColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F);
            this._archPathColumn.AppearanceHeader.Options.UseFont = true;
            this._archPathColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._archPathColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._archPathColumn.Caption = "Path";
            this._archPathColumn.FieldName = "MapLocalArchiveUri";
            this._archPathColumn.Name = "_archPathColumn";
            this._archPathColumn.OptionsColumn.AllowShowHide = false;
            this._archPathColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // _archDriveColumn
            // 
            this._archDriveColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F);
            this._archDriveColumn.AppearanceHeader.Options.UseFont = true;
            this._archDriveColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._archDriveColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._archDriveColumn.Caption = "Archive Drive";
            this._archDriveColumn.FieldName = "MapLocalArchiveDrive";
            this._archDriveColumn.Name = "_archDriveColumn";
            this._archDriveColumn.OptionsColumn.AllowShowHide = false;
            this._archDriveColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // _archiverColumn
            // 
            this._archiverColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F);
            this._archiverColumn.AppearanceHeader.Options.UseFont = true;
            this._archiverColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._archiverColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._archiverColumn.Caption = "Creator";
            this._archiverColumn.FieldName = "ArchiverName";
            this._archiverColumn.Name = "_archiverColumn";
            this._archiverColumn.OptionsColumn.AllowShowHide = false;
            this._archiverColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this._archiverColumn.Width = 100;
            // 
            // _archiveHasErrorsColumn
            // 
            this._archiveHasErrorsColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F);
            this._archiveHasErrorsColumn.AppearanceHeader.Options.UseFont = true;
            this._archiveHasErrorsColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._archiveHasErrorsColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._archiveHasErrorsColumn.Caption = "Has Errors";
            this._archiveHasErrorsColumn.FieldName = "HasErrors";
            this._archiveHasErrorsColumn.Name = "_archiveHasErrorsColumn";
            this._archiveHasErrorsColumn.OptionsColumn.AllowShowHide = false;
            // 
            // _archivedColumn
            // 
            this._archivedColumn.AppearanceHeader.Font = new System.Drawing.Font("Arial", 10F);
            this._archivedColumn.AppearanceHeader.Options.UseFont = true;
            this._archivedColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._archivedColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._archivedColumn.Caption = "Archived";
            this._archivedColumn.FieldName = "Archived";
            this._archivedColumn.Name = "_archivedColumn";
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._gridLayoutControlItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 50D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 100D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition3.Height = 1D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(1021, 324);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _gridLayoutControlItem
            // 
            this._gridLayoutControlItem.Control = this._vesselsGridControl;
            this._gridLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._gridLayoutControlItem.Name = "_gridLayoutControlItem";
            this._gridLayoutControlItem.OptionsTableLayoutItem.RowSpan = 2;
            this._gridLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._gridLayoutControlItem.Size = new System.Drawing.Size(1021, 323);
            this._gridLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._gridLayoutControlItem.TextVisible = false;
            // 
            // VesselGrid
            // 
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.Name = "VesselGrid";
            this.Size = new System.Drawing.Size(1021, 324);
            ((System.ComponentModel.ISupportInitialize)(_layoutControl)).EndInit();
            _layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._vesselsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_gridLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
