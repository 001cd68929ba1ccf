namespace Solletra.IncuCyte.Win.Archives.NoDbViewing
{
    using DevExpress.XtraEditors;

    partial class FlrConfigurator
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
            this._checkBoxEnabled = new DevExpress.XtraEditors.CheckEdit();
            this._panelOptions = new DevExpress.XtraEditors.PanelControl();
            this._textBoxConversionScale = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this._textBoxConversionBias = new DevExpress.XtraEditors.TextEdit();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this._textBoxLowDisplayCalibrationRange = new DevExpress.XtraEditors.TextEdit();
            this._textBoxHighDisplayCalibrationRange = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this._textBoxLowAutoScaleThreshold = new DevExpress.XtraEditors.TextEdit();
            this._textBoxHighAutoScaleThreshold = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this._panelAutoScale = new DevExpress.XtraEditors.PanelControl();
            this._textBoxMaximumAutoScaleIntensity = new DevExpress.XtraEditors.TextEdit();
            this._textBoxMinimumAutoScaleIntensity = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this._checkBoxAutoScale = new DevExpress.XtraEditors.CheckEdit();
            this._labelSelectedColor = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.buttonSelectColor = new DevExpress.XtraEditors.SimpleButton();
            this._labelSelectedWeightValue = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this._trackBarWeight = new DevExpress.XtraEditors.TrackBarControl();
            this._panelBackgroundSubstraction = new DevExpress.XtraEditors.PanelControl();
            this._radioButtonUseBackgroundSubstraction = new DevExpress.XtraEditors.CheckEdit();
            this._radioButtonUseOriginal = new DevExpress.XtraEditors.CheckEdit();
            this._colorDialog = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this._checkBoxEnabled.Properties)).BeginInit();
            this._panelOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxConversionScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxConversionBias.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxLowDisplayCalibrationRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxHighDisplayCalibrationRange.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxLowAutoScaleThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxHighAutoScaleThreshold.Properties)).BeginInit();
            this._panelAutoScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxMaximumAutoScaleIntensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxMinimumAutoScaleIntensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._checkBoxAutoScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._trackBarWeight)).BeginInit();
            this._panelBackgroundSubstraction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._radioButtonUseBackgroundSubstraction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._radioButtonUseOriginal.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _checkBoxEnabled
            // 
            this._checkBoxEnabled.EditValue = true;
            this._checkBoxEnabled.Location = new System.Drawing.Point(3, 3);
            this._checkBoxEnabled.Name = "_checkBoxEnabled";
            this._checkBoxEnabled.Properties.AutoWidth = true;
            this._checkBoxEnabled.Properties.Caption = "Enabled";
            this._checkBoxEnabled.Size = new System.Drawing.Size(60, 19);
            this._checkBoxEnabled.TabIndex = 10;
            this._checkBoxEnabled.CheckedChanged += new System.EventHandler(this.OnEnabledCheckedChanged);
            // 
            // _panelOptions
            // 
            this._panelOptions.Controls.Add(this._textBoxConversionScale);
            this._panelOptions.Controls.Add(this.label10);
            this._panelOptions.Controls.Add(this._textBoxConversionBias);
            this._panelOptions.Controls.Add(this.groupBox2);
            this._panelOptions.Controls.Add(this.label9);
            this._panelOptions.Controls.Add(this.groupBox1);
            this._panelOptions.Controls.Add(this._panelAutoScale);
            this._panelOptions.Controls.Add(this._checkBoxAutoScale);
            this._panelOptions.Controls.Add(this._labelSelectedColor);
            this._panelOptions.Controls.Add(this.label2);
            this._panelOptions.Controls.Add(this.buttonSelectColor);
            this._panelOptions.Controls.Add(this._labelSelectedWeightValue);
            this._panelOptions.Controls.Add(this.label1);
            this._panelOptions.Controls.Add(this._trackBarWeight);
            this._panelOptions.Controls.Add(this._panelBackgroundSubstraction);
            this._panelOptions.Location = new System.Drawing.Point(3, 26);
            this._panelOptions.Name = "_panelOptions";
            this._panelOptions.Size = new System.Drawing.Size(217, 333);
            this._panelOptions.TabIndex = 11;
            // 
            // _textBoxConversionScale
            // 
            this._textBoxConversionScale.Location = new System.Drawing.Point(108, 310);
            this._textBoxConversionScale.Name = "_textBoxConversionScale";
            this._textBoxConversionScale.Size = new System.Drawing.Size(64, 20);
            this._textBoxConversionScale.TabIndex = 36;
            this._textBoxConversionScale.Leave += new System.EventHandler(this.OnConversionScaleLeave);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(9, 313);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 13);
            this.label10.TabIndex = 35;
            this.label10.Text = "Conversion Scale:";
            // 
            // _textBoxConversionBias
            // 
            this._textBoxConversionBias.Location = new System.Drawing.Point(108, 284);
            this._textBoxConversionBias.Name = "_textBoxConversionBias";
            this._textBoxConversionBias.Size = new System.Drawing.Size(64, 20);
            this._textBoxConversionBias.TabIndex = 34;
            this._textBoxConversionBias.Leave += new System.EventHandler(this.OnConversionBiasLeave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._textBoxLowDisplayCalibrationRange);
            this.groupBox2.Controls.Add(this._textBoxHighDisplayCalibrationRange);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Location = new System.Drawing.Point(3, 234);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(211, 47);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Display Calibration Range";
            // 
            // _textBoxLowDisplayCalibrationRange
            // 
            this._textBoxLowDisplayCalibrationRange.Location = new System.Drawing.Point(39, 22);
            this._textBoxLowDisplayCalibrationRange.Name = "_textBoxLowDisplayCalibrationRange";
            this._textBoxLowDisplayCalibrationRange.Size = new System.Drawing.Size(64, 20);
            this._textBoxLowDisplayCalibrationRange.TabIndex = 31;
            this._textBoxLowDisplayCalibrationRange.Leave += new System.EventHandler(this.OnLowDisplayCalibrationRange);
            // 
            // _textBoxHighDisplayCalibrationRange
            // 
            this._textBoxHighDisplayCalibrationRange.Location = new System.Drawing.Point(140, 22);
            this._textBoxHighDisplayCalibrationRange.Name = "_textBoxHighDisplayCalibrationRange";
            this._textBoxHighDisplayCalibrationRange.Size = new System.Drawing.Size(64, 20);
            this._textBoxHighDisplayCalibrationRange.TabIndex = 32;
            this._textBoxHighDisplayCalibrationRange.Leave += new System.EventHandler(this.OnHighDisplayCalibrationRange);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 13);
            this.label7.TabIndex = 29;
            this.label7.Text = "Low:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(106, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 13);
            this.label8.TabIndex = 30;
            this.label8.Text = "Max:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(9, 287);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 13);
            this.label9.TabIndex = 33;
            this.label9.Text = "Conversion Bias:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._textBoxLowAutoScaleThreshold);
            this.groupBox1.Controls.Add(this._textBoxHighAutoScaleThreshold);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(3, 181);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(211, 47);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Auto Scale Threshold";
            // 
            // _textBoxLowAutoScaleThreshold
            // 
            this._textBoxLowAutoScaleThreshold.Location = new System.Drawing.Point(39, 22);
            this._textBoxLowAutoScaleThreshold.Name = "_textBoxLowAutoScaleThreshold";
            this._textBoxLowAutoScaleThreshold.Size = new System.Drawing.Size(64, 20);
            this._textBoxLowAutoScaleThreshold.TabIndex = 31;
            this._textBoxLowAutoScaleThreshold.Leave += new System.EventHandler(this.OnLowAutoScaleThresholdLeave);
            // 
            // _textBoxHighAutoScaleThreshold
            // 
            this._textBoxHighAutoScaleThreshold.Location = new System.Drawing.Point(140, 22);
            this._textBoxHighAutoScaleThreshold.Name = "_textBoxHighAutoScaleThreshold";
            this._textBoxHighAutoScaleThreshold.Size = new System.Drawing.Size(64, 20);
            this._textBoxHighAutoScaleThreshold.TabIndex = 32;
            this._textBoxHighAutoScaleThreshold.Leave += new System.EventHandler(this.OnHighAutoScaleThresholdLeave);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "Low:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(106, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 13);
            this.label5.TabIndex = 30;
            this.label5.Text = "Max:";
            // 
            // _panelAutoScale
            // 
            this._panelAutoScale.Controls.Add(this._textBoxMaximumAutoScaleIntensity);
            this._panelAutoScale.Controls.Add(this._textBoxMinimumAutoScaleIntensity);
            this._panelAutoScale.Controls.Add(this.label4);
            this._panelAutoScale.Controls.Add(this.label3);
            this._panelAutoScale.Location = new System.Drawing.Point(6, 144);
            this._panelAutoScale.Name = "_panelAutoScale";
            this._panelAutoScale.Size = new System.Drawing.Size(208, 31);
            this._panelAutoScale.TabIndex = 23;
            // 
            // _textBoxMaximumAutoScaleIntensity
            // 
            this._textBoxMaximumAutoScaleIntensity.Location = new System.Drawing.Point(137, 2);
            this._textBoxMaximumAutoScaleIntensity.Name = "_textBoxMaximumAutoScaleIntensity";
            this._textBoxMaximumAutoScaleIntensity.Size = new System.Drawing.Size(64, 20);
            this._textBoxMaximumAutoScaleIntensity.TabIndex = 28;
            this._textBoxMaximumAutoScaleIntensity.Leave += new System.EventHandler(this.OnMaximumAutoScaleIntensityLeave);
            // 
            // _textBoxMinimumAutoScaleIntensity
            // 
            this._textBoxMinimumAutoScaleIntensity.Location = new System.Drawing.Point(36, 2);
            this._textBoxMinimumAutoScaleIntensity.Name = "_textBoxMinimumAutoScaleIntensity";
            this._textBoxMinimumAutoScaleIntensity.Size = new System.Drawing.Size(64, 20);
            this._textBoxMinimumAutoScaleIntensity.TabIndex = 27;
            this._textBoxMinimumAutoScaleIntensity.Leave += new System.EventHandler(this.OnMinimumAutoScaleIntensityLeave);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(103, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 13);
            this.label4.TabIndex = 26;
            this.label4.Text = "Max:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Min:";
            // 
            // _checkBoxAutoScale
            // 
            this._checkBoxAutoScale.Location = new System.Drawing.Point(6, 120);
            this._checkBoxAutoScale.Name = "_checkBoxAutoScale";
            this._checkBoxAutoScale.Properties.AutoWidth = true;
            this._checkBoxAutoScale.Properties.Caption = "Auto Scale";
            this._checkBoxAutoScale.Size = new System.Drawing.Size(73, 19);
            this._checkBoxAutoScale.TabIndex = 22;
            this._checkBoxAutoScale.CheckedChanged += new System.EventHandler(this.OnAutoScaleCheckedChanged);
            // 
            // _labelSelectedColor
            // 
            this._labelSelectedColor.Location = new System.Drawing.Point(172, 95);
            this._labelSelectedColor.Name = "_labelSelectedColor";
            this._labelSelectedColor.Size = new System.Drawing.Size(0, 13);
            this._labelSelectedColor.TabIndex = 21;
            this._labelSelectedColor.Click += new System.EventHandler(this.OnSelectColorClicked);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(87, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Selected Color:";
            // 
            // buttonSelectColor
            // 
            this.buttonSelectColor.Location = new System.Drawing.Point(6, 90);
            this.buttonSelectColor.Name = "buttonSelectColor";
            this.buttonSelectColor.Size = new System.Drawing.Size(75, 23);
            this.buttonSelectColor.TabIndex = 19;
            this.buttonSelectColor.Text = "Select Color";
            this.buttonSelectColor.Click += new System.EventHandler(this.OnSelectColorClicked);
            // 
            // _labelSelectedWeightValue
            // 
            this._labelSelectedWeightValue.Location = new System.Drawing.Point(192, 50);
            this._labelSelectedWeightValue.Name = "_labelSelectedWeightValue";
            this._labelSelectedWeightValue.Size = new System.Drawing.Size(16, 13);
            this._labelSelectedWeightValue.TabIndex = 18;
            this._labelSelectedWeightValue.Text = "1,0";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Weight:";
            // 
            // _trackBarWeight
            // 
            this._trackBarWeight.Location = new System.Drawing.Point(74, 39);
            this._trackBarWeight.Name = "_trackBarWeight";
            this._trackBarWeight.Size = new System.Drawing.Size(112, 45);
            this._trackBarWeight.TabIndex = 16;
            this._trackBarWeight.Value = 10;
            this._trackBarWeight.ValueChanged += new System.EventHandler(this.OnWeightValueChanged);
            // 
            // _panelBackgroundSubstraction
            // 
            this._panelBackgroundSubstraction.Controls.Add(this._radioButtonUseBackgroundSubstraction);
            this._panelBackgroundSubstraction.Controls.Add(this._radioButtonUseOriginal);
            this._panelBackgroundSubstraction.Location = new System.Drawing.Point(0, 0);
            this._panelBackgroundSubstraction.Name = "_panelBackgroundSubstraction";
            this._panelBackgroundSubstraction.Size = new System.Drawing.Size(216, 26);
            this._panelBackgroundSubstraction.TabIndex = 12;
            // 
            // _radioButtonUseBackgroundSubstraction
            // 
            this._radioButtonUseBackgroundSubstraction.Location = new System.Drawing.Point(69, 3);
            this._radioButtonUseBackgroundSubstraction.Name = "_radioButtonUseBackgroundSubstraction";
            this._radioButtonUseBackgroundSubstraction.Properties.AutoWidth = true;
            this._radioButtonUseBackgroundSubstraction.Properties.Caption = "Background Substraction";
            this._radioButtonUseBackgroundSubstraction.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._radioButtonUseBackgroundSubstraction.Properties.RadioGroupIndex = 0;
            this._radioButtonUseBackgroundSubstraction.Size = new System.Drawing.Size(141, 19);
            this._radioButtonUseBackgroundSubstraction.TabIndex = 1;
            this._radioButtonUseBackgroundSubstraction.CheckedChanged += new System.EventHandler(this.OnUseBackgroundSubtractionCheckedChanged);
            // 
            // _radioButtonUseOriginal
            // 
            this._radioButtonUseOriginal.Location = new System.Drawing.Point(3, 3);
            this._radioButtonUseOriginal.Name = "_radioButtonUseOriginal";
            this._radioButtonUseOriginal.Properties.AutoWidth = true;
            this._radioButtonUseOriginal.Properties.Caption = "Original";
            this._radioButtonUseOriginal.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._radioButtonUseOriginal.Properties.RadioGroupIndex = 0;
            this._radioButtonUseOriginal.Size = new System.Drawing.Size(58, 19);
            this._radioButtonUseOriginal.TabIndex = 0;
            // 
            // FlrConfigurator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._panelOptions);
            this.Controls.Add(this._checkBoxEnabled);
            this.Name = "FlrConfigurator";
            this.Size = new System.Drawing.Size(222, 362);
            ((System.ComponentModel.ISupportInitialize)(this._checkBoxEnabled.Properties)).EndInit();
            this._panelOptions.ResumeLayout(false);
            this._panelOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxConversionScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxConversionBias.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxLowDisplayCalibrationRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxHighDisplayCalibrationRange.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxLowAutoScaleThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxHighAutoScaleThreshold.Properties)).EndInit();
            this._panelAutoScale.ResumeLayout(false);
            this._panelAutoScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxMaximumAutoScaleIntensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxMinimumAutoScaleIntensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._checkBoxAutoScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._trackBarWeight)).EndInit();
            this._panelBackgroundSubstraction.ResumeLayout(false);
            this._panelBackgroundSubstraction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._radioButtonUseBackgroundSubstraction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._radioButtonUseOriginal.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit _checkBoxEnabled;
        private DevExpress.XtraEditors.PanelControl _panelOptions;
        private DevExpress.XtraEditors.LabelControl _labelSelectedWeightValue;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TrackBarControl _trackBarWeight;
        private DevExpress.XtraEditors.LabelControl _labelSelectedColor;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.SimpleButton buttonSelectColor;
        private DevExpress.XtraEditors.CheckEdit _checkBoxAutoScale;
        private DevExpress.XtraEditors.PanelControl _panelAutoScale;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.TextEdit _textBoxMaximumAutoScaleIntensity;
        private DevExpress.XtraEditors.TextEdit _textBoxMinimumAutoScaleIntensity;
        private DevExpress.XtraEditors.TextEdit _textBoxConversionScale;
        private DevExpress.XtraEditors.LabelControl label10;
        private DevExpress.XtraEditors.TextEdit _textBoxConversionBias;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.TextEdit _textBoxLowDisplayCalibrationRange;
        private DevExpress.XtraEditors.TextEdit _textBoxHighDisplayCalibrationRange;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.TextEdit _textBoxLowAutoScaleThreshold;
        private DevExpress.XtraEditors.TextEdit _textBoxHighAutoScaleThreshold;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.LabelControl label5;
        private System.Windows.Forms.ColorDialog _colorDialog;
        private DevExpress.XtraEditors.PanelControl _panelBackgroundSubstraction;
        private DevExpress.XtraEditors.CheckEdit _radioButtonUseBackgroundSubstraction;
        private DevExpress.XtraEditors.CheckEdit _radioButtonUseOriginal;
    }
}
