using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace Solletra.IncuCyte.Win.Jobs.SegmentColor
{
    partial class FixedThresoldSegmentationEditorControl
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
            this._thresholdSpinEdit = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._fixedThresholdLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._thresholdSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _thresholdSpinEdit
            // 
            this._thresholdSpinEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._thresholdSpinEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._thresholdSpinEdit.IsFloatValue = true;
            this._thresholdSpinEdit.Location = new System.Drawing.Point(147, -1);
            this._thresholdSpinEdit.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._thresholdSpinEdit.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._thresholdSpinEdit.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._thresholdSpinEdit.Name = "_thresholdSpinEdit";
            this._thresholdSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._thresholdSpinEdit.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._thresholdSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._thresholdSpinEdit.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._thresholdSpinEdit.Properties.Appearance.Options.UseBackColor = true;
            this._thresholdSpinEdit.Properties.Appearance.Options.UseFont = true;
            this._thresholdSpinEdit.Properties.Appearance.Options.UseForeColor = true;
            this._thresholdSpinEdit.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
            this._thresholdSpinEdit.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this._thresholdSpinEdit.Properties.Mask.EditMask = @"[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._thresholdSpinEdit.Properties.Mask.MaskType = MaskType.RegEx;
            this._thresholdSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            this._thresholdSpinEdit.Properties.Name = "Properties";
            this._thresholdSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this._thresholdSpinEdit.Properties.ValidateOnEnterKey = true;
            this._thresholdSpinEdit.Size = new System.Drawing.Size(77, 24);
            this._thresholdSpinEdit.TabIndex = 1;
            this._thresholdSpinEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _fixedThresholdLabel
            // 
            this._fixedThresholdLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._fixedThresholdLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._fixedThresholdLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._fixedThresholdLabel.Appearance.Options.UseFont = true;
            this._fixedThresholdLabel.Appearance.Options.UseForeColor = true;
            this._fixedThresholdLabel.Location = new System.Drawing.Point(28, 4);
            this._fixedThresholdLabel.Name = "_fixedThresholdLabel";
            this._fixedThresholdLabel.Size = new System.Drawing.Size(98, 16);
            this._fixedThresholdLabel.TabIndex = 0;
            this._fixedThresholdLabel.Text = "Threshold ( CU)  ";
            // 
            // FixedThresoldSegmentationEditorControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._thresholdSpinEdit);
            this.Controls.Add(this._fixedThresholdLabel);
            this.Name = "FixedThresoldSegmentationEditorControl";
            this.Size = new System.Drawing.Size(276, 28);
            ((System.ComponentModel.ISupportInitialize)(this._thresholdSpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _thresholdSpinEdit;
        private DevExpress.XtraEditors.LabelControl _fixedThresholdLabel;
    }
}
