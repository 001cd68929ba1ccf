using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.MainViews.Admin.DeviceTests
{
    partial class AllCalTestPositionControlForm : SnFormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SnCheckEdit _confirmCheck;
        private LabelControl labelControl1;
        private LabelControl _descriptionLabelControl;
        private PanelControl panelControl1;
        private LabelControl labelControl3;
        private SnBlueButton _noBtn;
        private SnBlueButton _yesBtn;
        private PictureEdit pictureEdit1;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AllCalTestPositionControlForm));
            this._confirmCheck = new SnCheckEdit();
            this.labelControl1 = new LabelControl();
            this._descriptionLabelControl = new LabelControl();
            this.panelControl1 = new PanelControl();
            this.labelControl3 = new LabelControl();
            this.pictureEdit1 = new PictureEdit();
            this._yesBtn = new SnBlueButton();
            this._noBtn = new SnBlueButton();
            ((System.ComponentModel.ISupportInitialize)(this._confirmCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _confirmCheck
            // 
            this._confirmCheck.Location = new System.Drawing.Point(147, 7);
            this._confirmCheck.Name = "_confirmCheck";
            this._confirmCheck.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._confirmCheck.Properties.Appearance.Options.UseFont = true;
            this._confirmCheck.Properties.Caption = "Confirm Test";
            this._confirmCheck.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style14;
            this._confirmCheck.Size = new System.Drawing.Size(95, 20);
            this._confirmCheck.TabIndex = 7;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(48, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(78, 16);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "Test Options";
            // 
            // _descriptionLabelControl
            // 
            this._descriptionLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._descriptionLabelControl.Appearance.Options.UseFont = true;
            this._descriptionLabelControl.Appearance.Options.UseTextOptions = true;
            this._descriptionLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._descriptionLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._descriptionLabelControl.Location = new System.Drawing.Point(62, 35);
            this._descriptionLabelControl.Name = "_descriptionLabelControl";
            this._descriptionLabelControl.Size = new System.Drawing.Size(598, 134);
            this._descriptionLabelControl.TabIndex = 9;
            this._descriptionLabelControl.Text = resources.GetString("_descriptionLabelControl.Text");
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this._confirmCheck);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Location = new System.Drawing.Point(211, 172);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(295, 34);
            this.panelControl1.TabIndex = 10;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(62, 211);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(181, 16);
            this.labelControl3.TabIndex = 11;
            this.labelControl3.Text = "Are you ready to start the test?";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit1.EditValue = global::Solletra.IncuCyte.Win.Properties.Resources.Icon_Warning_32x32;
            this.pictureEdit1.Location = new System.Drawing.Point(12, 34);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Size = new System.Drawing.Size(40, 42);
            this.pictureEdit1.TabIndex = 15;
            // 
            // _yesBtn
            // 
            this._yesBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._yesBtn.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._yesBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this._yesBtn.Appearance.Options.UseBackColor = true;
            this._yesBtn.Appearance.Options.UseFont = true;
            this._yesBtn.Appearance.Options.UseForeColor = true;
            this._yesBtn.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this._yesBtn.AppearanceDisabled.Options.UseForeColor = true;
            this._yesBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._yesBtn.Location = new System.Drawing.Point(538, 254);
            this._yesBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._yesBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this._yesBtn.Name = "_yesBtn";
            this._yesBtn.Size = new System.Drawing.Size(75, 23);
            this._yesBtn.TabIndex = 14;
            this._yesBtn.Text = "Yes";
            this._yesBtn.Click += new System.EventHandler(this._yesBtn_Click);
            // 
            // _noBtn
            // 
            this._noBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._noBtn.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._noBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this._noBtn.Appearance.Options.UseBackColor = true;
            this._noBtn.Appearance.Options.UseFont = true;
            this._noBtn.Appearance.Options.UseForeColor = true;
            this._noBtn.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this._noBtn.AppearanceDisabled.Options.UseForeColor = true;
            this._noBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._noBtn.Location = new System.Drawing.Point(621, 254);
            this._noBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._noBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this._noBtn.Name = "_noBtn";
            this._noBtn.Size = new System.Drawing.Size(75, 23);
            this._noBtn.TabIndex = 13;
            this._noBtn.Text = "No";
            this._noBtn.Click += new System.EventHandler(this._noBtn_Click);
            // 
            // AllCalTestPositionControlForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(705, 285);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this._yesBtn);
            this.Controls.Add(this._noBtn);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this._descriptionLabelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(715, 317);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(715, 317);
            this.Name = "AllCalTestPositionControlForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Run All Tests";
            ((System.ComponentModel.ISupportInitialize)(this._confirmCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
