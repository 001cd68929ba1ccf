namespace Solletra.IncuCyte.Win.UpdateActions
{
    partial class ControllerUpdateActionsForm
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._okButton = new DevExpress.XtraEditors.SimpleButton();
            this._informationLabel = new DevExpress.XtraEditors.LabelControl();
            this._exceptionButton = new DevExpress.XtraEditors.SimpleButton();
            this._cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this._xmlFileContentTextBox = new DevExpress.XtraEditors.MemoEdit();
            this.SuspendLayout();
            // 
            // _okButton
            // 
            this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._okButton.Location = new System.Drawing.Point(456, 407);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(75, 23);
            this._okButton.TabIndex = 1;
            this._okButton.Text = "OK";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _informationLabel
            // 
            this._informationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._informationLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._informationLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._informationLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this._informationLabel.Location = new System.Drawing.Point(12, 9);
            this._informationLabel.Name = "_informationLabel";
            this._informationLabel.Size = new System.Drawing.Size(600, 13);
            this._informationLabel.TabIndex = 0;
            this._informationLabel.Text = "[set by code]";
            // 
            // _exceptionButton
            // 
            this._exceptionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._exceptionButton.Location = new System.Drawing.Point(15, 407);
            this._exceptionButton.Name = "_exceptionButton";
            this._exceptionButton.Size = new System.Drawing.Size(75, 23);
            this._exceptionButton.TabIndex = 0;
            this._exceptionButton.Text = "Exception";
            this._exceptionButton.Click += new System.EventHandler(this._exceptionButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.Location = new System.Drawing.Point(537, 407);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(75, 23);
            this._cancelButton.TabIndex = 2;
            this._cancelButton.Text = "Cancel";
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // _xmlFileContentTextBox
            // 
            this._xmlFileContentTextBox.Location = new System.Drawing.Point(12, 25);
            this._xmlFileContentTextBox.Name = "_xmlFileContentTextBox";
            this._xmlFileContentTextBox.Properties.Appearance.Options.UseTextOptions = true;
            this._xmlFileContentTextBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._xmlFileContentTextBox.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this._xmlFileContentTextBox.Size = new System.Drawing.Size(600, 100);
            this._xmlFileContentTextBox.TabIndex = 3;
            this._xmlFileContentTextBox.Text = "Enter xml file dummy content here!";
            // 
            // ControllerUpdateActionsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(624, 442);
            this.Controls.Add(this._xmlFileContentTextBox);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._exceptionButton);
            this.Controls.Add(this._informationLabel);
            this.Controls.Add(this._okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ControllerUpdateActionsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "[set by code]";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraEditors.SimpleButton _okButton;
        private DevExpress.XtraEditors.LabelControl _informationLabel;
        private DevExpress.XtraEditors.SimpleButton _exceptionButton;
        private DevExpress.XtraEditors.SimpleButton _cancelButton;
        private DevExpress.XtraEditors.MemoEdit _xmlFileContentTextBox;
     }
}
