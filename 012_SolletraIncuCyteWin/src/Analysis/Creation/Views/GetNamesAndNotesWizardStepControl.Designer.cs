namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    partial class GetNamesAndNotesWizardStepControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._jobNotesLabel = new System.Windows.Forms.Label();
            this._jobNotesTextBox = new DevExpress.XtraEditors.MemoEdit();
            this._procDefNameTextBox = new DevExpress.XtraEditors.TextEdit();
            this._procDefNameLabel = new System.Windows.Forms.Label();
            this._nameAstericLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._jobNotesTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._procDefNameTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _jobNotesLabel
            // 
            this._jobNotesLabel.AutoSize = true;
            this._jobNotesLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._jobNotesLabel.Location = new System.Drawing.Point(5, 36);
            this._jobNotesLabel.Name = "_jobNotesLabel";
            this._jobNotesLabel.Size = new System.Drawing.Size(99, 16);
            this._jobNotesLabel.TabIndex = 4;
            this._jobNotesLabel.Text = "Analysis Notes";
            // 
            // _jobNotesTextBox
            // 
            this._jobNotesTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._jobNotesTextBox.EditValue = "";
            this._jobNotesTextBox.Location = new System.Drawing.Point(121, 34);
            this._jobNotesTextBox.Name = "_jobNotesTextBox";
            this._jobNotesTextBox.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._jobNotesTextBox.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._jobNotesTextBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._jobNotesTextBox.Properties.Appearance.Options.UseBackColor = true;
            this._jobNotesTextBox.Properties.Appearance.Options.UseBorderColor = true;
            this._jobNotesTextBox.Properties.Appearance.Options.UseFont = true;
            this._jobNotesTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._jobNotesTextBox.Size = new System.Drawing.Size(768, 480);
            this._jobNotesTextBox.TabIndex = 5;
            // 
            // _procDefNameTextBox
            // 
            this._procDefNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._procDefNameTextBox.Location = new System.Drawing.Point(121, 6);
            this._procDefNameTextBox.Name = "_procDefNameTextBox";
            this._procDefNameTextBox.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._procDefNameTextBox.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._procDefNameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._procDefNameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._procDefNameTextBox.Properties.Appearance.Options.UseBackColor = true;
            this._procDefNameTextBox.Properties.Appearance.Options.UseBorderColor = true;
            this._procDefNameTextBox.Properties.Appearance.Options.UseFont = true;
            this._procDefNameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this._procDefNameTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._procDefNameTextBox.Size = new System.Drawing.Size(768, 22);
            this._procDefNameTextBox.TabIndex = 1;
            this._procDefNameTextBox.TextChanged += new System.EventHandler(this._procDefNameTextBox_TextChanged);
            // 
            // _procDefNameLabel
            // 
            this._procDefNameLabel.AutoSize = true;
            this._procDefNameLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._procDefNameLabel.Location = new System.Drawing.Point(3, 9);
            this._procDefNameLabel.Name = "_procDefNameLabel";
            this._procDefNameLabel.Size = new System.Drawing.Size(110, 16);
            this._procDefNameLabel.TabIndex = 0;
            this._procDefNameLabel.Text = "Definition Name";
            // 
            // _nameAstericLabel
            // 
            this._nameAstericLabel.AutoSize = true;
            this._nameAstericLabel.BackColor = System.Drawing.Color.Transparent;
            this._nameAstericLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._nameAstericLabel.ForeColor = System.Drawing.Color.Red;
            this._nameAstericLabel.Location = new System.Drawing.Point(108, 12);
            this._nameAstericLabel.Name = "_nameAstericLabel";
            this._nameAstericLabel.Size = new System.Drawing.Size(13, 16);
            this._nameAstericLabel.TabIndex = 6;
            this._nameAstericLabel.Text = "*";
            this._nameAstericLabel.Visible = false;
            // 
            // GetNamesAndNotesWizardStepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._nameAstericLabel);
            this.Controls.Add(this._procDefNameTextBox);
            this.Controls.Add(this._procDefNameLabel);
            this.Controls.Add(this._jobNotesTextBox);
            this.Controls.Add(this._jobNotesLabel);
            this.Name = "GetNamesAndNotesWizardStepControl";
            this.Size = new System.Drawing.Size(910, 517);
            ((System.ComponentModel.ISupportInitialize)(this._jobNotesTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._procDefNameTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label _jobNotesLabel;
        private DevExpress.XtraEditors.MemoEdit _jobNotesTextBox;
        private DevExpress.XtraEditors.TextEdit _procDefNameTextBox;
        private System.Windows.Forms.Label _procDefNameLabel;
        private System.Windows.Forms.Label _nameAstericLabel;
    }
}
