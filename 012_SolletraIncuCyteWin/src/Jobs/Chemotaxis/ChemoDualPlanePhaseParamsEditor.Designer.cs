namespace Solletra.IncuCyte.Win.Jobs.Chemotaxis
{
    partial class ChemoDualPlanePhaseParamsEditor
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
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem116 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem117 = new DevExpress.Utils.ToolTipItem();
            this._parameters = new DevExpress.XtraEditors.GroupControl();
            this._growThresholdSliderLbl = new DevExpress.XtraEditors.LabelControl();
            this._seedThresholdSliderLbl = new DevExpress.XtraEditors.LabelControl();
            this._thresholdInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._HysteresisFactorTrackBar = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this._poreSizeInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this._poreSizeSpinEdit = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this._highThresholdTrackBar = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._parameters)).BeginInit();
            this._parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._poreSizeSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _parameters
            // 
            this._parameters.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._parameters.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._parameters.AppearanceCaption.Options.UseFont = true;
            this._parameters.AppearanceCaption.Options.UseForeColor = true;
            this._parameters.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._parameters.Appearance.Options.UseBorderColor = true;
            this._parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._parameters.Controls.Add(this._growThresholdSliderLbl);
            this._parameters.Controls.Add(this._seedThresholdSliderLbl);
            this._parameters.Controls.Add(this._thresholdInfoBalloon);
            this._parameters.Controls.Add(this._HysteresisFactorTrackBar);
            this._parameters.Controls.Add(this._poreSizeInfoBalloon);
            this._parameters.Controls.Add(this.label2);
            this._parameters.Controls.Add(this.label3);
            this._parameters.Controls.Add(this.label7);
            this._parameters.Controls.Add(this._poreSizeSpinEdit);
            this._parameters.Controls.Add(this.label1);
            this._parameters.Controls.Add(this._highThresholdTrackBar);
            this._parameters.Controls.Add(this.label6);
            this._parameters.Controls.Add(this.label5);
            this._parameters.Controls.Add(this.label4);
            this._parameters.Location = new System.Drawing.Point(0, -3);
            this._parameters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._parameters.LookAndFeel.UseDefaultLookAndFeel = false;
            this._parameters.LookAndFeel.UseWindowsXPTheme = true;
            this._parameters.Margin = new System.Windows.Forms.Padding(2);
            this._parameters.MinimumSize = new System.Drawing.Size(0, 170);
            this._parameters.Name = "_parameters";
            this._parameters.Padding = new System.Windows.Forms.Padding(2);
            this._parameters.Size = new System.Drawing.Size(283, 170);
            this._parameters.TabIndex = 10;
            this._parameters.Text = "Parameters";
            this._parameters.UseDisabledStatePainter = false;
            // 
            // _growThresholdSliderLbl
            // 
            this._growThresholdSliderLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._growThresholdSliderLbl.Appearance.ForeColor = System.Drawing.Color.White;
            this._growThresholdSliderLbl.Location = new System.Drawing.Point(128, 81);
            this._growThresholdSliderLbl.Name = "_growThresholdSliderLbl";
            this._growThresholdSliderLbl.Size = new System.Drawing.Size(72, 16);
            this._growThresholdSliderLbl.TabIndex = 19;
            this._growThresholdSliderLbl.Text = "[set in code]";
            // 
            // _seedThresholdSliderLbl
            // 
            this._seedThresholdSliderLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._seedThresholdSliderLbl.Appearance.ForeColor = System.Drawing.Color.White;
            this._seedThresholdSliderLbl.Location = new System.Drawing.Point(128, 25);
            this._seedThresholdSliderLbl.Name = "_seedThresholdSliderLbl";
            this._seedThresholdSliderLbl.Size = new System.Drawing.Size(72, 16);
            this._seedThresholdSliderLbl.TabIndex = 18;
            this._seedThresholdSliderLbl.Text = "[set in code]";
            // 
            // _thresholdInfoBalloon
            // 
            this._thresholdInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this._thresholdInfoBalloon.Appearance.Options.UseBackColor = true;
            this._thresholdInfoBalloon.BalloonText = "";
            this._thresholdInfoBalloon.BalloonTitle = "";
            this._thresholdInfoBalloon.ContentImage = null;
            this._thresholdInfoBalloon.CustomIcon = null;
            this._thresholdInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._thresholdInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._thresholdInfoBalloon.Location = new System.Drawing.Point(224, 25);
            this._thresholdInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._thresholdInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._thresholdInfoBalloon.Name = "_thresholdInfoBalloon";
            this._thresholdInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._thresholdInfoBalloon.TabIndex = 17;
            this._thresholdInfoBalloon.Visible = false;
            // 
            // _HysteresisFactorTrackBar
            // 
            this._HysteresisFactorTrackBar.BackColor = System.Drawing.Color.Transparent;
            this._HysteresisFactorTrackBar.Font = new System.Drawing.Font("Arial", 9.75F);
            this._HysteresisFactorTrackBar.ForeColor = System.Drawing.Color.LightGray;
            this._HysteresisFactorTrackBar.LargeChange = 5;
            this._HysteresisFactorTrackBar.LineColor = System.Drawing.Color.DarkGray;
            this._HysteresisFactorTrackBar.Location = new System.Drawing.Point(103, 100);
            this._HysteresisFactorTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._HysteresisFactorTrackBar.Name = "_HysteresisFactorTrackBar";
            this._HysteresisFactorTrackBar.ShowValueInline = false;
            this._HysteresisFactorTrackBar.ShowValueToolTip = true;
            this._HysteresisFactorTrackBar.Size = new System.Drawing.Size(123, 31);
            toolTipTitleItem12.Text = "Model Adjustment:";
            toolTipItem116.LeftIndent = 6;
            toolTipItem116.Text = "test";
            superToolTip12.Items.Add(toolTipTitleItem12);
            superToolTip12.Items.Add(toolTipItem116);
            this._HysteresisFactorTrackBar.SuperTip = superToolTip12;
            this._HysteresisFactorTrackBar.TabIndex = 14;
            this._HysteresisFactorTrackBar.ThumbColor = System.Drawing.Color.WhiteSmoke;
            this._HysteresisFactorTrackBar.TickFrequency = 1;
            this._HysteresisFactorTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this._HysteresisFactorTrackBar.ToolTipController = null;
            this._HysteresisFactorTrackBar.TrackBarMax = 19;
            this._HysteresisFactorTrackBar.TrackBarMin = 0;
            this._HysteresisFactorTrackBar.TrackbarThickness = 2;
            this._HysteresisFactorTrackBar.TrackbarThumbDiameter = 12;
            this._HysteresisFactorTrackBar.Value = 0;
            // 
            // _poreSizeInfoBalloon
            // 
            this._poreSizeInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this._poreSizeInfoBalloon.Appearance.Options.UseBackColor = true;
            this._poreSizeInfoBalloon.BalloonText = "";
            this._poreSizeInfoBalloon.BalloonTitle = "";
            this._poreSizeInfoBalloon.ContentImage = null;
            this._poreSizeInfoBalloon.CustomIcon = null;
            this._poreSizeInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._poreSizeInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._poreSizeInfoBalloon.Location = new System.Drawing.Point(6, 143);
            this._poreSizeInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._poreSizeInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._poreSizeInfoBalloon.Name = "_poreSizeInfoBalloon";
            this._poreSizeInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._poreSizeInfoBalloon.TabIndex = 16;
            this._poreSizeInfoBalloon.Visible = false;
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label2.Appearance.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(27, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 16);
            this.label2.TabIndex = 13;
            this.label2.Text = "Background";
            // 
            // label3
            // 
            this.label3.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label3.Appearance.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(226, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 16);
            this.label3.TabIndex = 15;
            this.label3.Text = "Cells";
            // 
            // label7
            // 
            this.label7.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label7.Appearance.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(27, 81);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 16);
            this.label7.TabIndex = 11;
            this.label7.Text = "Grow Threshold:";
            // 
            // _poreSizeSpinEdit
            // 
            this._poreSizeSpinEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._poreSizeSpinEdit.IsFloatValue = false;
            this._poreSizeSpinEdit.Location = new System.Drawing.Point(209, 139);
            this._poreSizeSpinEdit.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this._poreSizeSpinEdit.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._poreSizeSpinEdit.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Spin;
            this._poreSizeSpinEdit.Name = "_poreSizeSpinEdit";
            this._poreSizeSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._poreSizeSpinEdit.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._poreSizeSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._poreSizeSpinEdit.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._poreSizeSpinEdit.Properties.Appearance.Options.UseBackColor = true;
            this._poreSizeSpinEdit.Properties.Appearance.Options.UseFont = true;
            this._poreSizeSpinEdit.Properties.Appearance.Options.UseForeColor = true;
            this._poreSizeSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._poreSizeSpinEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._poreSizeSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._poreSizeSpinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._poreSizeSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            this._poreSizeSpinEdit.Properties.Name = "Properties";
            this._poreSizeSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this._poreSizeSpinEdit.Properties.ValidateOnEnterKey = true;
            this._poreSizeSpinEdit.Size = new System.Drawing.Size(63, 24);
            this._poreSizeSpinEdit.TabIndex = 10;
            this._poreSizeSpinEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label1.Appearance.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(27, 143);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 16);
            this.label1.TabIndex = 9;
            this.label1.Text = "Pore Size Adjustment (pixels)";
            // 
            // _highThresholdTrackBar
            // 
            this._highThresholdTrackBar.BackColor = System.Drawing.Color.Transparent;
            this._highThresholdTrackBar.Font = new System.Drawing.Font("Arial", 9.75F);
            this._highThresholdTrackBar.ForeColor = System.Drawing.Color.LightGray;
            this._highThresholdTrackBar.LargeChange = 5;
            this._highThresholdTrackBar.LineColor = System.Drawing.Color.DarkGray;
            this._highThresholdTrackBar.Location = new System.Drawing.Point(103, 45);
            this._highThresholdTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._highThresholdTrackBar.Name = "_highThresholdTrackBar";
            this._highThresholdTrackBar.ShowValueInline = false;
            this._highThresholdTrackBar.ShowValueToolTip = true;
            this._highThresholdTrackBar.Size = new System.Drawing.Size(123, 31);
            toolTipTitleItem13.Text = "Model Adjustment:";
            toolTipItem117.LeftIndent = 6;
            toolTipItem117.Text = "test";
            superToolTip13.Items.Add(toolTipTitleItem13);
            superToolTip13.Items.Add(toolTipItem117);
            this._highThresholdTrackBar.SuperTip = superToolTip13;
            this._highThresholdTrackBar.TabIndex = 7;
            this._highThresholdTrackBar.ThumbColor = System.Drawing.Color.WhiteSmoke;
            this._highThresholdTrackBar.TickFrequency = 1;
            this._highThresholdTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this._highThresholdTrackBar.ToolTipController = null;
            this._highThresholdTrackBar.TrackBarMax = 20;
            this._highThresholdTrackBar.TrackBarMin = 0;
            this._highThresholdTrackBar.TrackbarThickness = 2;
            this._highThresholdTrackBar.TrackbarThumbDiameter = 12;
            this._highThresholdTrackBar.Value = 0;
            // 
            // label6
            // 
            this.label6.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label6.Appearance.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(27, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "Background";
            // 
            // label5
            // 
            this.label5.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label5.Appearance.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(226, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "Cells";
            // 
            // label4
            // 
            this.label4.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label4.Appearance.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(27, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "Seed Threshold:";
            // 
            // ChemoDualPlanePhaseParamsEditor
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._parameters);
            this.MinimumSize = new System.Drawing.Size(0, 170);
            this.Name = "ChemoDualPlanePhaseParamsEditor";
            this.Size = new System.Drawing.Size(283, 170);
            ((System.ComponentModel.ISupportInitialize)(this._parameters)).EndInit();
            this._parameters.ResumeLayout(false);
            this._parameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._poreSizeSpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl _parameters;
        private Controls.SnSpinEdit _poreSizeSpinEdit;
        private DevExpress.XtraEditors.LabelControl label1;
        private Solletra.Win.Controls.SnSimpleTrackBarControl _highThresholdTrackBar;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl label4;
        private Solletra.Win.Controls.SnSimpleTrackBarControl _HysteresisFactorTrackBar;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label7;
        private Solletra.Win.Controls.InformationBalloon _thresholdInfoBalloon;
        private Solletra.Win.Controls.InformationBalloon _poreSizeInfoBalloon;
        private DevExpress.XtraEditors.LabelControl _growThresholdSliderLbl;
        private DevExpress.XtraEditors.LabelControl _seedThresholdSliderLbl;
    }
}
