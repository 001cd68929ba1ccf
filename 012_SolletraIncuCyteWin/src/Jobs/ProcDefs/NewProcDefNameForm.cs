using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Solletra;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Win.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Jobs.ProcDefs
{
    /// <summary>
    /// Represents a window for editing the IncuCyteJobDef name.
    /// </summary>
    public class NewProcDefNameForm : IcFormBase
    {
        /// <summary>
        /// Defines the name to use for an IncuCyteJobDef. The format will always be XML-friendly
        /// because all invalid XML characters are filtered out before this property returns.
        /// </summary>
        public string ProcDefName => _nameTxt.Text.FilterOutCharsInvalidForXml();

        #region Constructor
        /// <summary>
        /// Default ctor. Any name used to rename an IncuCyteJobDef should be passed
        /// into this window so it can compare the old name to the new name and display
        /// relevant error if a conflict exists, in case that is desired.
        /// </summary>
        /// <param name="allNames">The other IncuCyteJobDef names to compare
        ///     the new name against.</param>
        /// <param name="currentName">The current name to edit.</param>
        /// <param name="okBtnText">The text to use on the OK button. Default is "OK".</param>
        public NewProcDefNameForm(List<string> allNames, string currentName,
            string okBtnText = "OK")
        {
            // The list is kept by reference, so changes the caller makes to it before OK is
            // clicked affect the duplicate check.
            _allNames = allNames;
            _nameTxt.Text = currentName;
            // This caps typed input at 50 characters.
            _nameTxt.Properties.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.ProcDefs.Columns.Name.MaxLen;
            // This gives the editor focus so the user can type right away.
            _nameTxt.Select();

            _okBtn.Text = okBtnText;
            _okBtn.SetImageByText(true);
        }
        #endregion

        #region Events
        #region Internal Controls
        
        /// <summary>
        /// Event handlers for the <see cref="_nameTxt"/> control's TextChange event.
        /// Disables or enables the OK button depnding on the contents of the name.
        /// </summary>
        private void _nameTxt_TextChanged(object sender, EventArgs e)
        {
            // The filtered value is checked rather than the raw text, so text made only of
            // characters invalid in XML keeps OK disabled.
            _okBtn.Enabled = !string.IsNullOrEmpty(ProcDefName);
        }

        /// <summary>
        /// Event handler for the OK button <see cref="_okBtn"/>. If the current IncuCyteJobDef
        /// name already exists for another IncuCyteJobDef, the user is asked to change
        /// the name. If no existing IncuCyteJobDef is found with the specified IncuCyteJobDef
        /// name, the user is allowed to choose that name and the IncuCyteJobDef will be renamed;
        /// the window is closed.
        /// </summary>
        private void _ok_Click(object sender, EventArgs e)
        {
            // The filtered name is compared ignoring case, so "Assay" clashes with "ASSAY". If
            // allNames includes currentName, leaving the name unchanged also brings up the
            // warning.
            if (_allNames.Contains(ProcDefName, StringComparer.OrdinalIgnoreCase))
            {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>()
                    .UniqueProcDefNameRequired(this, _nameTxt.Text, false);
                // Returning without setting DialogResult keeps the dialog open so the user can
                // edit the name.
                return;
            }

            // DialogResult must be set before closing so that the caller of ShowDialog receives
            // OK. The caller then reads ProcDefName.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
        #endregion

        #region Override Methods
        /// <summary>
        /// Releases the unmanaged resources used by <see cref="NewProcDefNameForm"/>
        /// and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">Whether or not to also reelase managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it may still be null here.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion

        #region Additional Controls
        /// <summary>
        /// Textbox for editing the IncuCyteJobDef name.
        /// </summary>
        private TextEdit _nameTxt;
        /// <summary>
        /// Label for <see cref="_nameTxt"/>.
        /// </summary>
        private LabelControl _nameLbl;
        /// <summary>
        /// OK Button.
        /// </summary>
        private SimpleButton _okBtn;
        /// <summary>
        /// Container that holds all of the components in <see cref="NewProcDefNameForm"/>.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// All of the other IncuCyteJobDef names to compare <see cref="ProcDefName"/> with.
        /// </summary>
        private List<string> _allNames;
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Method for initializing <see cref="NewProcDefNameForm"/>. Doesn't belong in Desing view.
        /// </summary>
        protected override void  InitializeComponent()
        {
            this._nameTxt = new DevExpress.XtraEditors.TextEdit();
            this._nameLbl = new DevExpress.XtraEditors.LabelControl();
            this._okBtn = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();

            // 
            // _nameTxt
            // 
            this._nameTxt.Location = new System.Drawing.Point(56, 24);
            this._nameTxt.Name = "_nameTxt";
            this._nameTxt.Size = new System.Drawing.Size(286, 20);
            this._nameTxt.TabIndex = 1;
            this._nameTxt.TextChanged += new EventHandler(this._nameTxt_TextChanged);

            // 
            // _nameLbl
            // 
            this._nameLbl.AutoSize = true;
            this._nameLbl.Location = new System.Drawing.Point(12, 27);
            this._nameLbl.Name = "_nameLbl";
            this._nameLbl.Size = new System.Drawing.Size(38, 13);
            this._nameLbl.TabIndex = 0;
            this._nameLbl.Text = "Name:";

            // 
            // _okBtn
            // 
            this._okBtn.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this._okBtn.Enabled = false;
            this._okBtn.Location = new System.Drawing.Point(267, 50);
            this._okBtn.MinimumSize = new System.Drawing.Size(75, 24);
            this._okBtn.Name = "_okBtn";
            this._okBtn.Size = new System.Drawing.Size(75, 24);
            this._okBtn.TabIndex = 2;
            this._okBtn.Text = "OK";
            this._okBtn.Click += new EventHandler(_ok_Click);

            // 
            // NewProcDefNameForm
            // 
            this.AcceptButton = this._okBtn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(354, 86);
            this.Controls.Add(this._okBtn);
            this.Controls.Add(this._nameTxt);
            this.Controls.Add(this._nameLbl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewProcDefNameForm";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Analysis Definition Name";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
