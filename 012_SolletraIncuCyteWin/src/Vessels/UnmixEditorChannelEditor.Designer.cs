namespace Solletra.IncuCyte.Win.Vessels
{
    partial class UnmixEditorChannelEditor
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
            this._c2RemoveColorLabel = new DevExpress.XtraEditors.LabelControl();
            this._c2ColorLabel = new DevExpress.XtraEditors.LabelControl();
            this._c2RemovedFromLabel = new DevExpress.XtraEditors.LabelControl();
            this._c2PercentLabel = new DevExpress.XtraEditors.LabelControl();
            this._c1UnmixPercent = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this._c1UnmixPercent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _c2RemoveColorLabel
            // 
            this._c2RemoveColorLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._c2RemoveColorLabel.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._c2RemoveColorLabel.Appearance.Options.UseFont = true;
            this._c2RemoveColorLabel.Appearance.Options.UseForeColor = true;
            this._c2RemoveColorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._c2RemoveColorLabel.Location = new System.Drawing.Point(27, 7);
            this._c2RemoveColorLabel.Name = "_c2RemoveColorLabel";
            this._c2RemoveColorLabel.Size = new System.Drawing.Size(21, 18);
            this._c2RemoveColorLabel.TabIndex = 15;
            this._c2RemoveColorLabel.Text = "C2";
            // 
            // _c2ColorLabel
            // 
            this._c2ColorLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._c2ColorLabel.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._c2ColorLabel.Appearance.Options.UseFont = true;
            this._c2ColorLabel.Appearance.Options.UseForeColor = true;
            this._c2ColorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._c2ColorLabel.Location = new System.Drawing.Point(135, 7);
            this._c2ColorLabel.Name = "_c2ColorLabel";
            this._c2ColorLabel.Size = new System.Drawing.Size(21, 18);
            this._c2ColorLabel.TabIndex = 14;
            this._c2ColorLabel.Text = "C1";
            // 
            // _c2RemovedFromLabel
            // 
            this._c2RemovedFromLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._c2RemovedFromLabel.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._c2RemovedFromLabel.Appearance.Options.UseFont = true;
            this._c2RemovedFromLabel.Appearance.Options.UseForeColor = true;
            this._c2RemovedFromLabel.Location = new System.Drawing.Point(48, 7);
            this._c2RemovedFromLabel.Name = "_c2RemovedFromLabel";
            this._c2RemovedFromLabel.Size = new System.Drawing.Size(93, 18);
            this._c2RemovedFromLabel.TabIndex = 12;
            this._c2RemovedFromLabel.Text = "contributes to";
            // 
            // _c2PercentLabel
            // 
            this._c2PercentLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._c2PercentLabel.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._c2PercentLabel.Appearance.Options.UseFont = true;
            this._c2PercentLabel.Appearance.Options.UseForeColor = true;
            this._c2PercentLabel.Location = new System.Drawing.Point(5, 7);
            this._c2PercentLabel.Name = "_c2PercentLabel";
            this._c2PercentLabel.Size = new System.Drawing.Size(18, 18);
            this._c2PercentLabel.TabIndex = 7;
            this._c2PercentLabel.Text = "% ";
            // 
            // _c1UnmixPercent
            // 
            this._c1UnmixPercent.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._c1UnmixPercent.Location = new System.Drawing.Point(157, 2);
            this._c1UnmixPercent.Name = "_c1UnmixPercent";
            this._c1UnmixPercent.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._c1UnmixPercent.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._c1UnmixPercent.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._c1UnmixPercent.Properties.Appearance.Options.UseBackColor = true;
            this._c1UnmixPercent.Properties.Appearance.Options.UseFont = true;
            this._c1UnmixPercent.Properties.Appearance.Options.UseForeColor = true;
            this._c1UnmixPercent.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._c1UnmixPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._c1UnmixPercent.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this._c1UnmixPercent.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._c1UnmixPercent.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this._c1UnmixPercent.Size = new System.Drawing.Size(55, 30);
            this._c1UnmixPercent.TabIndex = 17;
            // 
            // UnmixEditorChannelEditor
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._c2RemoveColorLabel);
            this.Controls.Add(this._c2ColorLabel);
            this.Controls.Add(this._c2RemovedFromLabel);
            this.Controls.Add(this._c2PercentLabel);
            this.Controls.Add(this._c1UnmixPercent);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UnmixEditorChannelEditor";
            this.Size = new System.Drawing.Size(220, 33);
            ((System.ComponentModel.ISupportInitialize)(this._c1UnmixPercent.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private DevExpress.XtraEditors.LabelControl _c2PercentLabel;
        private DevExpress.XtraEditors.SpinEdit _c1UnmixPercent;
        private DevExpress.XtraEditors.LabelControl _c2RemovedFromLabel;
        private DevExpress.XtraEditors.LabelControl _c2ColorLabel;
        private DevExpress.XtraEditors.LabelControl _c2RemoveColorLabel;
    }
}
