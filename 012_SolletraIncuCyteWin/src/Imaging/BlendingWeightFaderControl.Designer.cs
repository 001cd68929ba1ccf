namespace Solletra.IncuCyte.Win.Imaging {
    partial class BlendingWeightFaderControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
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
            this._trackBar = new DevExpress.XtraEditors.TrackBarControl();
            ((System.ComponentModel.ISupportInitialize)(this._trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // _trackBar
            // 
            this._trackBar.Location = new System.Drawing.Point(0, 3);
            this._trackBar.Name = "_trackBar";
            this._trackBar.Properties.LargeChange = 1;
            this._trackBar.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this._trackBar.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this._trackBar.Size = new System.Drawing.Size(45, 126);
            this._trackBar.TabIndex = 1;
            // 
            // BlendingWeightFaderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._trackBar);
            this.Name = "BlendingWeightFaderControl";
            this.Size = new System.Drawing.Size(40, 135);
            ((System.ComponentModel.ISupportInitialize)(this._trackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TrackBarControl _trackBar;
    }
}
