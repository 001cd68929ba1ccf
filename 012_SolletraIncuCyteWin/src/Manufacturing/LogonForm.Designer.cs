namespace Solletra.IncuCyte.Win.Manufacturing
{
    partial class LogonForm
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.SimpleButton _logonButton;
        private DevExpress.XtraEditors.TextEdit _passwordTextBox;
        private DevExpress.XtraEditors.LabelControl label1;

        protected override void InitializeComponent()
        {
            this._logonButton = new DevExpress.XtraEditors.SimpleButton();
            this._passwordTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // _logonButton
            // 
            this._logonButton.Location = new System.Drawing.Point(185, 44);
            this._logonButton.Name = "_logonButton";
            this._logonButton.Size = new System.Drawing.Size(75, 23);
            this._logonButton.TabIndex = 5;
            this._logonButton.Text = "&Logon";
            this._logonButton.Click += new System.EventHandler(this._logonButton_Click);
            // 
            // _passwordTextBox
            // 
            this._passwordTextBox.Location = new System.Drawing.Point(69, 12);
            this._passwordTextBox.Name = "_passwordTextBox";
            this._passwordTextBox.Properties.UseSystemPasswordChar = true;
            this._passwordTextBox.Size = new System.Drawing.Size(191, 20);
            this._passwordTextBox.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Password";
            // 
            // LogonForm
            // 
            this.AcceptButton = this._logonButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(271, 79);
            this.Controls.Add(this._logonButton);
            this.Controls.Add(this._passwordTextBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogonForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IncuCyte Manuacturing Configuration";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
