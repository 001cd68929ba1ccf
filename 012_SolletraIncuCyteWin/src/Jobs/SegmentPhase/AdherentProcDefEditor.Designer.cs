namespace Solletra.IncuCyte.Win.Jobs.SegmentPhase
{
    partial class AdherentProcDefEditor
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
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._color1Panel = new DevExpress.XtraEditors.PanelControl();
            this._color1MeanLabel = new DevExpress.XtraEditors.LabelControl();
            this._color1IntensityLabel = new DevExpress.XtraEditors.LabelControl();
            this._color1MeanMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._color1IntensityMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._color3Panel = new DevExpress.XtraEditors.PanelControl();
            this._color3IntensityMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._color3IntensityLabel = new DevExpress.XtraEditors.LabelControl();
            this._color3MeanMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._color3MeanLabel = new DevExpress.XtraEditors.LabelControl();
            this._color2Panel = new DevExpress.XtraEditors.PanelControl();
            this._color2MeanLabel = new DevExpress.XtraEditors.LabelControl();
            this._color2IntensityLabel = new DevExpress.XtraEditors.LabelControl();
            this._color2IntensityMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._color2MeanMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._parametersPanel = new DevExpress.XtraEditors.PanelControl();
            this._filtersPanel = new DevExpress.XtraEditors.PanelControl();
            this._filters = new DevExpress.XtraEditors.GroupControl();
            this._Eccentricity = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._Area = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._eccentricityFilterLabel = new DevExpress.XtraEditors.LabelControl();
            this._areaFilterLabel = new DevExpress.XtraEditors.LabelControl();
            this._cleanupPanel = new DevExpress.XtraEditors.PanelControl();
            this._parametersLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._cleanupLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._filterLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._color3LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._color2LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._color1LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color1Panel)).BeginInit();
            this._color1Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color3Panel)).BeginInit();
            this._color3Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color2Panel)).BeginInit();
            this._color2Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._parametersPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._filtersPanel)).BeginInit();
            this._filtersPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._filters)).BeginInit();
            this._filters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._parametersLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._filterLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color3LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1LayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.AutoScroll = false;
            this._layoutControl.Controls.Add(this._color1Panel);
            this._layoutControl.Controls.Add(this._color3Panel);
            this._layoutControl.Controls.Add(this._color2Panel);
            this._layoutControl.Controls.Add(this._parametersPanel);
            this._layoutControl.Controls.Add(this._filtersPanel);
            this._layoutControl.Controls.Add(this._cleanupPanel);
            this._layoutControl.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._parametersLayoutControlItem,
            this._cleanupLayoutControlItem});
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Margin = new System.Windows.Forms.Padding(0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(810, 202, 541, 350);
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(300, 467);
            this._layoutControl.TabIndex = 17;
            // 
            // _color1Panel
            // 
            this._color1Panel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._color1Panel.Appearance.Options.UseBackColor = true;
            this._color1Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._color1Panel.Controls.Add(this._color1MeanLabel);
            this._color1Panel.Controls.Add(this._color1IntensityLabel);
            this._color1Panel.Controls.Add(this._color1MeanMinMax);
            this._color1Panel.Controls.Add(this._color1IntensityMinMax);
            this._color1Panel.Location = new System.Drawing.Point(2, 122);
            this._color1Panel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._color1Panel.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color1Panel.Margin = new System.Windows.Forms.Padding(0);
            this._color1Panel.Name = "_color1Panel";
            this._color1Panel.Size = new System.Drawing.Size(296, 93);
            this._color1Panel.TabIndex = 14;
            // 
            // _color1MeanLabel
            // 
            this._color1MeanLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._color1MeanLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._color1MeanLabel.Appearance.Options.UseFont = true;
            this._color1MeanLabel.Appearance.Options.UseForeColor = true;
            this._color1MeanLabel.Location = new System.Drawing.Point(28, 1);
            this._color1MeanLabel.Name = "_color1MeanLabel";
            this._color1MeanLabel.Size = new System.Drawing.Size(76, 16);
            this._color1MeanLabel.TabIndex = 7;
            this._color1MeanLabel.Text = "[set by code]";
            // 
            // _color1IntensityLabel
            // 
            this._color1IntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._color1IntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._color1IntensityLabel.Appearance.Options.UseFont = true;
            this._color1IntensityLabel.Appearance.Options.UseForeColor = true;
            this._color1IntensityLabel.Location = new System.Drawing.Point(28, 46);
            this._color1IntensityLabel.Name = "_color1IntensityLabel";
            this._color1IntensityLabel.Size = new System.Drawing.Size(76, 16);
            this._color1IntensityLabel.TabIndex = 5;
            this._color1IntensityLabel.Text = "[set by code]";
            // 
            // _color1MeanMinMax
            // 
            this._color1MeanMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._color1MeanMinMax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._color1MeanMinMax.Appearance.ForeColor = System.Drawing.Color.White;
            this._color1MeanMinMax.Appearance.Options.UseBackColor = true;
            this._color1MeanMinMax.Appearance.Options.UseFont = true;
            this._color1MeanMinMax.Appearance.Options.UseForeColor = true;
            this._color1MeanMinMax.Location = new System.Drawing.Point(18, 12);
            this._color1MeanMinMax.Name = "_color1MeanMinMax";
            this._color1MeanMinMax.Size = new System.Drawing.Size(275, 28);
            this._color1MeanMinMax.TabIndex = 4;
            // 
            // _color1IntensityMinMax
            // 
            this._color1IntensityMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._color1IntensityMinMax.Appearance.Options.UseBackColor = true;
            this._color1IntensityMinMax.Location = new System.Drawing.Point(18, 62);
            this._color1IntensityMinMax.Name = "_color1IntensityMinMax";
            this._color1IntensityMinMax.Size = new System.Drawing.Size(275, 28);
            this._color1IntensityMinMax.TabIndex = 6;
            // 
            // _color3Panel
            // 
            this._color3Panel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._color3Panel.Appearance.Options.UseBackColor = true;
            this._color3Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._color3Panel.Controls.Add(this._color3IntensityMinMax);
            this._color3Panel.Controls.Add(this._color3IntensityLabel);
            this._color3Panel.Controls.Add(this._color3MeanMinMax);
            this._color3Panel.Controls.Add(this._color3MeanLabel);
            this._color3Panel.Location = new System.Drawing.Point(2, 314);
            this._color3Panel.Margin = new System.Windows.Forms.Padding(0);
            this._color3Panel.Name = "_color3Panel";
            this._color3Panel.Size = new System.Drawing.Size(296, 151);
            this._color3Panel.TabIndex = 16;
            // 
            // _color3IntensityMinMax
            // 
            this._color3IntensityMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._color3IntensityMinMax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._color3IntensityMinMax.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this._color3IntensityMinMax.Appearance.Options.UseBackColor = true;
            this._color3IntensityMinMax.Appearance.Options.UseFont = true;
            this._color3IntensityMinMax.Appearance.Options.UseForeColor = true;
            this._color3IntensityMinMax.Location = new System.Drawing.Point(18, 71);
            this._color3IntensityMinMax.MinimumSize = new System.Drawing.Size(275, 0);
            this._color3IntensityMinMax.Name = "_color3IntensityMinMax";
            this._color3IntensityMinMax.Size = new System.Drawing.Size(275, 29);
            this._color3IntensityMinMax.TabIndex = 14;
            // 
            // _color3IntensityLabel
            // 
            this._color3IntensityLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._color3IntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._color3IntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._color3IntensityLabel.Appearance.Options.UseBackColor = true;
            this._color3IntensityLabel.Appearance.Options.UseFont = true;
            this._color3IntensityLabel.Appearance.Options.UseForeColor = true;
            this._color3IntensityLabel.Location = new System.Drawing.Point(28, 49);
            this._color3IntensityLabel.Name = "_color3IntensityLabel";
            this._color3IntensityLabel.Size = new System.Drawing.Size(76, 16);
            this._color3IntensityLabel.TabIndex = 13;
            this._color3IntensityLabel.Text = "[set by code]";
            // 
            // _color3MeanMinMax
            // 
            this._color3MeanMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._color3MeanMinMax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._color3MeanMinMax.Appearance.ForeColor = System.Drawing.Color.White;
            this._color3MeanMinMax.Appearance.Options.UseBackColor = true;
            this._color3MeanMinMax.Appearance.Options.UseFont = true;
            this._color3MeanMinMax.Appearance.Options.UseForeColor = true;
            this._color3MeanMinMax.Location = new System.Drawing.Point(18, 20);
            this._color3MeanMinMax.MinimumSize = new System.Drawing.Size(275, 0);
            this._color3MeanMinMax.Name = "_color3MeanMinMax";
            this._color3MeanMinMax.Size = new System.Drawing.Size(275, 29);
            this._color3MeanMinMax.TabIndex = 12;
            // 
            // _color3MeanLabel
            // 
            this._color3MeanLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._color3MeanLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._color3MeanLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._color3MeanLabel.Appearance.Options.UseBackColor = true;
            this._color3MeanLabel.Appearance.Options.UseFont = true;
            this._color3MeanLabel.Appearance.Options.UseForeColor = true;
            this._color3MeanLabel.Location = new System.Drawing.Point(28, -1);
            this._color3MeanLabel.MinimumSize = new System.Drawing.Size(76, 0);
            this._color3MeanLabel.Name = "_color3MeanLabel";
            this._color3MeanLabel.Size = new System.Drawing.Size(76, 16);
            this._color3MeanLabel.TabIndex = 11;
            this._color3MeanLabel.Text = "[set by code]";
            // 
            // _color2Panel
            // 
            this._color2Panel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._color2Panel.Appearance.Options.UseBackColor = true;
            this._color2Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._color2Panel.Controls.Add(this._color2MeanLabel);
            this._color2Panel.Controls.Add(this._color2IntensityLabel);
            this._color2Panel.Controls.Add(this._color2IntensityMinMax);
            this._color2Panel.Controls.Add(this._color2MeanMinMax);
            this._color2Panel.Location = new System.Drawing.Point(2, 219);
            this._color2Panel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._color2Panel.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color2Panel.Margin = new System.Windows.Forms.Padding(0);
            this._color2Panel.Name = "_color2Panel";
            this._color2Panel.Size = new System.Drawing.Size(296, 91);
            this._color2Panel.TabIndex = 15;
            // 
            // _color2MeanLabel
            // 
            this._color2MeanLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._color2MeanLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._color2MeanLabel.Appearance.Options.UseFont = true;
            this._color2MeanLabel.Appearance.Options.UseForeColor = true;
            this._color2MeanLabel.Location = new System.Drawing.Point(28, -1);
            this._color2MeanLabel.Name = "_color2MeanLabel";
            this._color2MeanLabel.Size = new System.Drawing.Size(76, 16);
            this._color2MeanLabel.TabIndex = 11;
            this._color2MeanLabel.Text = "[set by code]";
            // 
            // _color2IntensityLabel
            // 
            this._color2IntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._color2IntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._color2IntensityLabel.Appearance.Options.UseFont = true;
            this._color2IntensityLabel.Appearance.Options.UseForeColor = true;
            this._color2IntensityLabel.Location = new System.Drawing.Point(28, 46);
            this._color2IntensityLabel.Name = "_color2IntensityLabel";
            this._color2IntensityLabel.Size = new System.Drawing.Size(76, 16);
            this._color2IntensityLabel.TabIndex = 9;
            this._color2IntensityLabel.Text = "[set by code]";
            // 
            // _color2IntensityMinMax
            // 
            this._color2IntensityMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._color2IntensityMinMax.Appearance.Options.UseBackColor = true;
            this._color2IntensityMinMax.Location = new System.Drawing.Point(18, 61);
            this._color2IntensityMinMax.Name = "_color2IntensityMinMax";
            this._color2IntensityMinMax.Size = new System.Drawing.Size(275, 28);
            this._color2IntensityMinMax.TabIndex = 10;
            // 
            // _color2MeanMinMax
            // 
            this._color2MeanMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._color2MeanMinMax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._color2MeanMinMax.Appearance.ForeColor = System.Drawing.Color.White;
            this._color2MeanMinMax.Appearance.Options.UseBackColor = true;
            this._color2MeanMinMax.Appearance.Options.UseFont = true;
            this._color2MeanMinMax.Appearance.Options.UseForeColor = true;
            this._color2MeanMinMax.Location = new System.Drawing.Point(18, 12);
            this._color2MeanMinMax.Name = "_color2MeanMinMax";
            this._color2MeanMinMax.Size = new System.Drawing.Size(275, 28);
            this._color2MeanMinMax.TabIndex = 8;
            // 
            // _parametersPanel
            // 
            this._parametersPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._parametersPanel.Appearance.Options.UseBackColor = true;
            this._parametersPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._parametersPanel.Location = new System.Drawing.Point(2, 2);
            this._parametersPanel.Name = "_parametersPanel";
            this._parametersPanel.Size = new System.Drawing.Size(296, 689);
            this._parametersPanel.TabIndex = 0;
            // 
            // _filtersPanel
            // 
            this._filtersPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._filtersPanel.Controls.Add(this._filters);
            this._filtersPanel.Location = new System.Drawing.Point(2, 2);
            this._filtersPanel.Margin = new System.Windows.Forms.Padding(0);
            this._filtersPanel.Name = "_filtersPanel";
            this._filtersPanel.Size = new System.Drawing.Size(296, 116);
            this._filtersPanel.TabIndex = 2;
            // 
            // _filters
            // 
            this._filters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._filters.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._filters.Appearance.Options.UseBorderColor = true;
            this._filters.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._filters.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._filters.AppearanceCaption.Options.UseFont = true;
            this._filters.AppearanceCaption.Options.UseForeColor = true;
            this._filters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._filters.Controls.Add(this._Eccentricity);
            this._filters.Controls.Add(this._Area);
            this._filters.Controls.Add(this._eccentricityFilterLabel);
            this._filters.Controls.Add(this._areaFilterLabel);
            this._filters.Location = new System.Drawing.Point(0, 0);
            this._filters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._filters.LookAndFeel.UseDefaultLookAndFeel = false;
            this._filters.LookAndFeel.UseWindowsXPTheme = true;
            this._filters.Margin = new System.Windows.Forms.Padding(0);
            this._filters.MinimumSize = new System.Drawing.Size(283, 120);
            this._filters.Name = "_filters";
            this._filters.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this._filters.Size = new System.Drawing.Size(560, 120);
            this._filters.TabIndex = 13;
            this._filters.Text = "Filters";
            this._filters.UseDisabledStatePainter = false;
            // 
            // _Eccentricity
            // 
            this._Eccentricity.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._Eccentricity.Appearance.Options.UseBackColor = true;
            this._Eccentricity.Location = new System.Drawing.Point(18, 87);
            this._Eccentricity.Name = "_Eccentricity";
            this._Eccentricity.Size = new System.Drawing.Size(275, 28);
            this._Eccentricity.TabIndex = 3;
            // 
            // _Area
            // 
            this._Area.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._Area.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._Area.Appearance.ForeColor = System.Drawing.Color.White;
            this._Area.Appearance.Options.UseBackColor = true;
            this._Area.Appearance.Options.UseFont = true;
            this._Area.Appearance.Options.UseForeColor = true;
            this._Area.Enabled = false;
            this._Area.Location = new System.Drawing.Point(18, 41);
            this._Area.Name = "_Area";
            this._Area.Size = new System.Drawing.Size(275, 28);
            this._Area.TabIndex = 1;
            // 
            // _eccentricityFilterLabel
            // 
            this._eccentricityFilterLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._eccentricityFilterLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._eccentricityFilterLabel.Appearance.Options.UseFont = true;
            this._eccentricityFilterLabel.Appearance.Options.UseForeColor = true;
            this._eccentricityFilterLabel.Location = new System.Drawing.Point(28, 71);
            this._eccentricityFilterLabel.Name = "_eccentricityFilterLabel";
            this._eccentricityFilterLabel.Size = new System.Drawing.Size(73, 16);
            this._eccentricityFilterLabel.TabIndex = 2;
            this._eccentricityFilterLabel.Text = "Eccentricity:";
            // 
            // _areaFilterLabel
            // 
            this._areaFilterLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._areaFilterLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._areaFilterLabel.Appearance.Options.UseFont = true;
            this._areaFilterLabel.Appearance.Options.UseForeColor = true;
            this._areaFilterLabel.Location = new System.Drawing.Point(28, 24);
            this._areaFilterLabel.Name = "_areaFilterLabel";
            this._areaFilterLabel.Size = new System.Drawing.Size(65, 16);
            this._areaFilterLabel.TabIndex = 0;
            this._areaFilterLabel.Text = "Area (µm²):";
            // 
            // _cleanupPanel
            // 
            this._cleanupPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._cleanupPanel.Appearance.Options.UseBackColor = true;
            this._cleanupPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._cleanupPanel.Location = new System.Drawing.Point(2, 2);
            this._cleanupPanel.MinimumSize = new System.Drawing.Size(0, 86);
            this._cleanupPanel.Name = "_cleanupPanel";
            this._cleanupPanel.Size = new System.Drawing.Size(296, 689);
            this._cleanupPanel.TabIndex = 1;
            // 
            // _parametersLayoutControlItem
            // 
            this._parametersLayoutControlItem.Control = this._parametersPanel;
            this._parametersLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._parametersLayoutControlItem.Name = "_parametersLayoutControlItem";
            this._parametersLayoutControlItem.Size = new System.Drawing.Size(300, 693);
            this._parametersLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._parametersLayoutControlItem.TextVisible = false;
            // 
            // _cleanupLayoutControlItem
            // 
            this._cleanupLayoutControlItem.Control = this._cleanupPanel;
            this._cleanupLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._cleanupLayoutControlItem.Name = "_cleanupLayoutControlItem";
            this._cleanupLayoutControlItem.Size = new System.Drawing.Size(300, 693);
            this._cleanupLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._cleanupLayoutControlItem.TextVisible = false;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._filterLayoutControlItem,
            this._color3LayoutControlItem,
            this._color2LayoutControlItem,
            this._color1LayoutControlItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 120D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 97D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition3.Height = 95D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition4.Height = 105D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(300, 467);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _filterLayoutControlItem
            // 
            this._filterLayoutControlItem.Control = this._filtersPanel;
            this._filterLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._filterLayoutControlItem.MinSize = new System.Drawing.Size(278, 500);
            this._filterLayoutControlItem.Name = "_filterLayoutControlItem";
            this._filterLayoutControlItem.Size = new System.Drawing.Size(300, 120);
            this._filterLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._filterLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._filterLayoutControlItem.TextVisible = false;
            // 
            // _color3LayoutControlItem
            // 
            this._color3LayoutControlItem.Control = this._color3Panel;
            this._color3LayoutControlItem.Location = new System.Drawing.Point(0, 312);
            this._color3LayoutControlItem.Name = "_color3LayoutControlItem";
            this._color3LayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._color3LayoutControlItem.Size = new System.Drawing.Size(300, 155);
            this._color3LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._color3LayoutControlItem.TextVisible = false;
            // 
            // _color2LayoutControlItem
            // 
            this._color2LayoutControlItem.Control = this._color2Panel;
            this._color2LayoutControlItem.Location = new System.Drawing.Point(0, 217);
            this._color2LayoutControlItem.Name = "_color2LayoutControlItem";
            this._color2LayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._color2LayoutControlItem.Size = new System.Drawing.Size(300, 95);
            this._color2LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._color2LayoutControlItem.TextVisible = false;
            // 
            // _color1LayoutControlItem
            // 
            this._color1LayoutControlItem.Control = this._color1Panel;
            this._color1LayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this._color1LayoutControlItem.Name = "_color1LayoutControlItem";
            this._color1LayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._color1LayoutControlItem.Size = new System.Drawing.Size(300, 97);
            this._color1LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._color1LayoutControlItem.TextVisible = false;
            // 
            // AdherentProcDefEditor
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this._layoutControl);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.MinimumSize = new System.Drawing.Size(278, 0);
            this.Name = "AdherentProcDefEditor";
            this.Size = new System.Drawing.Size(300, 693);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._color3Panel)).EndInit();
            this._color3Panel.ResumeLayout(false);
            this._color3Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color1Panel)).EndInit();
            this._color1Panel.ResumeLayout(false);
            this._color1Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color2Panel)).EndInit();
            this._color2Panel.ResumeLayout(false);
            this._color2Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._parametersPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._filtersPanel)).EndInit();
            this._filtersPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._filters)).EndInit();
            this._filters.ResumeLayout(false);
            this._filters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._parametersLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._filterLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color3LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1LayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _cleanupLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _filterLayoutControlItem;
        private DevExpress.XtraEditors.GroupControl _filters;
        private Controls.MinMaxEditor _Eccentricity;
        private Controls.MinMaxEditor _Area;
        private DevExpress.XtraEditors.LabelControl _eccentricityFilterLabel;
        private DevExpress.XtraEditors.LabelControl _areaFilterLabel;
        private DevExpress.XtraEditors.PanelControl _filtersPanel;
        private DevExpress.XtraEditors.PanelControl _cleanupPanel;
        private DevExpress.XtraEditors.PanelControl _parametersPanel;
        private DevExpress.XtraEditors.LabelControl _color1MeanLabel;
        private DevExpress.XtraEditors.LabelControl _color1IntensityLabel;
        private Controls.MinMaxEditor _color1MeanMinMax;
        private Controls.MinMaxEditor _color1IntensityMinMax;
        private DevExpress.XtraEditors.LabelControl _color2MeanLabel;
        private DevExpress.XtraEditors.LabelControl _color2IntensityLabel;
        private Controls.MinMaxEditor _color2IntensityMinMax;
        private Controls.MinMaxEditor _color2MeanMinMax;
        private DevExpress.XtraLayout.LayoutControlItem _parametersLayoutControlItem;
        private DevExpress.XtraEditors.PanelControl _color3Panel;
        private Controls.MinMaxEditor _color3IntensityMinMax;
        private DevExpress.XtraEditors.LabelControl _color3IntensityLabel;
        private Controls.MinMaxEditor _color3MeanMinMax;
        private DevExpress.XtraEditors.LabelControl _color3MeanLabel;
        private DevExpress.XtraLayout.LayoutControlItem _color3LayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _color2LayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _color1LayoutControlItem;
        private DevExpress.XtraEditors.PanelControl _color1Panel;
        private DevExpress.XtraEditors.PanelControl _color2Panel;
    }
}
