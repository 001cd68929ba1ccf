namespace Solletra.IncuCyte.Win.PictureShowing.ImageMarking
{
    partial class PrintingMarkDetailsEditor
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
            if(disposing && (components != null))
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
        protected override void InitializeComponent()
        {
            this._showHideMarkBtn = new Solletra.Win.Controls.SnCheckButton();
            this._notesTxtBx = new DevExpress.XtraEditors.MemoEdit();
            this.snGroupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.snGroupBox3 = new DevExpress.XtraEditors.GroupControl();
            this._deleteButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.snGroupBox2)).BeginInit();
            this.snGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.snGroupBox3)).BeginInit();
            this.snGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // _showHideMarkBtn
            // 
            this._showHideMarkBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._showHideMarkBtn.Checked = true;
            this._showHideMarkBtn.Location = new System.Drawing.Point(4, 19);
            this._showHideMarkBtn.Name = "_showHideMarkBtn";
            this._showHideMarkBtn.Size = new System.Drawing.Size(80, 23);
            this._showHideMarkBtn.TabIndex = 11;
            this._showHideMarkBtn.Text = "Hide Mark";
            this._showHideMarkBtn.CheckedChanged += new System.EventHandler(this._showHideMarkBtn_CheckedChanged);
            // 
            // _notesTxtBx
            // 
            this._notesTxtBx.Dock = System.Windows.Forms.DockStyle.Fill;
            this._notesTxtBx.Location = new System.Drawing.Point(4, 20);
            this._notesTxtBx.Name = "_notesTxtBx";
            this._notesTxtBx.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this._notesTxtBx.Size = new System.Drawing.Size(220, 205);
            this._notesTxtBx.TabIndex = 6;
            this._notesTxtBx.TextChanged += new System.EventHandler(this._notesTxtBx_TextChanged);
            // 
            // snGroupBox2
            // 
            this.snGroupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.snGroupBox2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.snGroupBox2.Controls.Add(this._notesTxtBx);
            this.snGroupBox2.Location = new System.Drawing.Point(4, -5);
            this.snGroupBox2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.snGroupBox2.LookAndFeel.UseWindowsXPTheme = true;
            this.snGroupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.snGroupBox2.Name = "snGroupBox2";
            this.snGroupBox2.Size = new System.Drawing.Size(228, 229);
            this.snGroupBox2.TabIndex = 14;
            this.snGroupBox2.Text = "Notes";
            this.snGroupBox2.UseDisabledStatePainter = false;
            // 
            // snGroupBox3
            // 
            this.snGroupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.snGroupBox3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.snGroupBox3.Controls.Add(this._showHideMarkBtn);
            this.snGroupBox3.Controls.Add(this._deleteButton);
            this.snGroupBox3.Location = new System.Drawing.Point(3, 224);
            this.snGroupBox3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.snGroupBox3.LookAndFeel.UseWindowsXPTheme = true;
            this.snGroupBox3.Margin = new System.Windows.Forms.Padding(0);
            this.snGroupBox3.Name = "snGroupBox3";
            this.snGroupBox3.Size = new System.Drawing.Size(226, 49);
            this.snGroupBox3.TabIndex = 15;
            this.snGroupBox3.Text = "Options";
            this.snGroupBox3.UseDisabledStatePainter = false;
            // 
            // _deleteButton
            // 
            this._deleteButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._deleteButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Delete_16x16;
            this._deleteButton.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._deleteButton.Location = new System.Drawing.Point(89, 19);
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.Size = new System.Drawing.Size(80, 23);
            this._deleteButton.TabIndex = 9;
            this._deleteButton.Text = "Delete";
            this._deleteButton.Visible = false;
            this._deleteButton.Click += new System.EventHandler(this._deleteButton_Click);
            // 
            // PrintingMarkDetailsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.snGroupBox3);
            this.Controls.Add(this.snGroupBox2);
            this.Name = "PrintingMarkDetailsEditor";
            this.Size = new System.Drawing.Size(236, 279);
            ((System.ComponentModel.ISupportInitialize)(this.snGroupBox2)).EndInit();
            this.snGroupBox2.ResumeLayout(false);
            this.snGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.snGroupBox3)).EndInit();
            this.snGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Solletra.Win.Controls.SnCheckButton _showHideMarkBtn;
        private DevExpress.XtraEditors.MemoEdit _notesTxtBx;
        private DevExpress.XtraEditors.GroupControl snGroupBox2;
        private DevExpress.XtraEditors.GroupControl snGroupBox3;
        private DevExpress.XtraEditors.SimpleButton _deleteButton;
    }
}
