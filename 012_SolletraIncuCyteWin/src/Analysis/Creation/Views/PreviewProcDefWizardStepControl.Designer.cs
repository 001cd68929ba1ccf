namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    partial class PreviewProcDefWizardStepControl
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
        private void InitializeComponent()
        {
            this._previewerControl = new Solletra.IncuCyte.Win.Analysis.Previews.Controls.PreviewerControl();
            this.SuspendLayout();
            // 
            // _previewerControl
            // 
            this._previewerControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._previewerControl.Location = new System.Drawing.Point(3, 3);
            this._previewerControl.Name = "_previewerControl";
            this._previewerControl.Size = new System.Drawing.Size(933, 532);
            this._previewerControl.TabIndex = 6;
            // 
            // PreviewProcDefWizardStepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._previewerControl);
            this.Name = "PreviewProcDefWizardStepControl";
            this.Size = new System.Drawing.Size(939, 538);
            this.ResumeLayout(false);

        }

        #endregion

        private Previews.Controls.PreviewerControl _previewerControl;
    }
}
