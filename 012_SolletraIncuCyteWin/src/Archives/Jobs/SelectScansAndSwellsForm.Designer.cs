using System.Windows.Forms;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Archives.Jobs {
    partial class SelectScansAndSwellsForm {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent() {
            this._selectTimeSwellControl = new Solletra.IncuCyte.Win.Archives.Jobs.SelectScansAndSwellsControl();
            this._okButton = new Solletra.Win.Controls.SnSimpleButton();
            this.SuspendLayout();
            // 
            // _selectTimeSwellControl
            // 
            this._selectTimeSwellControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._selectTimeSwellControl.Location = new System.Drawing.Point(0, 10);
            this._selectTimeSwellControl.Name = "_selectTimeSwellControl";
            this._selectTimeSwellControl.Padding = new System.Windows.Forms.Padding(6);
            this._selectTimeSwellControl.Size = new System.Drawing.Size(1097, 650);
            this._selectTimeSwellControl.TabIndex = 1;
            this._selectTimeSwellControl.Title = null;
            // 
            // _okButton
            // 
            this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._okButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._okButton.Appearance.Options.UseFont = true;
            this._okButton.Location = new System.Drawing.Point(1013, 682);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(87, 29);
            this._okButton.TabIndex = 3;
            this._okButton.Text = "OK";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // SelectScansAndSwellsForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1111, 720);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._selectTimeSwellControl);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SelectScansAndSwellsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Scans and Wells";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Solletra.Win.Controls.SnSimpleButton _okButton;
        private SelectScansAndSwellsControl _selectTimeSwellControl;
    }
}
