using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Solletra.IncuCyte.Win.Archives.NoDbViewing
{
    partial class PhaseConfigurator
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            // Controls
            // ---------------------------------------------------------------------------------------------------------

            this._panelOptions = new PanelControl();
            this._labelSelectedContrastValue = new LabelControl();
            this._labelSelectedBrightnessValue = new LabelControl();
            this._labelSelectedWeightValue = new LabelControl();
            this.label3 = new LabelControl();
            this.label2 = new LabelControl();
            this.label1 = new LabelControl();
            this._trackBarContrast = new TrackBarControl();
            this._trackBarBrightness = new TrackBarControl();
            this._trackBarWeight = new TrackBarControl();
            this._checkBoxEnabled = new CheckEdit();
            this._panelOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._trackBarContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._trackBarBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._trackBarWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._checkBoxEnabled.Properties)).BeginInit();
            this.SuspendLayout();
            
            // _panelOptions
            // ---------------------------------------------------------------------------------------------------------
            
            this._panelOptions.Controls.Add(this._labelSelectedContrastValue);
            this._panelOptions.Controls.Add(this._labelSelectedBrightnessValue);
            this._panelOptions.Controls.Add(this._labelSelectedWeightValue);
            this._panelOptions.Controls.Add(this.label3);
            this._panelOptions.Controls.Add(this.label2);
            this._panelOptions.Controls.Add(this.label1);
            this._panelOptions.Controls.Add(this._trackBarContrast);
            this._panelOptions.Controls.Add(this._trackBarBrightness);
            this._panelOptions.Controls.Add(this._trackBarWeight);
            this._panelOptions.Location = new System.Drawing.Point(3, 35);
            this._panelOptions.Name = "_panelOptions";
            this._panelOptions.Size = new System.Drawing.Size(473, 157);
            this._panelOptions.TabIndex = 7;
            
            // _labelSelectedContrastValue
            // ---------------------------------------------------------------------------------------------------------
            
            this._labelSelectedContrastValue.Location = new System.Drawing.Point(334, 119);
            this._labelSelectedContrastValue.Name = "_labelSelectedContrastValue";
            this._labelSelectedContrastValue.Size = new System.Drawing.Size(6, 13);
            this._labelSelectedContrastValue.TabIndex = 13;
            this._labelSelectedContrastValue.Text = "0";
            
            // _labelSelectedBrightnessValue
            // ---------------------------------------------------------------------------------------------------------
            
            this._labelSelectedBrightnessValue.Location = new System.Drawing.Point(334, 64);
            this._labelSelectedBrightnessValue.Name = "_labelSelectedBrightnessValue";
            this._labelSelectedBrightnessValue.Size = new System.Drawing.Size(6, 13);
            this._labelSelectedBrightnessValue.TabIndex = 14;
            this._labelSelectedBrightnessValue.Text = "0";
            
            // _labelSelectedWeightValue
            // ---------------------------------------------------------------------------------------------------------
            
            this._labelSelectedWeightValue.Location = new System.Drawing.Point(334, 15);
            this._labelSelectedWeightValue.Name = "_labelSelectedWeightValue";
            this._labelSelectedWeightValue.Size = new System.Drawing.Size(6, 13);
            this._labelSelectedWeightValue.TabIndex = 15;
            this._labelSelectedWeightValue.Text = "1";
            
            // label3
            // ---------------------------------------------------------------------------------------------------------
            
            this.label3.Location = new System.Drawing.Point(3, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Contrast:";
            
            // label2
            // ---------------------------------------------------------------------------------------------------------
            
            this.label2.Location = new System.Drawing.Point(3, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Brightness:";
            
            // label1
            // ---------------------------------------------------------------------------------------------------------
            
            this.label1.Location = new System.Drawing.Point(3, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Weight:";
            
            // _trackBarContrast
            // ---------------------------------------------------------------------------------------------------------
            
            this._trackBarContrast.Location = new System.Drawing.Point(74, 106);
            this._trackBarContrast.Name = "_trackBarContrast";
            this._trackBarContrast.Properties.Minimum = -10;
            this._trackBarContrast.Size = new System.Drawing.Size(235, 45);
            this._trackBarContrast.TabIndex = 9;
            this._trackBarContrast.ValueChanged += new System.EventHandler(this.OnContrastValueChanged);
            
            // _trackBarBrightness
            // ---------------------------------------------------------------------------------------------------------
            
            this._trackBarBrightness.Location = new System.Drawing.Point(74, 55);
            this._trackBarBrightness.Name = "_trackBarBrightness";
            this._trackBarBrightness.Properties.Minimum = -10;
            this._trackBarBrightness.Size = new System.Drawing.Size(235, 45);
            this._trackBarBrightness.TabIndex = 8;
            this._trackBarBrightness.ValueChanged += new System.EventHandler(this.OnBrightnessValueChanged);
            
            // _trackBarWeight
            // ---------------------------------------------------------------------------------------------------------
            
            this._trackBarWeight.Location = new System.Drawing.Point(74, 4);
            this._trackBarWeight.Name = "_trackBarWeight";
            this._trackBarWeight.Size = new System.Drawing.Size(235, 45);
            this._trackBarWeight.TabIndex = 7;
            this._trackBarWeight.Value = 10;
            this._trackBarWeight.ValueChanged += new System.EventHandler(this.OnWeightValueChanged);
            
            // _checkBoxEnabled
            // ---------------------------------------------------------------------------------------------------------
            
            this._checkBoxEnabled.EditValue = true;
            this._checkBoxEnabled.Location = new System.Drawing.Point(3, 3);
            this._checkBoxEnabled.Name = "_checkBoxEnabled";
            this._checkBoxEnabled.Properties.AutoWidth = true;
            this._checkBoxEnabled.Properties.Caption = "Enabled";
            this._checkBoxEnabled.Size = new System.Drawing.Size(60, 19);
            this._checkBoxEnabled.TabIndex = 8;
            this._checkBoxEnabled.CheckedChanged += new System.EventHandler(this.OnEnabledCheckedChanged);
            
            // PhaseConfigurator
            // ---------------------------------------------------------------------------------------------------------
            
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._checkBoxEnabled);
            this.Controls.Add(this._panelOptions);
            this.Name = "PhaseConfigurator";
            this.Size = new System.Drawing.Size(479, 195);
            this._panelOptions.ResumeLayout(false);
            this._panelOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._trackBarContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._trackBarBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._trackBarWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._checkBoxEnabled.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Components
        // -------------------------------------------------------------------------------------------------------------

        private System.ComponentModel.IContainer components = null;

        // Controls
        // -------------------------------------------------------------------------------------------------------------

        private PanelControl _panelOptions;
        private LabelControl _labelSelectedContrastValue;
        private LabelControl _labelSelectedBrightnessValue;
        private LabelControl _labelSelectedWeightValue;
        private LabelControl label3;
        private LabelControl label2;
        private LabelControl label1;
        private TrackBarControl _trackBarContrast;
        private TrackBarControl _trackBarBrightness;
        private TrackBarControl _trackBarWeight;

        private CheckEdit _checkBoxEnabled;
    }
}
