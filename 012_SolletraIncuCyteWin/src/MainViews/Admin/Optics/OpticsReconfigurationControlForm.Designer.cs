using DevExpress.Utils;
using System.Windows.Forms;
using Solletra.Win.Controls;
using DevExpress.XtraEditors.Repository;

namespace Solletra.IncuCyte.Win.MainViews.Admin.Optics
{
    partial class OpticsReconfigurationControlForm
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this._lblNewMagnification = new DevExpress.XtraEditors.LabelControl();
            this._objectiveList = new SnComboBoxEdit();
            this._lblNewCube = new DevExpress.XtraEditors.LabelControl();
            this._cubeList = new SnComboBoxEdit();
            this._lblNote = new DevExpress.XtraEditors.LabelControl();
            this._btnAcceptChanges = new DevExpress.XtraEditors.SimpleButton();
            this._btnCancelWithOutChanges = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._objectiveList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cubeList.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblNewMagnification
            // 
            this._lblNewMagnification.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._lblNewMagnification.Location = new System.Drawing.Point(296, 29);
            this._lblNewMagnification.Name = "_lblNewMagnification";
            this._lblNewMagnification.Size = new System.Drawing.Size(79, 13);
            this._lblNewMagnification.TabIndex = 2;
            this._lblNewMagnification.Text = "New Objective : ";
            // 
            // _objectiveList
            // 
            this._objectiveList.Location = new System.Drawing.Point(383, 25);
            this._objectiveList.Name = "_objectiveList";
            this._objectiveList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._objectiveList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._objectiveList.Size = new System.Drawing.Size(152, 20);
            this._objectiveList.TabIndex = 3;
            // 
            // _lblNewCube
            // 
            this._lblNewCube.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._lblNewCube.Location = new System.Drawing.Point(12, 29);
            this._lblNewCube.Name = "_lblNewCube";
            this._lblNewCube.Size = new System.Drawing.Size(94, 13);
            this._lblNewCube.TabIndex = 0;
            this._lblNewCube.Text = "Set by code";
            // 
            // _cubeList
            // 
            this._cubeList.Location = new System.Drawing.Point(115, 25);
            this._cubeList.Name = "_cubeList";
            this._cubeList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._cubeList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._cubeList.Size = new System.Drawing.Size(152, 20);
            this._cubeList.TabIndex = 1;
            // 
            // _lblNote
            // 
            this._lblNote.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._lblNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._lblNote.Location = new System.Drawing.Point(12, 65);
            this._lblNote.Name = "_lblNote";
            this._lblNote.Size = new System.Drawing.Size(523, 26);
            this._lblNote.TabIndex = 4;
            this._lblNote.Text = "[Set by Code]";
            // 
            // _btnAcceptChanges
            // 
            this._btnAcceptChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnAcceptChanges.Location = new System.Drawing.Point(175, 128);
            this._btnAcceptChanges.Name = "_btnAcceptChanges";
            this._btnAcceptChanges.Size = new System.Drawing.Size(214, 23);
            this._btnAcceptChanges.TabIndex = 5;
            this._btnAcceptChanges.Text = "Accept Changes and Clear Schedule";
            this._btnAcceptChanges.Click += new System.EventHandler(this._btnAcceptChanges_Click);
            // 
            // _btnCancelWithOutChanges
            // 
            this._btnCancelWithOutChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancelWithOutChanges.Location = new System.Drawing.Point(395, 128);
            this._btnCancelWithOutChanges.Name = "_btnCancelWithOutChanges";
            this._btnCancelWithOutChanges.Size = new System.Drawing.Size(140, 23);
            this._btnCancelWithOutChanges.TabIndex = 6;
            this._btnCancelWithOutChanges.Text = "Cancel without Changes";
            this._btnCancelWithOutChanges.Click += new System.EventHandler(this._btnCancelWithOutChanges_Click);
            // 
            // OpticsReconfigurationControlForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(547, 163);
            this.Controls.Add(this._btnCancelWithOutChanges);
            this.Controls.Add(this._btnAcceptChanges);
            this.Controls.Add(this._lblNote);
            this.Controls.Add(this._cubeList);
            this.Controls.Add(this._lblNewCube);
            this.Controls.Add(this._objectiveList);
            this.Controls.Add(this._lblNewMagnification);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpticsReconfigurationControlForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Optics Reconfiguration";
            ((System.ComponentModel.ISupportInitialize)(this._objectiveList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cubeList.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl _lblNewMagnification;
        private SnComboBoxEdit _objectiveList;
        private DevExpress.XtraEditors.LabelControl _lblNewCube;
        private SnComboBoxEdit _cubeList;
        private DevExpress.XtraEditors.LabelControl _lblNote;
        private DevExpress.XtraEditors.SimpleButton _btnAcceptChanges;
        private DevExpress.XtraEditors.SimpleButton _btnCancelWithOutChanges;

    }
}
