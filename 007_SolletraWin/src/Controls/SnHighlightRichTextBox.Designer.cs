namespace Solletra.Win.Controls
{
    partial class SnHighlightRichTextBox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "SnHighlightRichTextBox";
            this.Size = new System.Drawing.Size(438, 212);
            this.ResumeLayout(false);
        }
    }
}
