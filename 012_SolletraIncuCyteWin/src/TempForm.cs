/*
 * Defines an otherwise empty form on IcFormBase whose InitializeComponent override only sets a
 * fixed 988 by 838 client size, no autoscaling, and its name and title.
 */
using Solletra.IncuCyte.Win.Forms;

namespace Solletra.IncuCyte.Win {
    public class TempForm : IcFormBase {
        private System.ComponentModel.IContainer components;

        public TempForm() {
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        protected override void InitializeComponent() {
            this.SuspendLayout();
            // 
            // TempForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(988, 838);
            this.Name = "TempForm";
            this.Text = "TempForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
