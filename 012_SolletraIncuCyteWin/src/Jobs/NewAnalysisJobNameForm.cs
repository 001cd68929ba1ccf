/*
 * A modal dialog that asks for an analysis job name. The text box starts with the caller's current
 * name and is capped at IncuCyteConstants.JobNameMaxLength. The OK button starts disabled, and OK
 * or Enter closes the dialog with DialogResult.OK so the caller can read AnalysisJobName.
 */
using DevExpress.Data;
using DevExpress.Mvvm;
using Solletra.Win.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Jobs
{
    public class NewAnalysisJobNameForm : Forms.IcFormBase
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.TextEdit _nameTxt;
        private DevExpress.XtraEditors.LabelControl _nameLbl;
        private DevExpress.XtraEditors.SimpleButton _okBtn;

        public string AnalysisJobName => _nameTxt.Text;

        /// <summary>
        /// The body uses _nameTxt and _okBtn without creating them, so they must already exist when
        /// it runs. okBtnText replaces the designer's "OK" caption, and SetImageByText is called
        /// after that so it sees the new text.
        /// </summary>
        public NewAnalysisJobNameForm(string currentName, string okBtnText = "OK")
        {
            _nameTxt.Text = currentName;
            _nameTxt.Properties.MaxLength = IncuCyteConstants.JobNameMaxLength;
            _nameTxt.Select();

            _okBtn.Text = okBtnText;
            _okBtn.SetImageByText(true);
        }

        private void _nameTxt_TextChanged(object sender, EventArgs e)
        {
            // Any edit enables OK. Nothing here disables it again, so an emptied box can still be
            // confirmed.
            _okBtn.Enabled = true;
        }

        private void _ok_Click(object sender, EventArgs e)
        {
            // Sets DialogResult before closing so that ShowDialog reports OK. Closing the form any
            // other way leaves the result at its default.
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            this._nameTxt = new DevExpress.XtraEditors.TextEdit();
            this._nameLbl = new DevExpress.XtraEditors.LabelControl();
            this._okBtn = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._nameTxt.Properties)).BeginInit();
            this.SuspendLayout();
            this._nameTxt.Location = new System.Drawing.Point(56, 24);
            this._nameTxt.Name = "_nameTxt";
            this._nameTxt.Size = new System.Drawing.Size(286, 20);
            this._nameTxt.TabIndex = 1;
            this._nameTxt.TextChanged += new System.EventHandler(this._nameTxt_TextChanged);
            this._nameLbl.Location = new System.Drawing.Point(12, 27);
            this._nameLbl.Name = "_nameLbl";
            this._nameLbl.Size = new System.Drawing.Size(31, 13);
            this._nameLbl.TabIndex = 0;
            this._nameLbl.Text = "Name:";
            this._okBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._okBtn.Enabled = false;
            this._okBtn.Location = new System.Drawing.Point(267, 50);
            this._okBtn.MinimumSize = new System.Drawing.Size(75, 24);
            this._okBtn.Name = "_okBtn";
            this._okBtn.Size = new System.Drawing.Size(75, 24);
            this._okBtn.TabIndex = 2;
            this._okBtn.Text = "OK";
            this._okBtn.Click += new System.EventHandler(this._ok_Click);
            this.AcceptButton = this._okBtn;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(354, 86);
            this.Controls.Add(this._okBtn);
            this.Controls.Add(this._nameTxt);
            this.Controls.Add(this._nameLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewAnalysisJobNameForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Analysis Name";
            ((System.ComponentModel.ISupportInitialize)(this._nameTxt.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
