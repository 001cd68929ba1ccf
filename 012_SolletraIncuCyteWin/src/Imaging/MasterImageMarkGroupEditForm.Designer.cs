namespace Solletra.IncuCyte.Win.Imaging {
    

    partial class MasterImageMarkGroupEditForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.snGroupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this._groupNameTxt = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this._groupColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this._saveBtn = new DevExpress.XtraEditors.SimpleButton();
            this._cnclBtn = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.snGroupBox1)).BeginInit();
            this.snGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._groupColorEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // snGroupBox1
            // 
            this.snGroupBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.snGroupBox1.Controls.Add(this.label1);
            this.snGroupBox1.Controls.Add(this._groupNameTxt);
            this.snGroupBox1.Controls.Add(this.label2);
            this.snGroupBox1.Controls.Add(this._groupColorEdit);
            this.snGroupBox1.Location = new System.Drawing.Point(4, 9);
            this.snGroupBox1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.snGroupBox1.LookAndFeel.UseWindowsXPTheme = true;
            this.snGroupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.snGroupBox1.Name = "snGroupBox1";
            this.snGroupBox1.Size = new System.Drawing.Size(292, 102);
            this.snGroupBox1.TabIndex = 13;
            this.snGroupBox1.Text = "Point Of Interest Group";
            this.snGroupBox1.UseDisabledStatePainter = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Group Name:";
            // 
            // _groupNameTxt
            // 
            this._groupNameTxt.Location = new System.Drawing.Point(78, 31);
            this._groupNameTxt.Name = "_groupNameTxt";
            this._groupNameTxt.Size = new System.Drawing.Size(207, 20);
            this._groupNameTxt.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Group Color:";
            // 
            // _groupColorEdit
            // 
            this._groupColorEdit.EditValue = System.Drawing.Color.Empty;
            this._groupColorEdit.Location = new System.Drawing.Point(78, 68);
            this._groupColorEdit.Name = "_groupColorEdit";
            this._groupColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._groupColorEdit.Size = new System.Drawing.Size(207, 20);
            this._groupColorEdit.TabIndex = 3;
            // 
            // _saveBtn
            // 
            this._saveBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._saveBtn.Enabled = false;
            this._saveBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Save_16x16;
            this._saveBtn.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._saveBtn.Location = new System.Drawing.Point(146, 119);
            this._saveBtn.Name = "_saveBtn";
            this._saveBtn.Size = new System.Drawing.Size(72, 23);
            this._saveBtn.TabIndex = 14;
            this._saveBtn.Text = "Save";
            this._saveBtn.Click += new System.EventHandler(this._saveBtn_Click);
            // 
            // _cnclBtn
            // 
            this._cnclBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._cnclBtn.Location = new System.Drawing.Point(224, 119);
            this._cnclBtn.Name = "_cnclBtn";
            this._cnclBtn.Size = new System.Drawing.Size(72, 23);
            this._cnclBtn.TabIndex = 15;
            this._cnclBtn.Text = "Cancel ";
            this._cnclBtn.Click += new System.EventHandler(this._cnclBtn_Click);
            // 
            // MasterImageMarkGroupEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(300, 145);
            this.Controls.Add(this._cnclBtn);
            this.Controls.Add(this._saveBtn);
            this.Controls.Add(this.snGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MasterImageMarkGroupEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Master Image Mark Group Edit Form";
            ((System.ComponentModel.ISupportInitialize)(this.snGroupBox1)).EndInit();
            this.snGroupBox1.ResumeLayout(false);
            this.snGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._groupColorEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl snGroupBox1;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit _groupNameTxt;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.ColorEdit _groupColorEdit;
        private DevExpress.XtraEditors.SimpleButton _saveBtn;
        private DevExpress.XtraEditors.SimpleButton _cnclBtn;
    }
}
