using System.ComponentModel;

namespace Solletra.IncuCyte.Win.Imaging.ImageMarking {
    partial class PrintingMarkGridForm {
        private IContainer components = null;

            private PrintingMarkGridControl _pmGridControl;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        protected override void InitializeComponent() {
            this._pmGridControl = new PrintingMarkGridControl();
            this.SuspendLayout();
            // 
            // _pmGridControl
            // 
            this._pmGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pmGridControl.Location = new System.Drawing.Point(0, 0);
            this._pmGridControl.Name = "_pmGridControl";
            this._pmGridControl.Padding = new System.Windows.Forms.Padding(3);
            this._pmGridControl.Size = new System.Drawing.Size(685, 394);
            this._pmGridControl.TabIndex = 2;
            // 
            // PrintingMarkGridForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(685, 394);
            this.Controls.Add(this._pmGridControl);
            this.MinimumSize = new System.Drawing.Size(685, 394);
            this.Name = "PrintingMarkGridForm";
            this.Text = "Printing Mark Details";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
