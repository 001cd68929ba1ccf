using System.Windows.Forms;
using DevExpress.Utils;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using SnToolTipController = Solletra.Win.Forms.SnTrackBarToolTipController;

namespace Solletra.IncuCyte.Win.Jobs.Chemotaxis {
     partial class HysteresisSegmentationEditor {
         private System.ComponentModel.IContainer components = null;

         protected override void Dispose(bool disposing) {
              if (disposing && components != null) {
                   components.Dispose();
              }
              base.Dispose(disposing);
         }

         protected override void InitializeComponent() {

              var superToolTip2 = new DevExpress.Utils.SuperToolTip();
              var toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
              var toolTipItem3 = new DevExpress.Utils.ToolTipItem();
              this._highThresholdLabel = new DevExpress.XtraEditors.LabelControl();
              this.label2 = new DevExpress.XtraEditors.LabelControl();
              this.label3 = new DevExpress.XtraEditors.LabelControl();
              this._growThresholdLabel = new DevExpress.XtraEditors.LabelControl();
              this._hysteresisFactorTrackBar = new SnSimpleTrackBarControl();
              this._highSpinEdit = new SnSpinEdit();
              this._hysteresisFactorValueLbl = new DevExpress.XtraEditors.LabelControl();
              ((System.ComponentModel.ISupportInitialize)(this._highSpinEdit.Properties)).BeginInit();
              this.SuspendLayout();
              // 
              // _highThresholdLabel
              // 
              this._highThresholdLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
              this._highThresholdLabel.Appearance.ForeColor = System.Drawing.Color.White;
              this._highThresholdLabel.Location = new System.Drawing.Point(2, 5);
              this._highThresholdLabel.Name = "_highThresholdLabel";
              this._highThresholdLabel.Size = new System.Drawing.Size(76, 16);
              this._highThresholdLabel.TabIndex = 6;
              this._highThresholdLabel.Text = "[set by code]";
              // 
              // label2
              // 
              this.label2.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
              this.label2.Appearance.ForeColor = System.Drawing.Color.White;
              this.label2.Location = new System.Drawing.Point(2, 54);
              this.label2.Name = "label2";
              this.label2.Size = new System.Drawing.Size(69, 16);
              this.label2.TabIndex = 17;
              this.label2.Text = "Background";
              // 
              // label3
              // 
              this.label3.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
              this.label3.Appearance.ForeColor = System.Drawing.Color.White;
              this.label3.Location = new System.Drawing.Point(195, 54);
              this.label3.Name = "label3";
              this.label3.Size = new System.Drawing.Size(29, 16);
              this.label3.TabIndex = 19;
              this.label3.Text = "Cells";
              // 
              // _growThresholdLabel
              // 
              this._growThresholdLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
              this._growThresholdLabel.Appearance.ForeColor = System.Drawing.Color.White;
              this._growThresholdLabel.Location = new System.Drawing.Point(2, 29);
              this._growThresholdLabel.Name = "_growThresholdLabel";
              this._growThresholdLabel.Size = new System.Drawing.Size(94, 16);
              this._growThresholdLabel.TabIndex = 16;
              this._growThresholdLabel.Text = "Grow Threshold:";
              // 
              // _hysteresisFactorTrackBar
              // 
              this._hysteresisFactorTrackBar.BackColor = System.Drawing.Color.Transparent;
              this._hysteresisFactorTrackBar.Font = new System.Drawing.Font("Arial", 9.75F);
              this._hysteresisFactorTrackBar.ForeColor = System.Drawing.Color.LightGray;
              this._hysteresisFactorTrackBar.LargeChange = 5;
              this._hysteresisFactorTrackBar.LineColor = System.Drawing.Color.DarkGray;
              this._hysteresisFactorTrackBar.Location = new System.Drawing.Point(77, 51);
              this._hysteresisFactorTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
              this._hysteresisFactorTrackBar.Name = "_hysteresisFactorTrackBar";
              this._hysteresisFactorTrackBar.ShowValueInline = false;
              this._hysteresisFactorTrackBar.ShowValueToolTip = true;
              this._hysteresisFactorTrackBar.Size = new System.Drawing.Size(118, 25);
              toolTipTitleItem3.Text = "Model Adjustment:";
              toolTipItem3.LeftIndent = 6;
              toolTipItem3.Text = "test";
              superToolTip2.Items.Add(toolTipTitleItem3);
              superToolTip2.Items.Add(toolTipItem3);
              this._hysteresisFactorTrackBar.SuperTip = superToolTip2;
              this._hysteresisFactorTrackBar.TabIndex = 18;
              this._hysteresisFactorTrackBar.ThumbColor = System.Drawing.Color.WhiteSmoke;
              this._hysteresisFactorTrackBar.TickFrequency = 1;
              this._hysteresisFactorTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
              this._hysteresisFactorTrackBar.ToolTipController = null;
              this._hysteresisFactorTrackBar.TrackBarMax = 19;
              this._hysteresisFactorTrackBar.TrackBarMin = 0;
              this._hysteresisFactorTrackBar.TrackbarThickness = 2;
              this._hysteresisFactorTrackBar.TrackbarThumbDiameter = 12;
              this._hysteresisFactorTrackBar.Value = 0;
              // 
              // _highSpinEdit
              // 
              this._highSpinEdit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
              this._highSpinEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
              this._highSpinEdit.IsFloatValue = true;
              this._highSpinEdit.Location = new System.Drawing.Point(153, 2);
              this._highSpinEdit.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
              this._highSpinEdit.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
              this._highSpinEdit.Mode = LookMode.Text;
              this._highSpinEdit.Name = "_highSpinEdit";
              this._highSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
              this._highSpinEdit.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
              this._highSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
              this._highSpinEdit.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
              this._highSpinEdit.Properties.Appearance.Options.UseBackColor = true;
              this._highSpinEdit.Properties.Appearance.Options.UseFont = true;
              this._highSpinEdit.Properties.Appearance.Options.UseForeColor = true;
              this._highSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
              this._highSpinEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
              this._highSpinEdit.Properties.Mask.EditMask = @"[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
              this._highSpinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
              this._highSpinEdit.Properties.Mask.ShowPlaceHolders = false;
              this._highSpinEdit.Properties.Name = "Properties";
              this._highSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
              this._highSpinEdit.Properties.ValidateOnEnterKey = true;
              this._highSpinEdit.Size = new System.Drawing.Size(77, 20);
              this._highSpinEdit.TabIndex = 7;
              this._highSpinEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
              // 
              // _hysteresisFactorValueLbl
              // 
              this._hysteresisFactorValueLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
              this._hysteresisFactorValueLbl.Appearance.ForeColor = System.Drawing.Color.White;
              this._hysteresisFactorValueLbl.Location = new System.Drawing.Point(102, 29);
              this._hysteresisFactorValueLbl.Name = "_hysteresisFactorValueLbl";
              this._hysteresisFactorValueLbl.Size = new System.Drawing.Size(74, 16);
              this._hysteresisFactorValueLbl.TabIndex = 20;
              this._hysteresisFactorValueLbl.Text = "[Set in code]";
              // 
              // HysteresisSegmentationEditor
              // 
              this.Appearance.BackColor = System.Drawing.Color.Transparent;
              this.Appearance.Options.UseBackColor = true;
              this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
              this.Controls.Add(this._hysteresisFactorValueLbl);
              this.Controls.Add(this._hysteresisFactorTrackBar);
              this.Controls.Add(this.label2);
              this.Controls.Add(this.label3);
              this.Controls.Add(this._growThresholdLabel);
              this.Controls.Add(this._highSpinEdit);
              this.Controls.Add(this._highThresholdLabel);
              this.Name = "HysteresisSegmentationEditor";
              this.Size = new System.Drawing.Size(230, 89);
              ((System.ComponentModel.ISupportInitialize)(this._highSpinEdit.Properties)).EndInit();
              this.ResumeLayout(false);
              this.PerformLayout();
          }

         private SnSpinEdit _highSpinEdit;
         private DevExpress.XtraEditors.LabelControl _highThresholdLabel;
         private SnSimpleTrackBarControl _hysteresisFactorTrackBar;
         private DevExpress.XtraEditors.LabelControl label2;
         private DevExpress.XtraEditors.LabelControl label3;
         private DevExpress.XtraEditors.LabelControl _growThresholdLabel;
         private DevExpress.XtraEditors.LabelControl _hysteresisFactorValueLbl;
     }
}
