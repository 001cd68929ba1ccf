namespace Solletra.IncuCyte.Win.Jobs.Angio
{
    partial class AngTubeProcDefImageChannelEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        protected override void InitializeComponent()
        {
            this._cleanupGroupBox = new DevExpress.XtraEditors.GroupControl();
            this._adjustSize = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._adjustSizeLbl = new DevExpress.XtraEditors.LabelControl();
            this._widthUniformityEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._lengthPerNucEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._nucCountEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._avgTubeWidthEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._branchPtsEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._intensityEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._lengthEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this._segTypesCombo = new Solletra.IncuCyte.Win.Analysis.Previews.Controls.SegmentationTypeComboBox();
            this._segmentationPanel = new DevExpress.XtraEditors.PanelControl();
            this._filtersGroupBox = new DevExpress.XtraEditors.GroupControl();
            this._unitsLbl = new DevExpress.XtraEditors.LabelControl();
            this._uniformityLabel = new DevExpress.XtraEditors.LabelControl();
            this._avgTubeWidthLabel = new DevExpress.XtraEditors.LabelControl();
            this._lengthPerNucleusLbl = new DevExpress.XtraEditors.LabelControl();
            this._nucCountLbl = new DevExpress.XtraEditors.LabelControl();
            this._brPointsLabel = new DevExpress.XtraEditors.LabelControl();
            this._intensityLbl = new DevExpress.XtraEditors.LabelControl();
            this._lengthLabel = new DevExpress.XtraEditors.LabelControl();
            this._parametersGroupBox = new DevExpress.XtraEditors.GroupControl();
            this._tubeIdGroupBox = new DevExpress.XtraEditors.GroupControl();
            this._minBranchLengthSpinEdit = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._maxTubeWidthSpinEdit = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._minBrLengthLabel = new DevExpress.XtraEditors.LabelControl();
            this._maxTubeWidthLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupGroupBox)).BeginInit();
            this._cleanupGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._segTypesCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._segmentationPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._filtersGroupBox)).BeginInit();
            this._filtersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._parametersGroupBox)).BeginInit();
            this._parametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tubeIdGroupBox)).BeginInit();
            this._tubeIdGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._minBranchLengthSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxTubeWidthSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _cleanupGroupBox
            // 
            this._cleanupGroupBox.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._cleanupGroupBox.Appearance.Options.UseBorderColor = true;
            this._cleanupGroupBox.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._cleanupGroupBox.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._cleanupGroupBox.AppearanceCaption.Options.UseFont = true;
            this._cleanupGroupBox.AppearanceCaption.Options.UseForeColor = true;
            this._cleanupGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._cleanupGroupBox.Controls.Add(this._adjustSize);
            this._cleanupGroupBox.Controls.Add(this._adjustSizeLbl);
            this._cleanupGroupBox.Location = new System.Drawing.Point(0, 197);
            this._cleanupGroupBox.LookAndFeel.UseDefaultLookAndFeel = false;
            this._cleanupGroupBox.LookAndFeel.UseWindowsXPTheme = true;
            this._cleanupGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this._cleanupGroupBox.Name = "_cleanupGroupBox";
            this._cleanupGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this._cleanupGroupBox.Size = new System.Drawing.Size(276, 52);
            this._cleanupGroupBox.TabIndex = 1;
            this._cleanupGroupBox.Text = "Cleanup";
            this._cleanupGroupBox.UseDisabledStatePainter = false;
            // 
            // _adjustSize
            // 
            this._adjustSize.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this._adjustSize.IsFloatValue = false;
            this._adjustSize.Location = new System.Drawing.Point(177, 22);
            this._adjustSize.MaxValue = new decimal(new int[] { 10, 0, 0, 0 });
            this._adjustSize.MinValue = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this._adjustSize.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Spin;
            this._adjustSize.Name = "_adjustSize";
            this._adjustSize.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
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
            this._adjustSize.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._adjustSize.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this._adjustSize.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._adjustSize.Properties.Mask.ShowPlaceHolders = false;
            this._adjustSize.Properties.Name = "Properties";
            this._adjustSize.Properties.ValidateOnEnterKey = true;
            this._adjustSize.Size = new System.Drawing.Size(77, 24);
            this._adjustSize.TabIndex = 1;
            this._adjustSize.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // _adjustSizeLbl
            // 
            this._adjustSizeLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._adjustSizeLbl.Appearance.ForeColor = System.Drawing.Color.White;
            this._adjustSizeLbl.Location = new System.Drawing.Point(24, 26);
            this._adjustSizeLbl.Name = "_adjustSizeLbl";
            this._adjustSizeLbl.Size = new System.Drawing.Size(113, 16);
            this._adjustSizeLbl.TabIndex = 0;
            this._adjustSizeLbl.Text = "Adjust Size (pixels)";
            // 
            // _widthUniformityEditor
            // 
            this._widthUniformityEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._widthUniformityEditor.Appearance.Options.UseBackColor = true;
            this._widthUniformityEditor.Location = new System.Drawing.Point(18, 226);
            this._widthUniformityEditor.Name = "_widthUniformityEditor";
            this._widthUniformityEditor.Size = new System.Drawing.Size(275, 28);
            this._widthUniformityEditor.TabIndex = 10;
            // 
            // _lengthPerNucEditor
            // 
            this._lengthPerNucEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._lengthPerNucEditor.Appearance.Options.UseBackColor = true;
            this._lengthPerNucEditor.Location = new System.Drawing.Point(18, 318);
            this._lengthPerNucEditor.Name = "_lengthPerNucEditor";
            this._lengthPerNucEditor.Size = new System.Drawing.Size(275, 28);
            this._lengthPerNucEditor.TabIndex = 14;
            // 
            // _nucCountEditor
            // 
            this._nucCountEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._nucCountEditor.Appearance.Options.UseBackColor = true;
            this._nucCountEditor.Location = new System.Drawing.Point(18, 272);
            this._nucCountEditor.Name = "_nucCountEditor";
            this._nucCountEditor.Size = new System.Drawing.Size(275, 28);
            this._nucCountEditor.TabIndex = 12;
            // 
            // _avgTubeWidthEditor
            // 
            this._avgTubeWidthEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._avgTubeWidthEditor.Appearance.Options.UseBackColor = true;
            this._avgTubeWidthEditor.Location = new System.Drawing.Point(18, 180);
            this._avgTubeWidthEditor.Name = "_avgTubeWidthEditor";
            this._avgTubeWidthEditor.Size = new System.Drawing.Size(275, 28);
            this._avgTubeWidthEditor.TabIndex = 8;
            // 
            // _branchPtsEditor
            // 
            this._branchPtsEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._branchPtsEditor.Appearance.Options.UseBackColor = true;
            this._branchPtsEditor.Location = new System.Drawing.Point(18, 134);
            this._branchPtsEditor.Name = "_branchPtsEditor";
            this._branchPtsEditor.Size = new System.Drawing.Size(275, 28);
            this._branchPtsEditor.TabIndex = 6;
            // 
            // _intensityEditor
            // 
            this._intensityEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._intensityEditor.Appearance.Options.UseBackColor = true;
            this._intensityEditor.Location = new System.Drawing.Point(18, 88);
            this._intensityEditor.Name = "_intensityEditor";
            this._intensityEditor.Size = new System.Drawing.Size(275, 28);
            this._intensityEditor.TabIndex = 4;
            // 
            // _lengthEditor
            // 
            this._lengthEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._lengthEditor.Appearance.Options.UseBackColor = true;
            this._lengthEditor.Location = new System.Drawing.Point(18, 42);
            this._lengthEditor.Name = "_lengthEditor";
            this._lengthEditor.Size = new System.Drawing.Size(275, 28);
            this._lengthEditor.TabIndex = 1;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.DimGray;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this._segTypesCombo);
            this.panelControl1.Location = new System.Drawing.Point(27, 29);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(201, 24);
            this.panelControl1.TabIndex = 10;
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
            this._segTypesCombo.Properties.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this._segTypesCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 9.75F);
            this._segTypesCombo.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.FromArgb(51, 56, 59);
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
            // _segmentationPanel
            // 
            this._segmentationPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._segmentationPanel.Location = new System.Drawing.Point(0, 57);
            this._segmentationPanel.Name = "_segmentationPanel";
            this._segmentationPanel.Size = new System.Drawing.Size(272, 59);
            this._segmentationPanel.TabIndex = 2;
            // 
            // _filtersGroupBox
            // 
            this._filtersGroupBox.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._filtersGroupBox.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._filtersGroupBox.Appearance.ForeColor = System.Drawing.Color.White;
            this._filtersGroupBox.Appearance.Options.UseBorderColor = true;
            this._filtersGroupBox.Appearance.Options.UseFont = true;
            this._filtersGroupBox.Appearance.Options.UseForeColor = true;
            this._filtersGroupBox.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._filtersGroupBox.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._filtersGroupBox.AppearanceCaption.Options.UseFont = true;
            this._filtersGroupBox.AppearanceCaption.Options.UseForeColor = true;
            this._filtersGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._filtersGroupBox.Controls.Add(this._widthUniformityEditor);
            this._filtersGroupBox.Controls.Add(this._lengthPerNucEditor);
            this._filtersGroupBox.Controls.Add(this._nucCountEditor);
            this._filtersGroupBox.Controls.Add(this._avgTubeWidthEditor);
            this._filtersGroupBox.Controls.Add(this._branchPtsEditor);
            this._filtersGroupBox.Controls.Add(this._intensityEditor);
            this._filtersGroupBox.Controls.Add(this._lengthEditor);
            this._filtersGroupBox.Controls.Add(this._unitsLbl);
            this._filtersGroupBox.Controls.Add(this._uniformityLabel);
            this._filtersGroupBox.Controls.Add(this._avgTubeWidthLabel);
            this._filtersGroupBox.Controls.Add(this._lengthPerNucleusLbl);
            this._filtersGroupBox.Controls.Add(this._nucCountLbl);
            this._filtersGroupBox.Controls.Add(this._brPointsLabel);
            this._filtersGroupBox.Controls.Add(this._intensityLbl);
            this._filtersGroupBox.Controls.Add(this._lengthLabel);
            this._filtersGroupBox.Location = new System.Drawing.Point(0, 248);
            this._filtersGroupBox.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._filtersGroupBox.LookAndFeel.UseDefaultLookAndFeel = false;
            this._filtersGroupBox.LookAndFeel.UseWindowsXPTheme = true;
            this._filtersGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this._filtersGroupBox.Name = "_filtersGroupBox";
            this._filtersGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this._filtersGroupBox.Size = new System.Drawing.Size(300, 355);
            this._filtersGroupBox.TabIndex = 2;
            this._filtersGroupBox.Text = "Network Filters";
            this._filtersGroupBox.UseDisabledStatePainter = false;
            // 
            // _unitsLbl
            // 
            this._unitsLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._unitsLbl.Appearance.ForeColor = System.Drawing.Color.White;
            this._unitsLbl.Location = new System.Drawing.Point(119, 71);
            this._unitsLbl.Name = "_unitsLbl";
            this._unitsLbl.Size = new System.Drawing.Size(76, 16);
            this._unitsLbl.TabIndex = 3;
            this._unitsLbl.Text = "[set by code]";
            // 
            // _uniformityLabel
            // 
            this._uniformityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._uniformityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._uniformityLabel.Location = new System.Drawing.Point(27, 209);
            this._uniformityLabel.Name = "_uniformityLabel";
            this._uniformityLabel.Size = new System.Drawing.Size(132, 16);
            this._uniformityLabel.TabIndex = 9;
            this._uniformityLabel.Text = "Tube Width Uniformity:";
            // 
            // _avgTubeWidthLabel
            // 
            this._avgTubeWidthLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._avgTubeWidthLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._avgTubeWidthLabel.Location = new System.Drawing.Point(28, 163);
            this._avgTubeWidthLabel.Name = "_avgTubeWidthLabel";
            this._avgTubeWidthLabel.Size = new System.Drawing.Size(125, 16);
            this._avgTubeWidthLabel.TabIndex = 7;
            this._avgTubeWidthLabel.Text = "Avg Tube Width (µm):";
            // 
            // _lengthPerNucleusLbl
            // 
            this._lengthPerNucleusLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._lengthPerNucleusLbl.Appearance.ForeColor = System.Drawing.Color.White;
            this._lengthPerNucleusLbl.Location = new System.Drawing.Point(27, 301);
            this._lengthPerNucleusLbl.Name = "_lengthPerNucleusLbl";
            this._lengthPerNucleusLbl.Size = new System.Drawing.Size(152, 16);
            this._lengthPerNucleusLbl.TabIndex = 13;
            this._lengthPerNucleusLbl.Text = "Length Per Nucleus (mm):";
            // 
            // _nucCountLbl
            // 
            this._nucCountLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._nucCountLbl.Appearance.ForeColor = System.Drawing.Color.White;
            this._nucCountLbl.Location = new System.Drawing.Point(27, 255);
            this._nucCountLbl.Name = "_nucCountLbl";
            this._nucCountLbl.Size = new System.Drawing.Size(89, 16);
            this._nucCountLbl.TabIndex = 11;
            this._nucCountLbl.Text = "Nucleus Count:";
            // 
            // _brPointsLabel
            // 
            this._brPointsLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._brPointsLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._brPointsLabel.Location = new System.Drawing.Point(27, 117);
            this._brPointsLabel.Name = "_brPointsLabel";
            this._brPointsLabel.Size = new System.Drawing.Size(149, 16);
            this._brPointsLabel.TabIndex = 5;
            this._brPointsLabel.Text = "Number of Branch Points:";
            // 
            // _intensityLbl
            // 
            this._intensityLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._intensityLbl.Appearance.ForeColor = System.Drawing.Color.White;
            this._intensityLbl.Location = new System.Drawing.Point(27, 71);
            this._intensityLbl.Name = "_intensityLbl";
            this._intensityLbl.Size = new System.Drawing.Size(85, 16);
            this._intensityLbl.TabIndex = 2;
            this._intensityLbl.Text = "Mean Intensity";
            // 
            // _lengthLabel
            // 
            this._lengthLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._lengthLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._lengthLabel.Location = new System.Drawing.Point(27, 25);
            this._lengthLabel.Name = "_lengthLabel";
            this._lengthLabel.Size = new System.Drawing.Size(77, 16);
            this._lengthLabel.TabIndex = 0;
            this._lengthLabel.Text = "Length (mm):";
            // 
            // _parametersGroupBox
            // 
            this._parametersGroupBox.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._parametersGroupBox.Appearance.Options.UseBorderColor = true;
            this._parametersGroupBox.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._parametersGroupBox.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._parametersGroupBox.AppearanceCaption.Options.UseFont = true;
            this._parametersGroupBox.AppearanceCaption.Options.UseForeColor = true;
            this._parametersGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._parametersGroupBox.Controls.Add(this.panelControl1);
            this._parametersGroupBox.Controls.Add(this._cleanupGroupBox);
            this._parametersGroupBox.Controls.Add(this._tubeIdGroupBox);
            this._parametersGroupBox.Controls.Add(this._segmentationPanel);
            this._parametersGroupBox.Location = new System.Drawing.Point(1, -4);
            this._parametersGroupBox.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._parametersGroupBox.LookAndFeel.UseDefaultLookAndFeel = false;
            this._parametersGroupBox.LookAndFeel.UseWindowsXPTheme = true;
            this._parametersGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this._parametersGroupBox.Name = "_parametersGroupBox";
            this._parametersGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this._parametersGroupBox.Size = new System.Drawing.Size(276, 246);
            this._parametersGroupBox.TabIndex = 0;
            this._parametersGroupBox.Text = "Segmentation Type";
            this._parametersGroupBox.UseDisabledStatePainter = false;
            // 
            // _tubeIdGroupBox
            // 
            this._tubeIdGroupBox.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._tubeIdGroupBox.Appearance.Options.UseBorderColor = true;
            this._tubeIdGroupBox.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._tubeIdGroupBox.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._tubeIdGroupBox.AppearanceCaption.Options.UseFont = true;
            this._tubeIdGroupBox.AppearanceCaption.Options.UseForeColor = true;
            this._tubeIdGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._tubeIdGroupBox.Controls.Add(this._minBranchLengthSpinEdit);
            this._tubeIdGroupBox.Controls.Add(this._maxTubeWidthSpinEdit);
            this._tubeIdGroupBox.Controls.Add(this._minBrLengthLabel);
            this._tubeIdGroupBox.Controls.Add(this._maxTubeWidthLabel);
            this._tubeIdGroupBox.Location = new System.Drawing.Point(0, 120);
            this._tubeIdGroupBox.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._tubeIdGroupBox.LookAndFeel.UseDefaultLookAndFeel = false;
            this._tubeIdGroupBox.LookAndFeel.UseWindowsXPTheme = true;
            this._tubeIdGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this._tubeIdGroupBox.Name = "_tubeIdGroupBox";
            this._tubeIdGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this._tubeIdGroupBox.Size = new System.Drawing.Size(271, 78);
            this._tubeIdGroupBox.TabIndex = 3;
            this._tubeIdGroupBox.Text = "Tube Identification";
            this._tubeIdGroupBox.UseDisabledStatePainter = false;
            // 
            // _minBranchLengthSpinEdit
            // 
            this._minBranchLengthSpinEdit.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this._minBranchLengthSpinEdit.IsFloatValue = false;
            this._minBranchLengthSpinEdit.Location = new System.Drawing.Point(177, 47);
            this._minBranchLengthSpinEdit.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this._minBranchLengthSpinEdit.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this._minBranchLengthSpinEdit.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._minBranchLengthSpinEdit.Name = "_minBranchLengthSpinEdit";
            this._minBranchLengthSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._minBranchLengthSpinEdit.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._minBranchLengthSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._minBranchLengthSpinEdit.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._minBranchLengthSpinEdit.Properties.Appearance.Options.UseBackColor = true;
            this._minBranchLengthSpinEdit.Properties.Appearance.Options.UseFont = true;
            this._minBranchLengthSpinEdit.Properties.Appearance.Options.UseForeColor = true;
            this._minBranchLengthSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._minBranchLengthSpinEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._minBranchLengthSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._minBranchLengthSpinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._minBranchLengthSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            this._minBranchLengthSpinEdit.Properties.Name = "Properties";
            this._minBranchLengthSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this._minBranchLengthSpinEdit.Properties.ValidateOnEnterKey = true;
            this._minBranchLengthSpinEdit.Size = new System.Drawing.Size(77, 24);
            this._minBranchLengthSpinEdit.TabIndex = 3;
            this._minBranchLengthSpinEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // _maxTubeWidthSpinEdit
            // 
            this._maxTubeWidthSpinEdit.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this._maxTubeWidthSpinEdit.IsFloatValue = false;
            this._maxTubeWidthSpinEdit.Location = new System.Drawing.Point(177, 19);
            this._maxTubeWidthSpinEdit.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this._maxTubeWidthSpinEdit.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this._maxTubeWidthSpinEdit.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._maxTubeWidthSpinEdit.Name = "_maxTubeWidthSpinEdit";
            this._maxTubeWidthSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._maxTubeWidthSpinEdit.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._maxTubeWidthSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._maxTubeWidthSpinEdit.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._maxTubeWidthSpinEdit.Properties.Appearance.Options.UseBackColor = true;
            this._maxTubeWidthSpinEdit.Properties.Appearance.Options.UseFont = true;
            this._maxTubeWidthSpinEdit.Properties.Appearance.Options.UseForeColor = true;
            this._maxTubeWidthSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._maxTubeWidthSpinEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._maxTubeWidthSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._maxTubeWidthSpinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._maxTubeWidthSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            this._maxTubeWidthSpinEdit.Properties.Name = "Properties";
            this._maxTubeWidthSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this._maxTubeWidthSpinEdit.Properties.ValidateOnEnterKey = true;
            this._maxTubeWidthSpinEdit.Size = new System.Drawing.Size(77, 24);
            this._maxTubeWidthSpinEdit.TabIndex = 1;
            this._maxTubeWidthSpinEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // _minBrLengthLabel
            // 
            this._minBrLengthLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._minBrLengthLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._minBrLengthLabel.Location = new System.Drawing.Point(28, 52);
            this._minBrLengthLabel.Name = "_minBrLengthLabel";
            this._minBrLengthLabel.Size = new System.Drawing.Size(139, 16);
            this._minBrLengthLabel.TabIndex = 2;
            this._minBrLengthLabel.Text = "Min Branch Length (µm)";
            // 
            // _maxTubeWidthLabel
            // 
            this._maxTubeWidthLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._maxTubeWidthLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._maxTubeWidthLabel.Location = new System.Drawing.Point(28, 27);
            this._maxTubeWidthLabel.Name = "_maxTubeWidthLabel";
            this._maxTubeWidthLabel.Size = new System.Drawing.Size(125, 16);
            this._maxTubeWidthLabel.TabIndex = 0;
            this._maxTubeWidthLabel.Text = "Max Tube Width (µm)";
            // 
            // AngTubeProcDefImageChannelEditor
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._filtersGroupBox);
            this.Controls.Add(this._parametersGroupBox);
            this.Name = "AngTubeProcDefImageChannelEditor";
            this.Size = new System.Drawing.Size(300, 602);
            ((System.ComponentModel.ISupportInitialize)(this._cleanupGroupBox)).EndInit();
            this._cleanupGroupBox.ResumeLayout(false);
            this._cleanupGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._segTypesCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._segmentationPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._filtersGroupBox)).EndInit();
            this._filtersGroupBox.ResumeLayout(false);
            this._filtersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._parametersGroupBox)).EndInit();
            this._parametersGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._tubeIdGroupBox)).EndInit();
            this._tubeIdGroupBox.ResumeLayout(false);
            this._tubeIdGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._minBranchLengthSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxTubeWidthSpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl _adjustSizeLbl;
        private DevExpress.XtraEditors.GroupControl _cleanupGroupBox;
        private DevExpress.XtraEditors.GroupControl _filtersGroupBox;
        private DevExpress.XtraEditors.LabelControl _brPointsLabel;
        private DevExpress.XtraEditors.LabelControl _intensityLbl;
        private DevExpress.XtraEditors.LabelControl _lengthLabel;
        private DevExpress.XtraEditors.GroupControl _parametersGroupBox;
        private DevExpress.XtraEditors.PanelControl _segmentationPanel;
        private DevExpress.XtraEditors.GroupControl _tubeIdGroupBox;
        private DevExpress.XtraEditors.LabelControl _minBrLengthLabel;
        private DevExpress.XtraEditors.LabelControl _maxTubeWidthLabel;
        private DevExpress.XtraEditors.LabelControl _lengthPerNucleusLbl;
        private DevExpress.XtraEditors.LabelControl _nucCountLbl;
        private DevExpress.XtraEditors.LabelControl _uniformityLabel;
        private DevExpress.XtraEditors.LabelControl _avgTubeWidthLabel;
        private DevExpress.XtraEditors.LabelControl _unitsLbl;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _adjustSize;
        private Solletra.IncuCyte.Win.Analysis.Previews.Controls.SegmentationTypeComboBox _segTypesCombo;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _lengthEditor;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _intensityEditor;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _branchPtsEditor;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _widthUniformityEditor;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _lengthPerNucEditor;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _nucCountEditor;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _avgTubeWidthEditor;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _minBranchLengthSpinEdit;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _maxTubeWidthSpinEdit;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
