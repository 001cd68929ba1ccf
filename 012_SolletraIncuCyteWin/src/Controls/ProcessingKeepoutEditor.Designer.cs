namespace Solletra.IncuCyte.Win.Controls {
    partial class ProcessingKeepoutEditor {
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
        protected override void InitializeComponent() {
            this._procKeepoutNud = new DevExpress.XtraEditors.SpinEdit();
            this._processingKeepOutLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._procKeepoutNud.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _procKeepoutNud
            // 
            this._procKeepoutNud.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._procKeepoutNud.Location = new System.Drawing.Point(189, 3);
            this._procKeepoutNud.Name = "_procKeepoutNud";
            this._procKeepoutNud.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._procKeepoutNud.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._procKeepoutNud.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._procKeepoutNud.Properties.Appearance.Options.UseBackColor = true;
            this._procKeepoutNud.Properties.Appearance.Options.UseFont = true;
            this._procKeepoutNud.Properties.Appearance.Options.UseForeColor = true;
            this._procKeepoutNud.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this._procKeepoutNud.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._procKeepoutNud.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this._procKeepoutNud.Properties.Mask.EditMask = "G0";
            this._procKeepoutNud.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._procKeepoutNud.Properties.MaxValue = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this._procKeepoutNud.Properties.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this._procKeepoutNud.Size = new System.Drawing.Size(77, 24);
            this._procKeepoutNud.TabIndex = 5;
            // 
            // _processingKeepOutLabel
            // 
            this._processingKeepOutLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._processingKeepOutLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._processingKeepOutLabel.Location = new System.Drawing.Point(12, 7);
            this._processingKeepOutLabel.Name = "_processingKeepOutLabel";
            this._processingKeepOutLabel.Size = new System.Drawing.Size(167, 16);
            this._processingKeepOutLabel.TabIndex = 4;
            this._processingKeepOutLabel.Text = "Processing Keep-out (pixels)";
            // 
            // ProcessingKeepoutEditor
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._procKeepoutNud);
            this.Controls.Add(this._processingKeepOutLabel);
            this.MinimumSize = new System.Drawing.Size(276, 32);
            this.Name = "ProcessingKeepoutEditor";
            this.Size = new System.Drawing.Size(276, 32);
            ((System.ComponentModel.ISupportInitialize)(this._procKeepoutNud.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SpinEdit _procKeepoutNud;
        private DevExpress.XtraEditors.LabelControl _processingKeepOutLabel;
    }
}
