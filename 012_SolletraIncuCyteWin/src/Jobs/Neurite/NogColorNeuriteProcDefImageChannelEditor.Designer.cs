namespace Solletra.IncuCyte.Win.Jobs.Neurite
{
    partial class NogColorNeuriteProcDefImageChannelEditor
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
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            this._neuriteParamsGroupBox = new DevExpress.XtraEditors.GroupControl();
            this._neuriteFineSensitivityTrackLbl = new DevExpress.XtraEditors.LabelControl();
            this._neuriteSensitivityCoarseTrackLbl = new DevExpress.XtraEditors.LabelControl();
            this._neuriteSensitivityFineInfo = new Solletra.Win.Controls.InformationBalloon();
            this._neuriteSensitivityFine = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this._neuriteSensitivityLabel = new DevExpress.XtraEditors.LabelControl();
            this._neuriteWidthInfo = new Solletra.Win.Controls.InformationBalloon();
            this._neuriteWidth = new Solletra.Win.Controls.SnComboBoxEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this._neuriteCoarseSensitivityInfoBubble = new Solletra.Win.Controls.InformationBalloon();
            this._neuriteSensitivityCoarse = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this._cleanupGroupBox = new DevExpress.XtraEditors.GroupControl();
            this._holeFill = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._adjustSize = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._minCellWidth = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._cleanUpInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._minCellWidthLabel = new DevExpress.XtraEditors.LabelControl();
            this._holeFillLabel = new DevExpress.XtraEditors.LabelControl();
            this._adjustSizeLabel = new DevExpress.XtraEditors.LabelControl();
            this.Filters = new DevExpress.XtraEditors.GroupControl();
            this._areaEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._areaLabel = new DevExpress.XtraEditors.LabelControl();
            this.Parameters = new DevExpress.XtraEditors.GroupControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this._segTypesCombo = new Solletra.IncuCyte.Win.Analysis.Previews.Controls.SegmentationTypeComboBox();
            this._segmentationInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._segmentationPanel = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this._neuriteParamsGroupBox)).BeginInit();
            this._neuriteParamsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._neuriteWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupGroupBox)).BeginInit();
            this._cleanupGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._holeFill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._minCellWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Filters)).BeginInit();
            this.Filters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Parameters)).BeginInit();
            this.Parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._segTypesCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._segmentationPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // _neuriteParamsGroupBox
            // 
            this._neuriteParamsGroupBox.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._neuriteParamsGroupBox.Appearance.Options.UseBorderColor = true;
            this._neuriteParamsGroupBox.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._neuriteParamsGroupBox.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._neuriteParamsGroupBox.AppearanceCaption.Options.UseFont = true;
            this._neuriteParamsGroupBox.AppearanceCaption.Options.UseForeColor = true;
            this._neuriteParamsGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._neuriteParamsGroupBox.Controls.Add(this._neuriteFineSensitivityTrackLbl);
            this._neuriteParamsGroupBox.Controls.Add(this._neuriteSensitivityCoarseTrackLbl);
            this._neuriteParamsGroupBox.Controls.Add(this._neuriteSensitivityFineInfo);
            this._neuriteParamsGroupBox.Controls.Add(this._neuriteSensitivityFine);
            this._neuriteParamsGroupBox.Controls.Add(this.labelControl1);
            this._neuriteParamsGroupBox.Controls.Add(this.labelControl2);
            this._neuriteParamsGroupBox.Controls.Add(this._neuriteSensitivityLabel);
            this._neuriteParamsGroupBox.Controls.Add(this._neuriteWidthInfo);
            this._neuriteParamsGroupBox.Controls.Add(this._neuriteWidth);
            this._neuriteParamsGroupBox.Controls.Add(this.label2);
            this._neuriteParamsGroupBox.Controls.Add(this._neuriteCoarseSensitivityInfoBubble);
            this._neuriteParamsGroupBox.Controls.Add(this._neuriteSensitivityCoarse);
            this._neuriteParamsGroupBox.Controls.Add(this.label6);
            this._neuriteParamsGroupBox.Controls.Add(this.label5);
            this._neuriteParamsGroupBox.Controls.Add(this.label4);
            this._neuriteParamsGroupBox.Location = new System.Drawing.Point(0, 327);
            this._neuriteParamsGroupBox.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._neuriteParamsGroupBox.LookAndFeel.UseDefaultLookAndFeel = false;
            this._neuriteParamsGroupBox.LookAndFeel.UseWindowsXPTheme = true;
            this._neuriteParamsGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this._neuriteParamsGroupBox.Name = "_neuriteParamsGroupBox";
            this._neuriteParamsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this._neuriteParamsGroupBox.Size = new System.Drawing.Size(276, 181);
            this._neuriteParamsGroupBox.TabIndex = 3;
            this._neuriteParamsGroupBox.Text = "Neurite Parameters";
            this._neuriteParamsGroupBox.UseDisabledStatePainter = false;
            // 
            // _neuriteFineSensitivityTrackLbl
            // 
            this._neuriteFineSensitivityTrackLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._neuriteFineSensitivityTrackLbl.Appearance.ForeColor = System.Drawing.Color.White;
            this._neuriteFineSensitivityTrackLbl.Location = new System.Drawing.Point(191, 92);
            this._neuriteFineSensitivityTrackLbl.Name = "_neuriteFineSensitivityTrackLbl";
            this._neuriteFineSensitivityTrackLbl.Size = new System.Drawing.Size(74, 16);
            this._neuriteFineSensitivityTrackLbl.TabIndex = 30;
            this._neuriteFineSensitivityTrackLbl.Text = "[Set in code]";
            // 
            // _neuriteSensitivityCoarseTrackLbl
            // 
            this._neuriteSensitivityCoarseTrackLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._neuriteSensitivityCoarseTrackLbl.Appearance.ForeColor = System.Drawing.Color.White;
            this._neuriteSensitivityCoarseTrackLbl.Location = new System.Drawing.Point(191, 30);
            this._neuriteSensitivityCoarseTrackLbl.Name = "_neuriteSensitivityCoarseTrackLbl";
            this._neuriteSensitivityCoarseTrackLbl.Size = new System.Drawing.Size(74, 16);
            this._neuriteSensitivityCoarseTrackLbl.TabIndex = 29;
            this._neuriteSensitivityCoarseTrackLbl.Text = "[Set in code]";
            // 
            // _neuriteSensitivityFineInfo
            // 
            this._neuriteSensitivityFineInfo.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this._neuriteSensitivityFineInfo.Appearance.Options.UseBackColor = true;
            this._neuriteSensitivityFineInfo.BalloonText = "";
            this._neuriteSensitivityFineInfo.BalloonTitle = "";
            this._neuriteSensitivityFineInfo.ContentImage = null;
            this._neuriteSensitivityFineInfo.CustomIcon = null;
            this._neuriteSensitivityFineInfo.Icon = DevExpress.Utils.ToolTipIconType.Stop;
            this._neuriteSensitivityFineInfo.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._neuriteSensitivityFineInfo.Location = new System.Drawing.Point(250, 114);
            this._neuriteSensitivityFineInfo.MaximumSize = new System.Drawing.Size(16, 16);
            this._neuriteSensitivityFineInfo.MinimumSize = new System.Drawing.Size(16, 16);
            this._neuriteSensitivityFineInfo.Name = "_neuriteSensitivityFineInfo";
            this._neuriteSensitivityFineInfo.Size = new System.Drawing.Size(16, 16);
            this._neuriteSensitivityFineInfo.TabIndex = 25;
            this._neuriteSensitivityFineInfo.Visible = false;
            // 
            // _neuriteSensitivityFine
            // 
            this._neuriteSensitivityFine.BackColor = System.Drawing.Color.Transparent;
            this._neuriteSensitivityFine.Font = new System.Drawing.Font("Arial", 9.75F);
            this._neuriteSensitivityFine.ForeColor = System.Drawing.Color.LightGray;
            this._neuriteSensitivityFine.LargeChange = 5;
            this._neuriteSensitivityFine.LineColor = System.Drawing.Color.DarkGray;
            this._neuriteSensitivityFine.Location = new System.Drawing.Point(61, 117);
            this._neuriteSensitivityFine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._neuriteSensitivityFine.Name = "_neuriteSensitivityFine";
            this._neuriteSensitivityFine.ShowValueInline = false;
            this._neuriteSensitivityFine.ShowValueToolTip = true;
            this._neuriteSensitivityFine.Size = new System.Drawing.Size(136, 33);
            toolTipTitleItem2.Text = "Neurite Sensitivity:";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this._neuriteSensitivityFine.SuperTip = superToolTip2;
            this._neuriteSensitivityFine.TabIndex = 23;
            this._neuriteSensitivityFine.ThumbColor = System.Drawing.Color.WhiteSmoke;
            this._neuriteSensitivityFine.TickFrequency = 1;
            this._neuriteSensitivityFine.TickStyle = System.Windows.Forms.TickStyle.None;
            this._neuriteSensitivityFine.ToolTipController = null;
            this._neuriteSensitivityFine.TrackBarMax = 10;
            this._neuriteSensitivityFine.TrackBarMin = 0;
            this._neuriteSensitivityFine.TrackbarThickness = 2;
            this._neuriteSensitivityFine.TrackbarThumbDiameter = 12;
            this._neuriteSensitivityFine.Value = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Location = new System.Drawing.Point(197, 123);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(29, 16);
            this.labelControl1.TabIndex = 24;
            this.labelControl1.Text = "More";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Location = new System.Drawing.Point(27, 123);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(28, 16);
            this.labelControl2.TabIndex = 22;
            this.labelControl2.Text = "Less";
            // 
            // _neuriteSensitivityLabel
            // 
            this._neuriteSensitivityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._neuriteSensitivityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._neuriteSensitivityLabel.Location = new System.Drawing.Point(27, 92);
            this._neuriteSensitivityLabel.Name = "_neuriteSensitivityLabel";
            this._neuriteSensitivityLabel.Size = new System.Drawing.Size(137, 16);
            this._neuriteSensitivityLabel.TabIndex = 21;
            this._neuriteSensitivityLabel.Text = "Neurite Fine Sensitivity:";
            // 
            // _neuriteWidthInfo
            // 
            this._neuriteWidthInfo.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this._neuriteWidthInfo.Appearance.Options.UseBackColor = true;
            this._neuriteWidthInfo.BalloonText = "";
            this._neuriteWidthInfo.BalloonTitle = "";
            this._neuriteWidthInfo.ContentImage = null;
            this._neuriteWidthInfo.CustomIcon = null;
            this._neuriteWidthInfo.Icon = DevExpress.Utils.ToolTipIconType.Stop;
            this._neuriteWidthInfo.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._neuriteWidthInfo.Location = new System.Drawing.Point(250, 159);
            this._neuriteWidthInfo.MaximumSize = new System.Drawing.Size(16, 16);
            this._neuriteWidthInfo.MinimumSize = new System.Drawing.Size(16, 16);
            this._neuriteWidthInfo.Name = "_neuriteWidthInfo";
            this._neuriteWidthInfo.Size = new System.Drawing.Size(16, 16);
            this._neuriteWidthInfo.TabIndex = 28;
            this._neuriteWidthInfo.Visible = false;
            // 
            // _neuriteWidth
            // 
            this._neuriteWidth.Location = new System.Drawing.Point(149, 155);
            this._neuriteWidth.Name = "_neuriteWidth";
            this._neuriteWidth.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._neuriteWidth.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._neuriteWidth.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._neuriteWidth.Properties.Appearance.Options.UseBackColor = true;
            this._neuriteWidth.Properties.Appearance.Options.UseFont = true;
            this._neuriteWidth.Properties.Appearance.Options.UseForeColor = true;
            this._neuriteWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._neuriteWidth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._neuriteWidth.Size = new System.Drawing.Size(77, 24);
            this._neuriteWidth.TabIndex = 27;
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label2.Appearance.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(27, 159);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 16);
            this.label2.TabIndex = 26;
            this.label2.Text = "Neurite Width (µm)";
            // 
            // _neuriteCoarseSensitivityInfoBubble
            // 
            this._neuriteCoarseSensitivityInfoBubble.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this._neuriteCoarseSensitivityInfoBubble.Appearance.Options.UseBackColor = true;
            this._neuriteCoarseSensitivityInfoBubble.BalloonText = "";
            this._neuriteCoarseSensitivityInfoBubble.BalloonTitle = "";
            this._neuriteCoarseSensitivityInfoBubble.ContentImage = null;
            this._neuriteCoarseSensitivityInfoBubble.CustomIcon = null;
            this._neuriteCoarseSensitivityInfoBubble.Icon = DevExpress.Utils.ToolTipIconType.Stop;
            this._neuriteCoarseSensitivityInfoBubble.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._neuriteCoarseSensitivityInfoBubble.Location = new System.Drawing.Point(250, 52);
            this._neuriteCoarseSensitivityInfoBubble.MaximumSize = new System.Drawing.Size(16, 16);
            this._neuriteCoarseSensitivityInfoBubble.MinimumSize = new System.Drawing.Size(16, 16);
            this._neuriteCoarseSensitivityInfoBubble.Name = "_neuriteCoarseSensitivityInfoBubble";
            this._neuriteCoarseSensitivityInfoBubble.Size = new System.Drawing.Size(16, 16);
            this._neuriteCoarseSensitivityInfoBubble.TabIndex = 20;
            this._neuriteCoarseSensitivityInfoBubble.Visible = false;
            // 
            // _neuriteSensitivityCoarse
            // 
            this._neuriteSensitivityCoarse.BackColor = System.Drawing.Color.Transparent;
            this._neuriteSensitivityCoarse.Font = new System.Drawing.Font("Arial", 9.75F);
            this._neuriteSensitivityCoarse.ForeColor = System.Drawing.Color.LightGray;
            this._neuriteSensitivityCoarse.LargeChange = 5;
            this._neuriteSensitivityCoarse.LineColor = System.Drawing.Color.DarkGray;
            this._neuriteSensitivityCoarse.Location = new System.Drawing.Point(61, 56);
            this._neuriteSensitivityCoarse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._neuriteSensitivityCoarse.Name = "_neuriteSensitivityCoarse";
            this._neuriteSensitivityCoarse.ShowValueInline = false;
            this._neuriteSensitivityCoarse.ShowValueToolTip = true;
            this._neuriteSensitivityCoarse.Size = new System.Drawing.Size(136, 27);
            this._neuriteSensitivityCoarse.SuperTip = null;
            this._neuriteSensitivityCoarse.TabIndex = 18;
            this._neuriteSensitivityCoarse.ThumbColor = System.Drawing.Color.WhiteSmoke;
            this._neuriteSensitivityCoarse.TickFrequency = 1;
            this._neuriteSensitivityCoarse.TickStyle = System.Windows.Forms.TickStyle.None;
            this._neuriteSensitivityCoarse.ToolTipController = null;
            this._neuriteSensitivityCoarse.TrackBarMax = 10;
            this._neuriteSensitivityCoarse.TrackBarMin = 0;
            this._neuriteSensitivityCoarse.TrackbarThickness = 2;
            this._neuriteSensitivityCoarse.TrackbarThumbDiameter = 12;
            this._neuriteSensitivityCoarse.Value = 10;
            // 
            // label6
            // 
            this.label6.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label6.Appearance.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(197, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 16);
            this.label6.TabIndex = 19;
            this.label6.Text = "More";
            // 
            // label5
            // 
            this.label5.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label5.Appearance.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(27, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 16);
            this.label5.TabIndex = 17;
            this.label5.Text = "Less";
            // 
            // label4
            // 
            this.label4.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label4.Appearance.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(27, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 16);
            this.label4.TabIndex = 16;
            this.label4.Text = "Neurite Coarse Sensitivity:";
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
            this._cleanupGroupBox.Controls.Add(this._holeFill);
            this._cleanupGroupBox.Controls.Add(this._adjustSize);
            this._cleanupGroupBox.Controls.Add(this._minCellWidth);
            this._cleanupGroupBox.Controls.Add(this._cleanUpInfoBalloon);
            this._cleanupGroupBox.Controls.Add(this._minCellWidthLabel);
            this._cleanupGroupBox.Controls.Add(this._holeFillLabel);
            this._cleanupGroupBox.Controls.Add(this._adjustSizeLabel);
            this._cleanupGroupBox.Location = new System.Drawing.Point(0, 128);
            this._cleanupGroupBox.LookAndFeel.UseDefaultLookAndFeel = false;
            this._cleanupGroupBox.LookAndFeel.UseWindowsXPTheme = true;
            this._cleanupGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this._cleanupGroupBox.Name = "_cleanupGroupBox";
            this._cleanupGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this._cleanupGroupBox.Size = new System.Drawing.Size(276, 111);
            this._cleanupGroupBox.TabIndex = 1;
            this._cleanupGroupBox.Text = "Cleanup";
            this._cleanupGroupBox.UseDisabledStatePainter = false;
            // 
            // _holeFill
            // 
            this._holeFill.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this._holeFill.IsFloatValue = true;
            this._holeFill.Location = new System.Drawing.Point(149, 21);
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
            this._holeFill.TabIndex = 1;
            this._holeFill.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _adjustSize
            // 
            this._adjustSize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._adjustSize.IsFloatValue = false;
            this._adjustSize.Location = new System.Drawing.Point(149, 49);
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
            this._adjustSize.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._adjustSize.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this._adjustSize.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._adjustSize.Properties.Name = "Properties";
            this._adjustSize.Properties.ValidateOnEnterKey = true;
            this._adjustSize.Size = new System.Drawing.Size(77, 24);
            this._adjustSize.TabIndex = 3;
            this._adjustSize.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // _minCellWidth
            // 
            this._minCellWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._minCellWidth.IsFloatValue = true;
            this._minCellWidth.Location = new System.Drawing.Point(149, 77);
            this._minCellWidth.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._minCellWidth.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._minCellWidth.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._minCellWidth.Name = "_minCellWidth";
            this._minCellWidth.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._minCellWidth.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._minCellWidth.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._minCellWidth.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._minCellWidth.Properties.Appearance.Options.UseBackColor = true;
            this._minCellWidth.Properties.Appearance.Options.UseFont = true;
            this._minCellWidth.Properties.Appearance.Options.UseForeColor = true;
            this._minCellWidth.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._minCellWidth.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._minCellWidth.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._minCellWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._minCellWidth.Properties.Mask.ShowPlaceHolders = false;
            this._minCellWidth.Properties.Name = "Properties";
            this._minCellWidth.Properties.NullValuePromptShowForEmptyValue = true;
            this._minCellWidth.Properties.ValidateOnEnterKey = true;
            this._minCellWidth.Size = new System.Drawing.Size(77, 24);
            this._minCellWidth.TabIndex = 5;
            this._minCellWidth.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _cleanUpInfoBalloon
            // 
            this._cleanUpInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this._cleanUpInfoBalloon.Appearance.Options.UseBackColor = true;
            this._cleanUpInfoBalloon.BalloonText = "";
            this._cleanUpInfoBalloon.BalloonTitle = "";
            this._cleanUpInfoBalloon.ContentImage = null;
            this._cleanUpInfoBalloon.CustomIcon = null;
            this._cleanUpInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Stop;
            this._cleanUpInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._cleanUpInfoBalloon.Location = new System.Drawing.Point(250, 25);
            this._cleanUpInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.Name = "_cleanUpInfoBalloon";
            this._cleanUpInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.TabIndex = 6;
            this._cleanUpInfoBalloon.Visible = false;
            // 
            // _minCellWidthLabel
            // 
            this._minCellWidthLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._minCellWidthLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._minCellWidthLabel.Location = new System.Drawing.Point(27, 82);
            this._minCellWidthLabel.Name = "_minCellWidthLabel";
            this._minCellWidthLabel.Size = new System.Drawing.Size(115, 16);
            this._minCellWidthLabel.TabIndex = 4;
            this._minCellWidthLabel.Text = "Min Cell Width (µm)";
            // 
            // _holeFillLabel
            // 
            this._holeFillLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._holeFillLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._holeFillLabel.Location = new System.Drawing.Point(27, 25);
            this._holeFillLabel.Name = "_holeFillLabel";
            this._holeFillLabel.Size = new System.Drawing.Size(81, 16);
            this._holeFillLabel.TabIndex = 0;
            this._holeFillLabel.Text = "Hole Fill (µm²)";
            // 
            // _adjustSizeLabel
            // 
            this._adjustSizeLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._adjustSizeLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._adjustSizeLabel.Location = new System.Drawing.Point(27, 53);
            this._adjustSizeLabel.Name = "_adjustSizeLabel";
            this._adjustSizeLabel.Size = new System.Drawing.Size(113, 16);
            this._adjustSizeLabel.TabIndex = 2;
            this._adjustSizeLabel.Text = "Adjust Size (pixels)";
            // 
            // Filters
            // 
            this.Filters.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.Filters.Appearance.Options.UseBorderColor = true;
            this.Filters.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this.Filters.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.Filters.AppearanceCaption.Options.UseFont = true;
            this.Filters.AppearanceCaption.Options.UseForeColor = true;
            this.Filters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.Filters.Controls.Add(this._areaEditor);
            this.Filters.Controls.Add(this._areaLabel);
            this.Filters.Location = new System.Drawing.Point(0, 239);
            this.Filters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.Filters.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Filters.LookAndFeel.UseWindowsXPTheme = true;
            this.Filters.Margin = new System.Windows.Forms.Padding(0);
            this.Filters.Name = "Filters";
            this.Filters.Padding = new System.Windows.Forms.Padding(2);
            this.Filters.Size = new System.Drawing.Size(300, 88);
            this.Filters.TabIndex = 2;
            this.Filters.Text = "Cell-Body Cluster Filters";
            this.Filters.UseDisabledStatePainter = false;
            // 
            // _areaEditor
            // 
            this._areaEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._areaEditor.Appearance.Options.UseBackColor = true;
            this._areaEditor.Location = new System.Drawing.Point(18, 43);
            this._areaEditor.Name = "_areaEditor";
            this._areaEditor.Size = new System.Drawing.Size(275, 35);
            this._areaEditor.TabIndex = 1;
            // 
            // _areaLabel
            // 
            this._areaLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._areaLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._areaLabel.Location = new System.Drawing.Point(27, 25);
            this._areaLabel.Name = "_areaLabel";
            this._areaLabel.Size = new System.Drawing.Size(65, 16);
            this._areaLabel.TabIndex = 0;
            this._areaLabel.Text = "Area (µm²):";
            // 
            // Parameters
            // 
            this.Parameters.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.Parameters.Appearance.Options.UseBorderColor = true;
            this.Parameters.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this.Parameters.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.Parameters.AppearanceCaption.Options.UseFont = true;
            this.Parameters.AppearanceCaption.Options.UseForeColor = true;
            this.Parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.Parameters.Controls.Add(this.panelControl1);
            this.Parameters.Controls.Add(this._segmentationInfoBalloon);
            this.Parameters.Controls.Add(this._segmentationPanel);
            this.Parameters.Location = new System.Drawing.Point(0, -1);
            this.Parameters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.Parameters.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Parameters.LookAndFeel.UseWindowsXPTheme = true;
            this.Parameters.Margin = new System.Windows.Forms.Padding(0);
            this.Parameters.Name = "Parameters";
            this.Parameters.Padding = new System.Windows.Forms.Padding(2);
            this.Parameters.Size = new System.Drawing.Size(276, 129);
            this.Parameters.TabIndex = 0;
            this.Parameters.Text = "Cell-Body Cluster Segmentation";
            this.Parameters.UseDisabledStatePainter = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.DimGray;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this._segTypesCombo);
            this.panelControl1.Location = new System.Drawing.Point(27, 29);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(199, 24);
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
            this._segTypesCombo.Size = new System.Drawing.Size(199, 24);
            this._segTypesCombo.TabIndex = 9;
            // 
            // _segmentationInfoBalloon
            // 
            this._segmentationInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this._segmentationInfoBalloon.Appearance.Options.UseBackColor = true;
            this._segmentationInfoBalloon.BalloonText = "";
            this._segmentationInfoBalloon.BalloonTitle = "";
            this._segmentationInfoBalloon.ContentImage = null;
            this._segmentationInfoBalloon.CustomIcon = null;
            this._segmentationInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Stop;
            this._segmentationInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._segmentationInfoBalloon.Location = new System.Drawing.Point(250, 32);
            this._segmentationInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._segmentationInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._segmentationInfoBalloon.Name = "_segmentationInfoBalloon";
            this._segmentationInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._segmentationInfoBalloon.TabIndex = 1;
            this._segmentationInfoBalloon.Visible = false;
            // 
            // _segmentationPanel
            // 
            this._segmentationPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._segmentationPanel.Location = new System.Drawing.Point(0, 61);
            this._segmentationPanel.Name = "_segmentationPanel";
            this._segmentationPanel.Size = new System.Drawing.Size(276, 64);
            this._segmentationPanel.TabIndex = 2;
            // 
            // NogColorNeuriteProcDefImageChannelEditor
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._neuriteParamsGroupBox);
            this.Controls.Add(this._cleanupGroupBox);
            this.Controls.Add(this.Filters);
            this.Controls.Add(this.Parameters);
            this.Name = "NogColorNeuriteProcDefImageChannelEditor";
            this.Size = new System.Drawing.Size(300, 518);
            ((System.ComponentModel.ISupportInitialize)(this._neuriteParamsGroupBox)).EndInit();
            this._neuriteParamsGroupBox.ResumeLayout(false);
            this._neuriteParamsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._neuriteWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupGroupBox)).EndInit();
            this._cleanupGroupBox.ResumeLayout(false);
            this._cleanupGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._holeFill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._minCellWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Filters)).EndInit();
            this.Filters.ResumeLayout(false);
            this.Filters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Parameters)).EndInit();
            this.Parameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._segTypesCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._segmentationPanel)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.LabelControl _areaLabel;
        private DevExpress.XtraEditors.GroupControl Filters;
        private Solletra.Win.Controls.InformationBalloon _segmentationInfoBalloon;
        private DevExpress.XtraEditors.GroupControl Parameters;
        private DevExpress.XtraEditors.PanelControl _segmentationPanel;
        private DevExpress.XtraEditors.GroupControl _cleanupGroupBox;
        private Controls.SnSpinEdit _adjustSize;
        private Solletra.Win.Controls.InformationBalloon _cleanUpInfoBalloon;
        private Controls.SnSpinEdit _minCellWidth;
        private DevExpress.XtraEditors.LabelControl _minCellWidthLabel;
        private DevExpress.XtraEditors.LabelControl _holeFillLabel;
        private DevExpress.XtraEditors.LabelControl _adjustSizeLabel;
        Win.Analysis.Previews.Controls.SegmentationTypeComboBox _segTypesCombo;
        private Controls.MinMaxEditor _areaEditor;
        private Controls.SnSpinEdit _holeFill;
        private DevExpress.XtraEditors.GroupControl _neuriteParamsGroupBox;
        private Solletra.Win.Controls.InformationBalloon _neuriteCoarseSensitivityInfoBubble;
        private Solletra.Win.Controls.SnSimpleTrackBarControl _neuriteSensitivityCoarse;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl label4;
        private Solletra.Win.Controls.InformationBalloon _neuriteSensitivityFineInfo;
        private Solletra.Win.Controls.SnSimpleTrackBarControl _neuriteSensitivityFine;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl _neuriteSensitivityLabel;
        private Solletra.Win.Controls.InformationBalloon _neuriteWidthInfo;
        private Solletra.Win.Controls.SnComboBoxEdit _neuriteWidth;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl _neuriteFineSensitivityTrackLbl;
        private DevExpress.XtraEditors.LabelControl _neuriteSensitivityCoarseTrackLbl;
    }
}
