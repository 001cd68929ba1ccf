using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Solletra.IncuCyte.Win.Archives.NoDbViewing {
    partial class AutoScaleKeepoutMaskConfigurator
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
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
          this._checkBoxEnabled = new DevExpress.XtraEditors.CheckEdit();
          this._panelOptions = new DevExpress.XtraEditors.PanelControl();
          this._labelSelectedColor = new DevExpress.XtraEditors.LabelControl();
          this.label2 = new DevExpress.XtraEditors.LabelControl();
          this.buttonSelectColor = new DevExpress.XtraEditors.SimpleButton();
          this._panelOutlines = new DevExpress.XtraEditors.PanelControl();
          this._labelSelectedOutlinesWidthValue = new DevExpress.XtraEditors.LabelControl();
          this.label1 = new DevExpress.XtraEditors.LabelControl();
          this._trackBarOutlinesWidth = new DevExpress.XtraEditors.TrackBarControl();
          this._checkBoxOutlines = new DevExpress.XtraEditors.CheckEdit();
          this._colorDialog = new System.Windows.Forms.ColorDialog();
          ((System.ComponentModel.ISupportInitialize)(this._checkBoxEnabled.Properties)).BeginInit();
          this._panelOptions.SuspendLayout();
          this._panelOutlines.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this._trackBarOutlinesWidth)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this._checkBoxOutlines.Properties)).BeginInit();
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
          this._checkBoxEnabled.TabIndex = 9;
          this._checkBoxEnabled.CheckedChanged += new System.EventHandler(this.OnEnabledCheckedChanged);
          // 
          // _panelOptions
          // 
          this._panelOptions.Controls.Add(this._labelSelectedColor);
          this._panelOptions.Controls.Add(this.label2);
          this._panelOptions.Controls.Add(this.buttonSelectColor);
          this._panelOptions.Controls.Add(this._panelOutlines);
          this._panelOptions.Controls.Add(this._checkBoxOutlines);
          this._panelOptions.Location = new System.Drawing.Point(4, 27);
          this._panelOptions.Name = "_panelOptions";
          this._panelOptions.Size = new System.Drawing.Size(240, 114);
          this._panelOptions.TabIndex = 10;
          // 
          // _labelSelectedColor
          // 
          this._labelSelectedColor.Location = new System.Drawing.Point(170, 90);
          this._labelSelectedColor.Name = "_labelSelectedColor";
          this._labelSelectedColor.Size = new System.Drawing.Size(0, 13);
          this._labelSelectedColor.TabIndex = 4;
          this._labelSelectedColor.Click += new System.EventHandler(this.OnSelectColorClick);
          // 
          // label2
          // 
          this.label2.Location = new System.Drawing.Point(85, 90);
          this.label2.Name = "label2";
          this.label2.Size = new System.Drawing.Size(73, 13);
          this.label2.TabIndex = 3;
          this.label2.Text = "Selected Color:";
          // 
          // buttonSelectColor
          // 
          this.buttonSelectColor.Location = new System.Drawing.Point(4, 85);
          this.buttonSelectColor.Name = "buttonSelectColor";
          this.buttonSelectColor.Size = new System.Drawing.Size(75, 23);
          this.buttonSelectColor.TabIndex = 2;
          this.buttonSelectColor.Text = "Select Color";
          this.buttonSelectColor.Click += new System.EventHandler(this.OnSelectColorClick);
          // 
          // _panelOutlines
          // 
          this._panelOutlines.Controls.Add(this._labelSelectedOutlinesWidthValue);
          this._panelOutlines.Controls.Add(this.label1);
          this._panelOutlines.Controls.Add(this._trackBarOutlinesWidth);
          this._panelOutlines.Enabled = false;
          this._panelOutlines.Location = new System.Drawing.Point(4, 28);
          this._panelOutlines.Name = "_panelOutlines";
          this._panelOutlines.Size = new System.Drawing.Size(234, 50);
          this._panelOutlines.TabIndex = 1;
          // 
          // _labelSelectedOutlinesWidthValue
          // 
          this._labelSelectedOutlinesWidthValue.Location = new System.Drawing.Point(206, 12);
          this._labelSelectedOutlinesWidthValue.Name = "_labelSelectedOutlinesWidthValue";
          this._labelSelectedOutlinesWidthValue.Size = new System.Drawing.Size(12, 13);
          this._labelSelectedOutlinesWidthValue.TabIndex = 18;
          this._labelSelectedOutlinesWidthValue.Text = "10";
          // 
          // label1
          // 
          this.label1.Location = new System.Drawing.Point(3, 12);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(74, 13);
          this.label1.TabIndex = 17;
          this.label1.Text = "Outlines Width:";
          // 
          // _trackBarOutlinesWidth
          // 
          this._trackBarOutlinesWidth.Location = new System.Drawing.Point(88, 1);
          this._trackBarOutlinesWidth.Name = "_trackBarOutlinesWidth";
          this._trackBarOutlinesWidth.Properties.Minimum = 1;
          this._trackBarOutlinesWidth.Size = new System.Drawing.Size(112, 45);
          this._trackBarOutlinesWidth.TabIndex = 16;
          this._trackBarOutlinesWidth.Value = 10;
          this._trackBarOutlinesWidth.ValueChanged += new System.EventHandler(this.OnOutlinesWidthValueChanged);
          // 
          // _checkBoxOutlines
          // 
          this._checkBoxOutlines.Location = new System.Drawing.Point(4, 4);
          this._checkBoxOutlines.Name = "_checkBoxOutlines";
          this._checkBoxOutlines.Properties.AutoWidth = true;
          this._checkBoxOutlines.Properties.Caption = "Outlines";
          this._checkBoxOutlines.Size = new System.Drawing.Size(61, 19);
          this._checkBoxOutlines.TabIndex = 0;
          this._checkBoxOutlines.CheckedChanged += new System.EventHandler(this.OnOutlinesCheckedChanged);
          // 
          // AutoScaleKeepoutMaskConfigurator
          // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.Controls.Add(this._panelOptions);
          this.Controls.Add(this._checkBoxEnabled);
          this.Name = "AutoScaleKeepoutMaskConfigurator";
          this.Size = new System.Drawing.Size(248, 146);
          ((System.ComponentModel.ISupportInitialize)(this._checkBoxEnabled.Properties)).EndInit();
          this._panelOptions.ResumeLayout(false);
          this._panelOptions.PerformLayout();
          this._panelOutlines.ResumeLayout(false);
          this._panelOutlines.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this._trackBarOutlinesWidth)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this._checkBoxOutlines.Properties)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();

        }

        #endregion

        private CheckEdit _checkBoxEnabled;
        private PanelControl _panelOptions;
        private CheckEdit _checkBoxOutlines;
        private PanelControl _panelOutlines;
        private LabelControl _labelSelectedOutlinesWidthValue;
        private LabelControl label1;
        private TrackBarControl _trackBarOutlinesWidth;
        private ColorDialog _colorDialog;
        private LabelControl _labelSelectedColor;
        private LabelControl label2;
        private SimpleButton buttonSelectColor;

    }
}
