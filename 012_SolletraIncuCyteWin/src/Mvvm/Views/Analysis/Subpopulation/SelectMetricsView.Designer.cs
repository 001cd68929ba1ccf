namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    partial class SelectMetricsView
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
            if (disposing && (components != null)) {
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
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition6 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._yMetricDropdown = new Solletra.Win.Controls.SnComboBoxEdit();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._xMetricLabel = new DevExpress.XtraEditors.LabelControl();
            this._xMetricDropdown = new Solletra.Win.Controls.SnComboBoxEdit();
            this._xLowClassLabel = new DevExpress.XtraEditors.LabelControl();
            this._xLowClassTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._xHighClassLabel = new DevExpress.XtraEditors.LabelControl();
            this._xHighClassTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._yMetricLabel = new DevExpress.XtraEditors.LabelControl();
            this._yLowClassLabel = new DevExpress.XtraEditors.LabelControl();
            this._yLowClassTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._yHighClassLabel = new DevExpress.XtraEditors.LabelControl();
            this._yHighClassTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.xMetricLayoutControl = new DevExpress.XtraLayout.LayoutControlGroup();
            this._xMetricLabelLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._xMetricDropdownLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._xLowClassTextFieldLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._xHighClassLabelLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._xHighClassTextFieldLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._xLowClassLabelLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.yMetricLayoutControl = new DevExpress.XtraLayout.LayoutControlGroup();
            this._yMetricLabelLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._yMetricDropdownLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._yLowClassLabelLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._yLowClassTextFieldLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._yHighClassTextFieldLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._yHighClassLabelLayout = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._yMetricDropdown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._xMetricDropdown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._xLowClassTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._xHighClassTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._yLowClassTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._yHighClassTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xMetricLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._xMetricLabelLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._xMetricDropdownLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._xLowClassTextFieldLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._xHighClassLabelLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._xHighClassTextFieldLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._xLowClassLabelLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yMetricLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._yMetricLabelLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._yMetricDropdownLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._yLowClassLabelLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._yLowClassTextFieldLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._yHighClassTextFieldLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._yHighClassLabelLayout)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation.SelectMetricsViewModel);
            // 
            // _yMetricDropdown
            // 
            this._yMetricDropdown.EditValue = "";
            this._yMetricDropdown.Location = new System.Drawing.Point(154, 124);
            this._yMetricDropdown.Name = "_yMetricDropdown";
            this._yMetricDropdown.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._yMetricDropdown.Properties.Appearance.Options.UseFont = true;
            this._yMetricDropdown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._yMetricDropdown.Properties.DropDownRows = 1;
            this._yMetricDropdown.Size = new System.Drawing.Size(365, 26);
            this._yMetricDropdown.StyleController = this._layoutControl;
            this._yMetricDropdown.TabIndex = 33;
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._xMetricLabel);
            this._layoutControl.Controls.Add(this._xMetricDropdown);
            this._layoutControl.Controls.Add(this._xLowClassLabel);
            this._layoutControl.Controls.Add(this._xLowClassTextEdit);
            this._layoutControl.Controls.Add(this._xHighClassLabel);
            this._layoutControl.Controls.Add(this._xHighClassTextEdit);
            this._layoutControl.Controls.Add(this._yMetricLabel);
            this._layoutControl.Controls.Add(this._yMetricDropdown);
            this._layoutControl.Controls.Add(this._yLowClassLabel);
            this._layoutControl.Controls.Add(this._yLowClassTextEdit);
            this._layoutControl.Controls.Add(this._yHighClassLabel);
            this._layoutControl.Controls.Add(this._yHighClassTextEdit);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1448, 75, 450, 400);
            this._layoutControl.Root = this.rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(800, 400);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "snLayoutControl1";
            // 
            // _xMetricLabel
            // 
            this._xMetricLabel.Location = new System.Drawing.Point(14, 14);
            this._xMetricLabel.Name = "_xMetricLabel";
            this._xMetricLabel.Size = new System.Drawing.Size(46, 16);
            this._xMetricLabel.StyleController = this._layoutControl;
            this._xMetricLabel.TabIndex = 36;
            this._xMetricLabel.Text = "Metric 1";
            // 
            // _xMetricDropdown
            // 
            this._xMetricDropdown.EditValue = "";
            this._xMetricDropdown.Location = new System.Drawing.Point(154, 14);
            this._xMetricDropdown.Name = "_xMetricDropdown";
            this._xMetricDropdown.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._xMetricDropdown.Properties.Appearance.Options.UseFont = true;
            this._xMetricDropdown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._xMetricDropdown.Properties.DropDownRows = 1;
            this._xMetricDropdown.Size = new System.Drawing.Size(365, 26);
            this._xMetricDropdown.StyleController = this._layoutControl;
            this._xMetricDropdown.TabIndex = 32;
            // 
            // _xLowClassLabel
            // 
            this._xLowClassLabel.AllowHtmlString = true;
            this._xLowClassLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this._xLowClassLabel.Appearance.Options.UseFont = true;
            this._xLowClassLabel.Location = new System.Drawing.Point(22, 49);
            this._xLowClassLabel.Name = "_xLowClassLabel";
            this._xLowClassLabel.Size = new System.Drawing.Size(93, 14);
            this._xLowClassLabel.StyleController = this._layoutControl;
            this._xLowClassLabel.TabIndex = 38;
            this._xLowClassLabel.Text = "Low Classification";
            // 
            // _xLowClassTextEdit
            // 
            this._xLowClassTextEdit.Location = new System.Drawing.Point(162, 49);
            this._xLowClassTextEdit.Name = "_xLowClassTextEdit";
            this._xLowClassTextEdit.Size = new System.Drawing.Size(357, 22);
            this._xLowClassTextEdit.StyleController = this._layoutControl;
            this._xLowClassTextEdit.TabIndex = 34;
            // 
            // _xHighClassLabel
            // 
            this._xHighClassLabel.AllowHtmlString = true;
            this._xHighClassLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this._xHighClassLabel.Appearance.Options.UseFont = true;
            this._xHighClassLabel.Location = new System.Drawing.Point(22, 84);
            this._xHighClassLabel.Name = "_xHighClassLabel";
            this._xHighClassLabel.Size = new System.Drawing.Size(94, 14);
            this._xHighClassLabel.StyleController = this._layoutControl;
            this._xHighClassLabel.TabIndex = 40;
            this._xHighClassLabel.Text = "High Classification";
            // 
            // _xHighClassTextEdit
            // 
            this._xHighClassTextEdit.Location = new System.Drawing.Point(162, 84);
            this._xHighClassTextEdit.Name = "_xHighClassTextEdit";
            this._xHighClassTextEdit.Size = new System.Drawing.Size(357, 22);
            this._xHighClassTextEdit.StyleController = this._layoutControl;
            this._xHighClassTextEdit.TabIndex = 42;
            // 
            // _yMetricLabel
            // 
            this._yMetricLabel.Location = new System.Drawing.Point(14, 124);
            this._yMetricLabel.Name = "_yMetricLabel";
            this._yMetricLabel.Size = new System.Drawing.Size(46, 16);
            this._yMetricLabel.StyleController = this._layoutControl;
            this._yMetricLabel.TabIndex = 37;
            this._yMetricLabel.Text = "Metric 2";
            // 
            // _yLowClassLabel
            // 
            this._yLowClassLabel.AllowHtmlString = true;
            this._yLowClassLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this._yLowClassLabel.Appearance.Options.UseFont = true;
            this._yLowClassLabel.Location = new System.Drawing.Point(22, 159);
            this._yLowClassLabel.Name = "_yLowClassLabel";
            this._yLowClassLabel.Size = new System.Drawing.Size(93, 14);
            this._yLowClassLabel.StyleController = this._layoutControl;
            this._yLowClassLabel.TabIndex = 39;
            this._yLowClassLabel.Text = "Low Classification";
            // 
            // _yLowClassTextEdit
            // 
            this._yLowClassTextEdit.Location = new System.Drawing.Point(162, 159);
            this._yLowClassTextEdit.Name = "_yLowClassTextEdit";
            this._yLowClassTextEdit.Size = new System.Drawing.Size(357, 22);
            this._yLowClassTextEdit.StyleController = this._layoutControl;
            this._yLowClassTextEdit.TabIndex = 35;
            // 
            // _yHighClassLabel
            // 
            this._yHighClassLabel.AllowHtmlString = true;
            this._yHighClassLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this._yHighClassLabel.Appearance.Options.UseFont = true;
            this._yHighClassLabel.Location = new System.Drawing.Point(22, 194);
            this._yHighClassLabel.Name = "_yHighClassLabel";
            this._yHighClassLabel.Size = new System.Drawing.Size(94, 14);
            this._yHighClassLabel.StyleController = this._layoutControl;
            this._yHighClassLabel.TabIndex = 44;
            this._yHighClassLabel.Text = "High Classification";
            // 
            // _yHighClassTextEdit
            // 
            this._yHighClassTextEdit.Location = new System.Drawing.Point(162, 194);
            this._yHighClassTextEdit.Name = "_yHighClassTextEdit";
            this._yHighClassTextEdit.Size = new System.Drawing.Size(357, 22);
            this._yHighClassTextEdit.StyleController = this._layoutControl;
            this._yHighClassTextEdit.TabIndex = 43;
            // 
            // rootLayoutControlGroup
            // 
            this.rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.rootLayoutControlGroup.GroupBordersVisible = false;
            this.rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.xMetricLayoutControl,
            this.yMetricLayoutControl});
            this.rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 66.66666666666667D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 33.333333333333336D;
            this.rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2});
            rowDefinition1.Height = 110D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 100D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            this.rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2});
            this.rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.rootLayoutControlGroup.Size = new System.Drawing.Size(800, 400);
            this.rootLayoutControlGroup.TextVisible = false;
            // 
            // xMetricLayoutControl
            // 
            this.xMetricLayoutControl.CustomizationFormText = "Root";
            this.xMetricLayoutControl.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.xMetricLayoutControl.GroupBordersVisible = false;
            this.xMetricLayoutControl.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._xMetricLabelLayout,
            this._xMetricDropdownLayout,
            this._xLowClassTextFieldLayout,
            this._xHighClassLabelLayout,
            this._xHighClassTextFieldLayout,
            this._xLowClassLabelLayout});
            this.xMetricLayoutControl.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.xMetricLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.xMetricLayoutControl.Name = "xMetricLayoutControl";
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition3.Width = 140D;
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition4.Width = 100D;
            this.xMetricLayoutControl.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition3,
            columnDefinition4});
            rowDefinition3.Height = 35D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition4.Height = 35D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition5.Height = 100D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.Percent;
            this.xMetricLayoutControl.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition3,
            rowDefinition4,
            rowDefinition5});
            this.xMetricLayoutControl.Size = new System.Drawing.Size(533, 110);
            this.xMetricLayoutControl.Text = "Root";
            this.xMetricLayoutControl.TextVisible = false;
            // 
            // _xMetricLabelLayout
            // 
            this._xMetricLabelLayout.Control = this._xMetricLabel;
            this._xMetricLabelLayout.Location = new System.Drawing.Point(0, 0);
            this._xMetricLabelLayout.Name = "_xMetricLabelLayout";
            this._xMetricLabelLayout.Size = new System.Drawing.Size(140, 35);
            this._xMetricLabelLayout.TextSize = new System.Drawing.Size(0, 0);
            this._xMetricLabelLayout.TextVisible = false;
            // 
            // _xMetricDropdownLayout
            // 
            this._xMetricDropdownLayout.Control = this._xMetricDropdown;
            this._xMetricDropdownLayout.CustomizationFormText = "_xMetricDropdownLayout";
            this._xMetricDropdownLayout.Location = new System.Drawing.Point(140, 0);
            this._xMetricDropdownLayout.Name = "_xMetricDropdownLayout";
            this._xMetricDropdownLayout.OptionsTableLayoutItem.ColumnIndex = 1;
            this._xMetricDropdownLayout.Size = new System.Drawing.Size(369, 35);
            this._xMetricDropdownLayout.TextSize = new System.Drawing.Size(0, 0);
            this._xMetricDropdownLayout.TextVisible = false;
            // 
            // _xLowClassTextFieldLayout
            // 
            this._xLowClassTextFieldLayout.Control = this._xLowClassTextEdit;
            this._xLowClassTextFieldLayout.Location = new System.Drawing.Point(140, 35);
            this._xLowClassTextFieldLayout.Name = "_xLowClassTextFieldLayout";
            this._xLowClassTextFieldLayout.OptionsTableLayoutItem.ColumnIndex = 1;
            this._xLowClassTextFieldLayout.OptionsTableLayoutItem.RowIndex = 1;
            this._xLowClassTextFieldLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this._xLowClassTextFieldLayout.Size = new System.Drawing.Size(369, 35);
            this._xLowClassTextFieldLayout.TextSize = new System.Drawing.Size(0, 0);
            this._xLowClassTextFieldLayout.TextVisible = false;
            // 
            // _xHighClassLabelLayout
            // 
            this._xHighClassLabelLayout.Control = this._xHighClassLabel;
            this._xHighClassLabelLayout.Location = new System.Drawing.Point(0, 70);
            this._xHighClassLabelLayout.Name = "_xHighClassLabelLayout";
            this._xHighClassLabelLayout.OptionsTableLayoutItem.RowIndex = 2;
            this._xHighClassLabelLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this._xHighClassLabelLayout.Size = new System.Drawing.Size(140, 26);
            this._xHighClassLabelLayout.TextSize = new System.Drawing.Size(0, 0);
            this._xHighClassLabelLayout.TextVisible = false;
            // 
            // _xHighClassTextFieldLayout
            // 
            this._xHighClassTextFieldLayout.Control = this._xHighClassTextEdit;
            this._xHighClassTextFieldLayout.Location = new System.Drawing.Point(140, 70);
            this._xHighClassTextFieldLayout.Name = "_xHighClassTextFieldLayout";
            this._xHighClassTextFieldLayout.OptionsTableLayoutItem.ColumnIndex = 1;
            this._xHighClassTextFieldLayout.OptionsTableLayoutItem.RowIndex = 2;
            this._xHighClassTextFieldLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this._xHighClassTextFieldLayout.Size = new System.Drawing.Size(369, 26);
            this._xHighClassTextFieldLayout.TextSize = new System.Drawing.Size(0, 0);
            this._xHighClassTextFieldLayout.TextVisible = false;
            // 
            // _xLowClassLabelLayout
            // 
            this._xLowClassLabelLayout.Control = this._xLowClassLabel;
            this._xLowClassLabelLayout.Location = new System.Drawing.Point(0, 35);
            this._xLowClassLabelLayout.Name = "_xLowClassLabelLayout";
            this._xLowClassLabelLayout.OptionsTableLayoutItem.RowIndex = 1;
            this._xLowClassLabelLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this._xLowClassLabelLayout.Size = new System.Drawing.Size(140, 35);
            this._xLowClassLabelLayout.TextSize = new System.Drawing.Size(0, 0);
            this._xLowClassLabelLayout.TextVisible = false;
            // 
            // yMetricLayoutControl
            // 
            this.yMetricLayoutControl.CustomizationFormText = "Root";
            this.yMetricLayoutControl.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.yMetricLayoutControl.GroupBordersVisible = false;
            this.yMetricLayoutControl.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._yMetricLabelLayout,
            this._yMetricDropdownLayout,
            this._yLowClassLabelLayout,
            this._yLowClassTextFieldLayout,
            this._yHighClassTextFieldLayout,
            this._yHighClassLabelLayout});
            this.yMetricLayoutControl.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.yMetricLayoutControl.Location = new System.Drawing.Point(0, 110);
            this.yMetricLayoutControl.Name = "yMetricLayoutControl";
            columnDefinition5.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition5.Width = 140D;
            columnDefinition6.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition6.Width = 100D;
            this.yMetricLayoutControl.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition5,
            columnDefinition6});
            rowDefinition6.Height = 35D;
            rowDefinition6.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition7.Height = 35D;
            rowDefinition7.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition8.Height = 100D;
            rowDefinition8.SizeType = System.Windows.Forms.SizeType.Percent;
            this.yMetricLayoutControl.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition6,
            rowDefinition7,
            rowDefinition8});
            this.yMetricLayoutControl.OptionsTableLayoutItem.RowIndex = 1;
            this.yMetricLayoutControl.Size = new System.Drawing.Size(533, 290);
            this.yMetricLayoutControl.Text = "Root";
            this.yMetricLayoutControl.TextVisible = false;
            // 
            // _yMetricLabelLayout
            // 
            this._yMetricLabelLayout.Control = this._yMetricLabel;
            this._yMetricLabelLayout.Location = new System.Drawing.Point(0, 0);
            this._yMetricLabelLayout.Name = "_yMetricLabelLayout";
            this._yMetricLabelLayout.Size = new System.Drawing.Size(140, 35);
            this._yMetricLabelLayout.TextSize = new System.Drawing.Size(0, 0);
            this._yMetricLabelLayout.TextVisible = false;
            // 
            // _yMetricDropdownLayout
            // 
            this._yMetricDropdownLayout.Control = this._yMetricDropdown;
            this._yMetricDropdownLayout.Location = new System.Drawing.Point(140, 0);
            this._yMetricDropdownLayout.Name = "_yMetricDropdownLayout";
            this._yMetricDropdownLayout.OptionsTableLayoutItem.ColumnIndex = 1;
            this._yMetricDropdownLayout.Size = new System.Drawing.Size(369, 35);
            this._yMetricDropdownLayout.TextSize = new System.Drawing.Size(0, 0);
            this._yMetricDropdownLayout.TextVisible = false;
            // 
            // _yLowClassLabelLayout
            // 
            this._yLowClassLabelLayout.Control = this._yLowClassLabel;
            this._yLowClassLabelLayout.Location = new System.Drawing.Point(0, 35);
            this._yLowClassLabelLayout.Name = "_yLowClassLabelLayout";
            this._yLowClassLabelLayout.OptionsTableLayoutItem.RowIndex = 1;
            this._yLowClassLabelLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this._yLowClassLabelLayout.Size = new System.Drawing.Size(140, 35);
            this._yLowClassLabelLayout.TextSize = new System.Drawing.Size(0, 0);
            this._yLowClassLabelLayout.TextVisible = false;
            // 
            // _yLowClassTextFieldLayout
            // 
            this._yLowClassTextFieldLayout.Control = this._yLowClassTextEdit;
            this._yLowClassTextFieldLayout.Location = new System.Drawing.Point(140, 35);
            this._yLowClassTextFieldLayout.Name = "_yLowClassTextFieldLayout";
            this._yLowClassTextFieldLayout.OptionsTableLayoutItem.ColumnIndex = 1;
            this._yLowClassTextFieldLayout.OptionsTableLayoutItem.RowIndex = 1;
            this._yLowClassTextFieldLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this._yLowClassTextFieldLayout.Size = new System.Drawing.Size(369, 35);
            this._yLowClassTextFieldLayout.TextSize = new System.Drawing.Size(0, 0);
            this._yLowClassTextFieldLayout.TextVisible = false;
            // 
            // _yHighClassTextFieldLayout
            // 
            this._yHighClassTextFieldLayout.Control = this._yHighClassTextEdit;
            this._yHighClassTextFieldLayout.Location = new System.Drawing.Point(140, 70);
            this._yHighClassTextFieldLayout.Name = "_yHighClassTextFieldLayout";
            this._yHighClassTextFieldLayout.OptionsTableLayoutItem.ColumnIndex = 1;
            this._yHighClassTextFieldLayout.OptionsTableLayoutItem.RowIndex = 2;
            this._yHighClassTextFieldLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this._yHighClassTextFieldLayout.Size = new System.Drawing.Size(369, 196);
            this._yHighClassTextFieldLayout.TextSize = new System.Drawing.Size(0, 0);
            this._yHighClassTextFieldLayout.TextVisible = false;
            // 
            // _yHighClassLabelLayout
            // 
            this._yHighClassLabelLayout.Control = this._yHighClassLabel;
            this._yHighClassLabelLayout.Location = new System.Drawing.Point(0, 70);
            this._yHighClassLabelLayout.Name = "_yHighClassLabelLayout";
            this._yHighClassLabelLayout.OptionsTableLayoutItem.RowIndex = 2;
            this._yHighClassLabelLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this._yHighClassLabelLayout.Size = new System.Drawing.Size(140, 196);
            this._yHighClassLabelLayout.TextSize = new System.Drawing.Size(0, 0);
            this._yHighClassLabelLayout.TextVisible = false;
            // 
            // SelectMetricsView
            // 
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.Name = "SelectMetricsView";
            this.Size = new System.Drawing.Size(800, 400);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._yMetricDropdown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._xMetricDropdown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._xLowClassTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._xHighClassTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._yLowClassTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._yHighClassTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xMetricLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._xMetricLabelLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._xMetricDropdownLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._xLowClassTextFieldLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._xHighClassLabelLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._xHighClassTextFieldLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._xLowClassLabelLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yMetricLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._yMetricLabelLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._yMetricDropdownLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._yLowClassLabelLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._yLowClassTextFieldLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._yHighClassTextFieldLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._yHighClassLabelLayout)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private Solletra.Win.Controls.SnComboBoxEdit _yMetricDropdown;
        private DevExpress.XtraLayout.LayoutControlGroup rootLayoutControlGroup;
        private DevExpress.XtraEditors.TextEdit _xLowClassTextEdit;
        private DevExpress.XtraEditors.TextEdit _yLowClassTextEdit;
        private DevExpress.XtraEditors.LabelControl _xMetricLabel;
        private DevExpress.XtraEditors.LabelControl _yMetricLabel;
        private DevExpress.XtraEditors.LabelControl _xLowClassLabel;
        private DevExpress.XtraEditors.LabelControl _yLowClassLabel;
        private Solletra.Win.Controls.SnComboBoxEdit _xMetricDropdown;
        private DevExpress.XtraEditors.LabelControl _xHighClassLabel;
        private DevExpress.XtraLayout.LayoutControlGroup xMetricLayoutControl;
        private DevExpress.XtraLayout.LayoutControlItem _xMetricLabelLayout;
        private DevExpress.XtraLayout.LayoutControlItem _xMetricDropdownLayout;
        private DevExpress.XtraLayout.LayoutControlItem _xLowClassLabelLayout;
        private DevExpress.XtraLayout.LayoutControlItem _xLowClassTextFieldLayout;
        private DevExpress.XtraLayout.LayoutControlItem _xHighClassLabelLayout;
        private DevExpress.XtraEditors.TextEdit _xHighClassTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem _xHighClassTextFieldLayout;
        private DevExpress.XtraEditors.TextEdit _yHighClassTextEdit;
        private DevExpress.XtraEditors.LabelControl _yHighClassLabel;
        private DevExpress.XtraLayout.LayoutControlGroup yMetricLayoutControl;
        private DevExpress.XtraLayout.LayoutControlItem _yMetricLabelLayout;
        private DevExpress.XtraLayout.LayoutControlItem _yMetricDropdownLayout;
        private DevExpress.XtraLayout.LayoutControlItem _yLowClassLabelLayout;
        private DevExpress.XtraLayout.LayoutControlItem _yLowClassTextFieldLayout;
        private DevExpress.XtraLayout.LayoutControlItem _yHighClassTextFieldLayout;
        private DevExpress.XtraLayout.LayoutControlItem _yHighClassLabelLayout;
    }
}
