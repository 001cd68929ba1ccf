namespace Solletra.IncuCyte.Win.WinForms.Archiving {
    partial class OpenArchiveForm {
        private System.ComponentModel.IContainer components;
        private Solletra.IncuCyte.Win.Mvvm.Views.Main.ArchiveView _archiveView;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this._archiveView = new Solletra.IncuCyte.Win.Mvvm.Views.Main.ArchiveView();
            this.SuspendLayout();
            // 
            // _archiveView
            // 
            this._archiveView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._archiveView.Location = new System.Drawing.Point(0, 0);
            this._archiveView.Name = "_archiveView";
            this._archiveView.Size = new System.Drawing.Size(1044, 532);
            this._archiveView.TabIndex = 0;
            // 
            // OpenArchiveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1044, 532);
            this.Controls.Add(this._archiveView);
            this.Name = "OpenArchiveForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open Archive";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
