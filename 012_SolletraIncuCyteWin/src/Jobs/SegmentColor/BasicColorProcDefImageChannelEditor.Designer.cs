namespace Solletra.IncuCyte.Win.Jobs.SegmentColor
{
    partial class BasicColorProcDefImageChannelEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.Parameters = new DevExpress.XtraEditors.GroupControl();
            this._refinementPanel = new DevExpress.XtraEditors.PanelControl();
            this._segmentationPanel = new DevExpress.XtraEditors.PanelControl();
            this._refinement = new Solletra.Win.Controls.SnComboBoxEdit();
            this.Filters = new DevExpress.XtraEditors.GroupControl();
            this._eccentricityEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._integratedIntensityEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._meanIntensityEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._areaEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._integratedIntensityLabel = new DevExpress.XtraEditors.LabelControl();
            this._meanIntensityLabel = new DevExpress.XtraEditors.LabelControl();
            this._eccentricityLabel = new DevExpress.XtraEditors.LabelControl();
            this._areaLabel = new DevExpress.XtraEditors.LabelControl();
            this._cleanupGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._holeFill = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._holeFillLabel = new DevExpress.XtraEditors.LabelControl();
            this._adjustSize = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._adjustSizeLabel = new DevExpress.XtraEditors.LabelControl();
            this._infoBalloonWithImage = new Solletra.Win.Controls.InformationBalloon();
            this._segTypesPanel = new DevExpress.XtraEditors.PanelControl();
            this._segTypesCombo = new Solletra.IncuCyte.Win.Analysis.Previews.Controls.SegmentationTypeComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.Parameters)).BeginInit();
            this.Parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._refinementPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._segmentationPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._refinement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Filters)).BeginInit();
            this.Filters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupGroupControl)).BeginInit();
            this._cleanupGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._holeFill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._segTypesPanel)).BeginInit();
            this._segTypesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._segTypesCombo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Parameters
            // 
            this.Parameters.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.Parameters.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.Parameters.Appearance.Options.UseBorderColor = true;
            this.Parameters.Appearance.Options.UseFont = true;
            this.Parameters.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this.Parameters.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.Parameters.AppearanceCaption.Options.UseFont = true;
            this.Parameters.AppearanceCaption.Options.UseForeColor = true;
            this.Parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Parameters.Controls.Add(this._infoBalloonWithImage);
            this.Parameters.Controls.Add(this._segTypesPanel);
            this.Parameters.Controls.Add(this._refinementPanel);
            this.Parameters.Controls.Add(this._segmentationPanel);
            this.Parameters.Controls.Add(this._refinement);
            this.Parameters.Location = new System.Drawing.Point(1, 7);
            this.Parameters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.Parameters.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Parameters.LookAndFeel.UseWindowsXPTheme = true;
            this.Parameters.Margin = new System.Windows.Forms.Padding(0);
            this.Parameters.Name = "Parameters";
            this.Parameters.Padding = new System.Windows.Forms.Padding(2);
            this.Parameters.Size = new System.Drawing.Size(276, 200);
            this.Parameters.TabIndex = 0;
            this.Parameters.Text = "Segmentation";
            this.Parameters.UseDisabledStatePainter = false;
            // 
            // _refinementPanel
            // 
            this._refinementPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this._refinementPanel.Location = new System.Drawing.Point(0, 157);
            this._refinementPanel.Name = "_refinementPanel";
            this._refinementPanel.Padding = new System.Windows.Forms.Padding(2);
            this._refinementPanel.Size = new System.Drawing.Size(276, 49);
            this._refinementPanel.TabIndex = 5;
            this._refinementPanel.Paint += new System.Windows.Forms.PaintEventHandler(this._refinementPanel_Paint);
            // 
            // _segmentationPanel
            // 
            this._segmentationPanel.AutoSize = true;
            this._segmentationPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this._segmentationPanel.Location = new System.Drawing.Point(0, 55);
            this._segmentationPanel.Name = "_segmentationPanel";
            this._segmentationPanel.Size = new System.Drawing.Size(276, 74);
            this._segmentationPanel.TabIndex = 2;
            // 
            // _refinement
            // 
            this._refinement.Location = new System.Drawing.Point(28, 131);
            this._refinement.Name = "_refinement";
            this._refinement.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._refinement.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._refinement.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._refinement.Properties.Appearance.Options.UseBackColor = true;
            this._refinement.Properties.Appearance.Options.UseFont = true;
            this._refinement.Properties.Appearance.Options.UseForeColor = true;
            this._refinement.Properties.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this._refinement.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 9.75F);
            this._refinement.Properties.AppearanceDropDown.Options.UseBackColor = true;
            this._refinement.Properties.AppearanceDropDown.Options.UseFont = true;
            this._refinement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._refinement.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._refinement.Size = new System.Drawing.Size(200, 24);
            this._refinement.TabIndex = 3;
            // 
            // Filters
            // 
            this.Filters.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.Filters.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.Filters.Appearance.Options.UseBorderColor = true;
            this.Filters.Appearance.Options.UseFont = true;
            this.Filters.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this.Filters.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.Filters.AppearanceCaption.Options.UseFont = true;
            this.Filters.AppearanceCaption.Options.UseForeColor = true;
            this.Filters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Filters.Controls.Add(this._eccentricityEditor);
            this.Filters.Controls.Add(this._integratedIntensityEditor);
            this.Filters.Controls.Add(this._meanIntensityEditor);
            this.Filters.Controls.Add(this._areaEditor);
            this.Filters.Controls.Add(this._integratedIntensityLabel);
            this.Filters.Controls.Add(this._meanIntensityLabel);
            this.Filters.Controls.Add(this._eccentricityLabel);
            this.Filters.Controls.Add(this._areaLabel);
            this.Filters.Location = new System.Drawing.Point(1, 308);
            this.Filters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.Filters.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Filters.LookAndFeel.UseWindowsXPTheme = true;
            this.Filters.Margin = new System.Windows.Forms.Padding(0);
            this.Filters.Name = "Filters";
            this.Filters.Padding = new System.Windows.Forms.Padding(2);
            this.Filters.Size = new System.Drawing.Size(300, 229);
            this.Filters.TabIndex = 2;
            this.Filters.Text = "Filters";
            this.Filters.UseDisabledStatePainter = false;
            // 
            // _eccentricityEditor
            // 
            this._eccentricityEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._eccentricityEditor.Appearance.Options.UseBackColor = true;
            this._eccentricityEditor.Location = new System.Drawing.Point(18, 91);
            this._eccentricityEditor.Name = "_eccentricityEditor";
            this._eccentricityEditor.Size = new System.Drawing.Size(275, 28);
            this._eccentricityEditor.TabIndex = 3;
            // 
            // _integratedIntensityEditor
            // 
            this._integratedIntensityEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._integratedIntensityEditor.Appearance.Options.UseBackColor = true;
            this._integratedIntensityEditor.Location = new System.Drawing.Point(18, 190);
            this._integratedIntensityEditor.Name = "_integratedIntensityEditor";
            this._integratedIntensityEditor.Size = new System.Drawing.Size(275, 28);
            this._integratedIntensityEditor.TabIndex = 7;
            // 
            // _meanIntensityEditor
            // 
            this._meanIntensityEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._meanIntensityEditor.Appearance.Options.UseBackColor = true;
            this._meanIntensityEditor.Location = new System.Drawing.Point(18, 142);
            this._meanIntensityEditor.Name = "_meanIntensityEditor";
            this._meanIntensityEditor.Size = new System.Drawing.Size(275, 28);
            this._meanIntensityEditor.TabIndex = 5;
            // 
            // _areaEditor
            // 
            this._areaEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._areaEditor.Appearance.Options.UseBackColor = true;
            this._areaEditor.Location = new System.Drawing.Point(18, 42);
            this._areaEditor.Name = "_areaEditor";
            this._areaEditor.Size = new System.Drawing.Size(275, 28);
            this._areaEditor.TabIndex = 1;
            // 
            // _integratedIntensityLabel
            // 
            this._integratedIntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._integratedIntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._integratedIntensityLabel.Appearance.Options.UseFont = true;
            this._integratedIntensityLabel.Appearance.Options.UseForeColor = true;
            this._integratedIntensityLabel.Location = new System.Drawing.Point(28, 172);
            this._integratedIntensityLabel.Name = "_integratedIntensityLabel";
            this._integratedIntensityLabel.Size = new System.Drawing.Size(114, 16);
            this._integratedIntensityLabel.TabIndex = 6;
            this._integratedIntensityLabel.Text = "Integrated Intensity:";
            // 
            // _meanIntensityLabel
            // 
            this._meanIntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._meanIntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._meanIntensityLabel.Appearance.Options.UseFont = true;
            this._meanIntensityLabel.Appearance.Options.UseForeColor = true;
            this._meanIntensityLabel.Location = new System.Drawing.Point(28, 124);
            this._meanIntensityLabel.Name = "_meanIntensityLabel";
            this._meanIntensityLabel.Size = new System.Drawing.Size(89, 16);
            this._meanIntensityLabel.TabIndex = 4;
            this._meanIntensityLabel.Text = "Mean Intensity:";
            // 
            // _eccentricityLabel
            // 
            this._eccentricityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._eccentricityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._eccentricityLabel.Appearance.Options.UseFont = true;
            this._eccentricityLabel.Appearance.Options.UseForeColor = true;
            this._eccentricityLabel.Location = new System.Drawing.Point(28, 72);
            this._eccentricityLabel.Name = "_eccentricityLabel";
            this._eccentricityLabel.Size = new System.Drawing.Size(73, 16);
            this._eccentricityLabel.TabIndex = 2;
            this._eccentricityLabel.Text = "Eccentricity:";
            // 
            // _areaLabel
            // 
            this._areaLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._areaLabel.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._areaLabel.Appearance.Options.UseFont = true;
            this._areaLabel.Appearance.Options.UseForeColor = true;
            this._areaLabel.Location = new System.Drawing.Point(28, 25);
            this._areaLabel.Name = "_areaLabel";
            this._areaLabel.Size = new System.Drawing.Size(65, 16);
            this._areaLabel.TabIndex = 0;
            this._areaLabel.Text = "Area (µm²):";
            this._areaLabel.Click += new System.EventHandler(this._areaLabel_Click);
            // 
            // _cleanupGroupControl
            // 
            this._cleanupGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cleanupGroupControl.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._cleanupGroupControl.Appearance.Options.UseBorderColor = true;
            this._cleanupGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._cleanupGroupControl.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._cleanupGroupControl.AppearanceCaption.Options.UseFont = true;
            this._cleanupGroupControl.AppearanceCaption.Options.UseForeColor = true;
            this._cleanupGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._cleanupGroupControl.Controls.Add(this._holeFill);
            this._cleanupGroupControl.Controls.Add(this._holeFillLabel);
            this._cleanupGroupControl.Controls.Add(this._adjustSize);
            this._cleanupGroupControl.Controls.Add(this._adjustSizeLabel);
            this._cleanupGroupControl.Location = new System.Drawing.Point(1, 217);
            this._cleanupGroupControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._cleanupGroupControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._cleanupGroupControl.LookAndFeel.UseWindowsXPTheme = true;
            this._cleanupGroupControl.Margin = new System.Windows.Forms.Padding(0);
            this._cleanupGroupControl.Name = "_cleanupGroupControl";
            this._cleanupGroupControl.Padding = new System.Windows.Forms.Padding(2);
            this._cleanupGroupControl.Size = new System.Drawing.Size(298, 80);
            this._cleanupGroupControl.TabIndex = 15;
            this._cleanupGroupControl.Text = "Cleanup";
            this._cleanupGroupControl.UseDisabledStatePainter = false;
            // 
            // _holeFill
            // 
            this._holeFill.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this._holeFill.IsFloatValue = true;
            this._holeFill.Location = new System.Drawing.Point(152, 23);
            this._holeFill.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._holeFill.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._holeFill.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._holeFill.Name = "_holeFill";
            this._holeFill.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._holeFill.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._holeFill.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._holeFill.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._holeFill.Properties.Appearance.Options.UseBackColor = true;
            this._holeFill.Properties.Appearance.Options.UseFont = true;
            this._holeFill.Properties.Appearance.Options.UseForeColor = true;
            this._holeFill.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._holeFill.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._holeFill.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._holeFill.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._holeFill.Properties.Mask.ShowPlaceHolders = false;
            this._holeFill.Properties.Name = "Properties";
            this._holeFill.Properties.NullValuePromptShowForEmptyValue = true;
            this._holeFill.Properties.ValidateOnEnterKey = true;
            this._holeFill.Size = new System.Drawing.Size(77, 24);
            this._holeFill.TabIndex = 19;
            this._holeFill.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _holeFillLabel
            // 
            this._holeFillLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._holeFillLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._holeFillLabel.Appearance.Options.UseFont = true;
            this._holeFillLabel.Appearance.Options.UseForeColor = true;
            this._holeFillLabel.Location = new System.Drawing.Point(28, 27);
            this._holeFillLabel.Name = "_holeFillLabel";
            this._holeFillLabel.Size = new System.Drawing.Size(81, 16);
            this._holeFillLabel.TabIndex = 18;
            this._holeFillLabel.Text = "Hole Fill (µm²)";
            // 
            // _adjustSize
            // 
            this._adjustSize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._adjustSize.IsFloatValue = false;
            this._adjustSize.Location = new System.Drawing.Point(152, 50);
            this._adjustSize.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._adjustSize.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this._adjustSize.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Spin;
            this._adjustSize.Name = "_adjustSize";
            this._adjustSize.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._adjustSize.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this._adjustSize.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._adjustSize.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._adjustSize.Properties.Appearance.Options.UseBackColor = true;
            this._adjustSize.Properties.Appearance.Options.UseBorderColor = true;
            this._adjustSize.Properties.Appearance.Options.UseFont = true;
            this._adjustSize.Properties.Appearance.Options.UseForeColor = true;
            this._adjustSize.Properties.Appearance.Options.UseTextOptions = true;
            this._adjustSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._adjustSize.Properties.AutoHeight = false;
            this._adjustSize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._adjustSize.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._adjustSize.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this._adjustSize.Properties.Mask.EditMask = "[-+]?([0-9]*)?([eE][-+]?[0-9]+)?";
            this._adjustSize.Properties.Mask.ShowPlaceHolders = false;
            this._adjustSize.Properties.Name = "Properties";
            this._adjustSize.Properties.ValidateOnEnterKey = true;
            this._adjustSize.Size = new System.Drawing.Size(77, 24);
            this._adjustSize.TabIndex = 21;
            this._adjustSize.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // _adjustSizeLabel
            // 
            this._adjustSizeLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._adjustSizeLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._adjustSizeLabel.Appearance.Options.UseFont = true;
            this._adjustSizeLabel.Appearance.Options.UseForeColor = true;
            this._adjustSizeLabel.Location = new System.Drawing.Point(28, 54);
            this._adjustSizeLabel.Name = "_adjustSizeLabel";
            this._adjustSizeLabel.Size = new System.Drawing.Size(113, 16);
            this._adjustSizeLabel.TabIndex = 20;
            this._adjustSizeLabel.Text = "Adjust Size (pixels)";
            // 
            // _infoBalloonWithImage
            // 
            this._infoBalloonWithImage.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._infoBalloonWithImage.Appearance.Options.UseBackColor = true;
            this._infoBalloonWithImage.BalloonText = "";
            this._infoBalloonWithImage.BalloonTitle = "";
            this._infoBalloonWithImage.ContentImage = null;
            this._infoBalloonWithImage.CustomIcon = null;
            this._infoBalloonWithImage.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._infoBalloonWithImage.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._infoBalloonWithImage.Location = new System.Drawing.Point(253, 22);
            this._infoBalloonWithImage.MaximumSize = new System.Drawing.Size(16, 16);
            this._infoBalloonWithImage.MinimumSize = new System.Drawing.Size(16, 16);
            this._infoBalloonWithImage.Name = "_infoBalloonWithImage";
            this._infoBalloonWithImage.Size = new System.Drawing.Size(16, 16);
            this._infoBalloonWithImage.TabIndex = 7;
            // 
            // _segTypesPanel
            // 
            this._segTypesPanel.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._segTypesPanel.Appearance.Options.UseBackColor = true;
            this._segTypesPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this._segTypesPanel.Controls.Add(this._segTypesCombo);
            this._segTypesPanel.Location = new System.Drawing.Point(28, 23);
            this._segTypesPanel.Name = "_segTypesPanel";
            this._segTypesPanel.Size = new System.Drawing.Size(201, 24);
            this._segTypesPanel.TabIndex = 6;
            // 
            // _segTypesCombo
            // 
            this._segTypesCombo.Location = new System.Drawing.Point(0, 0);
            this._segTypesCombo.Name = "_segTypesCombo";
            this._segTypesCombo.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._segTypesCombo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._segTypesCombo.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._segTypesCombo.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._segTypesCombo.Properties.Appearance.Options.UseBackColor = true;
            this._segTypesCombo.Properties.Appearance.Options.UseFont = true;
            this._segTypesCombo.Properties.Appearance.Options.UseForeColor = true;
            this._segTypesCombo.Properties.Appearance.Options.UseTextOptions = true;
            this._segTypesCombo.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            this._segTypesCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this._segTypesCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this._segTypesCombo.Properties.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this._segTypesCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 9.75F);
            this._segTypesCombo.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._segTypesCombo.Properties.AppearanceDropDown.Options.UseBackColor = true;
            this._segTypesCombo.Properties.AppearanceDropDown.Options.UseFont = true;
            this._segTypesCombo.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this._segTypesCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
            this._segTypesCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this._segTypesCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
            this._segTypesCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._segTypesCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._segTypesCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._segTypesCombo.Size = new System.Drawing.Size(201, 24);
            this._segTypesCombo.TabIndex = 9;
            // 
            // BasicColorProcDefImageChannelEditor
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._cleanupGroupControl);
            this.Controls.Add(this.Parameters);
            this.Controls.Add(this.Filters);
            this.Enabled = false;
            this.Name = "BasicColorProcDefImageChannelEditor";
            this.Size = new System.Drawing.Size(300, 541);
            ((System.ComponentModel.ISupportInitialize)(this.Parameters)).EndInit();
            this.Parameters.ResumeLayout(false);
            this.Parameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._refinementPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._segmentationPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._refinement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Filters)).EndInit();
            this.Filters.ResumeLayout(false);
            this.Filters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupGroupControl)).EndInit();
            this._cleanupGroupControl.ResumeLayout(false);
            this._cleanupGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._holeFill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._segTypesPanel)).EndInit();
            this._segTypesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._segTypesCombo.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl Parameters;
	    private Controls.MinMaxEditor _eccentricityEditor;
        private Controls.MinMaxEditor _integratedIntensityEditor;
        private Controls.MinMaxEditor _meanIntensityEditor;
        private Controls.MinMaxEditor _areaEditor;
        private DevExpress.XtraEditors.GroupControl Filters;
        private DevExpress.XtraEditors.LabelControl _integratedIntensityLabel;
        private DevExpress.XtraEditors.LabelControl _meanIntensityLabel;
        private DevExpress.XtraEditors.LabelControl _eccentricityLabel;
        private DevExpress.XtraEditors.LabelControl _areaLabel;
        private DevExpress.XtraEditors.PanelControl _refinementPanel;
        private DevExpress.XtraEditors.PanelControl _segmentationPanel;
	    private Solletra.Win.Controls.SnComboBoxEdit _refinement;
        private DevExpress.XtraEditors.GroupControl _cleanupGroupControl;
	    private Controls.SnSpinEdit _holeFill;
        private DevExpress.XtraEditors.LabelControl _holeFillLabel;
        private Controls.SnSpinEdit _adjustSize;
        private DevExpress.XtraEditors.LabelControl _adjustSizeLabel;
        private Solletra.Win.Controls.InformationBalloon _infoBalloonWithImage;
	    private DevExpress.XtraEditors.PanelControl _segTypesPanel;
        private Analysis.Previews.Controls.SegmentationTypeComboBox _segTypesCombo;
	}
}
