using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;
namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
    partial class SummaryWizardPageView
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
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._summaryGridControl = new DevExpress.XtraGrid.GridControl();
            this._summaryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._categoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._valueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._valueRepositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._summaryListLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._summaryGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._summaryGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._valueRepositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._summaryListLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel.SummaryWizardPageViewModel);
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._summaryGridControl);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2494, 175, 654, 561);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(778, 404);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _summaryGridControl
            // 
            this._summaryGridControl.Location = new System.Drawing.Point(12, 12);
            this._summaryGridControl.MainView = this._summaryGridView;
            this._summaryGridControl.Name = "_summaryGridControl";
            this._summaryGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._valueRepositoryItemButtonEdit});
            this._summaryGridControl.Size = new System.Drawing.Size(754, 380);
            this._summaryGridControl.TabIndex = 4;
            this._summaryGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._summaryGridView});
            // 
            // _summaryGridView
            // 
            this._summaryGridView.Appearance.GroupRow.BackColor = System.Drawing.Color.White;
            this._summaryGridView.Appearance.GroupRow.BorderColor = System.Drawing.Color.White;
            this._summaryGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._summaryGridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this._summaryGridView.Appearance.GroupRow.Options.UseBackColor = true;
            this._summaryGridView.Appearance.GroupRow.Options.UseBorderColor = true;
            this._summaryGridView.Appearance.GroupRow.Options.UseFont = true;
            this._summaryGridView.Appearance.GroupRow.Options.UseForeColor = true;
            this._summaryGridView.Appearance.Row.Font = new System.Drawing.Font("Arial", 12F);
            this._summaryGridView.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this._summaryGridView.Appearance.Row.Options.UseFont = true;
            this._summaryGridView.Appearance.Row.Options.UseForeColor = true;
            this._summaryGridView.Appearance.Row.Options.UseTextOptions = true;
            this._summaryGridView.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._summaryGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._summaryGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._categoryGridColumn,
            this._nameGridColumn,
            this._valueGridColumn});
            this._summaryGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this._summaryGridView.GridControl = this._summaryGridControl;
            this._summaryGridView.GroupCount = 1;
            this._summaryGridView.GroupFormat = "{1} ";
            this._summaryGridView.Name = "_summaryGridView";
            this._summaryGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this._summaryGridView.OptionsBehavior.Editable = false;
            this._summaryGridView.OptionsCustomization.AllowColumnMoving = false;
            this._summaryGridView.OptionsCustomization.AllowColumnResizing = false;
            this._summaryGridView.OptionsCustomization.AllowFilter = false;
            this._summaryGridView.OptionsCustomization.AllowSort = false;
            this._summaryGridView.OptionsFilter.AllowFilterEditor = false;
            this._summaryGridView.OptionsFind.AllowFindPanel = false;
            this._summaryGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._summaryGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this._summaryGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this._summaryGridView.OptionsView.ColumnAutoWidth = false;
            this._summaryGridView.OptionsView.ShowColumnHeaders = false;
            this._summaryGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this._summaryGridView.OptionsView.ShowGroupPanel = false;
            this._summaryGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this._summaryGridView.OptionsView.ShowIndicator = false;
            this._summaryGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this._summaryGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this._categoryGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // _categoryGridColumn
            // 
            this._categoryGridColumn.FieldName = "CategoryName";
            this._categoryGridColumn.FieldNameSortGroup = "CategoryID";
            this._categoryGridColumn.Name = "_categoryGridColumn";
            this._categoryGridColumn.Visible = true;
            this._categoryGridColumn.VisibleIndex = 0;
            // 
            // _nameGridColumn
            // 
            this._nameGridColumn.Caption = "Name";
            this._nameGridColumn.FieldName = "Name";
            this._nameGridColumn.Name = "_nameGridColumn";
            this._nameGridColumn.Visible = true;
            this._nameGridColumn.VisibleIndex = 0;
            // 
            // _valueGridColumn
            // 
            this._valueGridColumn.Caption = "Value";
            this._valueGridColumn.ColumnEdit = this._valueRepositoryItemButtonEdit;
            this._valueGridColumn.FieldName = "Value";
            this._valueGridColumn.Name = "_valueGridColumn";
            this._valueGridColumn.Visible = true;
            this._valueGridColumn.VisibleIndex = 1;
            this._valueGridColumn.Width = 677;
            // 
            // _valueRepositoryItemButtonEdit
            // 
            this._valueRepositoryItemButtonEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._valueRepositoryItemButtonEdit.AutoHeight = false;
            this._valueRepositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._valueRepositoryItemButtonEdit.Name = "_valueRepositoryItemButtonEdit";
            this._valueRepositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._summaryListLayoutControlItem});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(778, 404);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _summaryListLayoutControlItem
            // 
            this._summaryListLayoutControlItem.Control = this._summaryGridControl;
            this._summaryListLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._summaryListLayoutControlItem.Name = "_summaryListLayoutControlItem";
            this._summaryListLayoutControlItem.Size = new System.Drawing.Size(758, 384);
            this._summaryListLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._summaryListLayoutControlItem.TextVisible = false;
            // 
            // SummaryWizardPageView
            // 
            this.Controls.Add(this._layoutControl);
            this.Name = "SummaryWizardPageView";
            this.Size = new System.Drawing.Size(778, 404);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._summaryGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._summaryGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._valueRepositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._summaryListLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private DevExpress.XtraGrid.GridControl _summaryGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _summaryGridView;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraGrid.Columns.GridColumn _categoryGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _valueGridColumn;
        private DevExpress.XtraLayout.LayoutControlItem _summaryListLayoutControlItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _valueRepositoryItemButtonEdit;
    }
}
