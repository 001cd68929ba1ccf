using System.Windows.Forms;

namespace Solletra.Win.Controls.InputOutputDialog
{
    partial class InputOutputDialogControl
    {
        private System.ComponentModel.IContainer components;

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
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._okBtn = new DevExpress.XtraEditors.SimpleButton();
            this._cancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this._srcTxt = new DevExpress.XtraEditors.TextEdit();
            this._destText = new DevExpress.XtraEditors.TextEdit();
            this._srcLbl = new DevExpress.XtraEditors.LabelControl();
            this._destLbl = new DevExpress.XtraEditors.LabelControl();
            this._destinationBtn = new DevExpress.XtraEditors.SimpleButton();
            this._sourceBtn = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._srcTxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._destText.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _okBtn
            // 
            this._okBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this._okBtn.Location = new System.Drawing.Point(459, 100);
            this._okBtn.Name = "_okBtn";
            this._okBtn.Size = new System.Drawing.Size(66, 23);
            this._okBtn.TabIndex = 0;
            this._okBtn.Text = "Ok";
            this._okBtn.Click += new System.EventHandler(this._okBtn_Click);
            // 
            // _cancelBtn
            // 
            this._cancelBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this._cancelBtn.Location = new System.Drawing.Point(378, 100);
            this._cancelBtn.Name = "_cancelBtn";
            this._cancelBtn.Size = new System.Drawing.Size(66, 23);
            this._cancelBtn.TabIndex = 1;
            this._cancelBtn.Text = "Cancel";
            this._cancelBtn.Click += new System.EventHandler(this._cancelBtn_Click);
            // 
            // _srcTxt
            // 
            this._srcTxt.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this._srcTxt.Location = new System.Drawing.Point(98, 16);
            this._srcTxt.Name = "_srcTxt";
            this._srcTxt.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this._srcTxt.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this._srcTxt.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this._srcTxt.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this._srcTxt.Size = new System.Drawing.Size(395, 22);
            this._srcTxt.TabIndex = 2;
            // 
            // _destText
            // 
            this._destText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this._destText.Location = new System.Drawing.Point(98, 57);
            this._destText.Name = "_destText";
            this._destText.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this._destText.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this._destText.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this._destText.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this._destText.Size = new System.Drawing.Size(395, 22);
            this._destText.TabIndex = 3;
            // 
            // _srcLbl
            // 
            this._srcLbl.Location = new System.Drawing.Point(25, 19);
            this._srcLbl.Name = "_srcLbl";
            this._srcLbl.Size = new System.Drawing.Size(40, 16);
            this._srcLbl.TabIndex = 4;
            this._srcLbl.Text = "Source";
            // 
            // _destLbl
            // 
            this._destLbl.Location = new System.Drawing.Point(25, 60);
            this._destLbl.Name = "_destLbl";
            this._destLbl.Size = new System.Drawing.Size(63, 16);
            this._destLbl.TabIndex = 5;
            this._destLbl.Text = "Destination";
            // 
            // _destinationBtn
            // 
            this._destinationBtn.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this._destinationBtn.Location = new System.Drawing.Point(499, 57);
            this._destinationBtn.Name = "_destinationBtn";
            this._destinationBtn.Size = new System.Drawing.Size(26, 22);
            this._destinationBtn.TabIndex = 6;
            this._destinationBtn.Text = "...";
            this._destinationBtn.Click += new System.EventHandler(this._destinationBtn_Click);
            // 
            // _sourceBtn
            // 
            this._sourceBtn.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this._sourceBtn.Location = new System.Drawing.Point(499, 16);
            this._sourceBtn.Name = "_sourceBtn";
            this._sourceBtn.Size = new System.Drawing.Size(26, 22);
            this._sourceBtn.TabIndex = 7;
            this._sourceBtn.Text = "...";
            this._sourceBtn.Click += new System.EventHandler(this._sourceBtn_Click);
            // 
            // InputOutputDialogControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(547, 135);
            this.Controls.Add(this._sourceBtn);
            this.Controls.Add(this._destinationBtn);
            this.Controls.Add(this._destLbl);
            this.Controls.Add(this._srcLbl);
            this.Controls.Add(this._destText);
            this.Controls.Add(this._srcTxt);
            this.Controls.Add(this._cancelBtn);
            this.Controls.Add(this._okBtn);
            this.Name = "InputOutputDialogControl";
            ((System.ComponentModel.ISupportInitialize)(this._srcTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._destText.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraEditors.SimpleButton _okBtn;
        private DevExpress.XtraEditors.SimpleButton _cancelBtn;
        private DevExpress.XtraEditors.TextEdit _srcTxt;
        private DevExpress.XtraEditors.TextEdit _destText;
        private DevExpress.XtraEditors.LabelControl _srcLbl;
        private DevExpress.XtraEditors.LabelControl _destLbl;
        private DevExpress.XtraEditors.SimpleButton _destinationBtn;
        private DevExpress.XtraEditors.SimpleButton _sourceBtn;
    }
}
