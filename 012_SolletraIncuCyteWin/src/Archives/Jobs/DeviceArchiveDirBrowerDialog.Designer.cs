using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace Solletra.IncuCyte.Win.Archives.Jobs
{
    partial class DeviceArchiveDirBrowerDialog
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

        protected override void InitializeComponent()
        {
            this._driveLabel = new DevExpress.XtraEditors.LabelControl();
            this._driveComboBox = new Solletra.Win.Controls.SnComboBoxEdit();
            this._okButton = new Solletra.Win.Controls.SnSimpleButton();
            this._volumeLabelLabel = new DevExpress.XtraEditors.LabelControl();
            this._availableSpaceLabel = new DevExpress.XtraEditors.LabelControl();
            this._folderLabel = new DevExpress.XtraEditors.LabelControl();
            this._driveInfoVolumeLabel = new DevExpress.XtraEditors.LabelControl();
            this._driveInfoAvailableSpace = new DevExpress.XtraEditors.LabelControl();
            this._driveInfoFolder = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._driveComboBox.Properties)).BeginInit();
            this.SuspendLayout();

            // Labels
            // ---------------------------------------------------------------------------------------------------------

            this._driveLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._driveLabel.Appearance.Options.UseFont = true;
            this._driveLabel.Location = new System.Drawing.Point(12, 12);
            this._driveLabel.Name = "_driveLabel";
            this._driveLabel.Size = new System.Drawing.Size(28, 16);
            this._driveLabel.TabIndex = 0;
            this._driveLabel.Text = "Drive";

            this._volumeLabelLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._volumeLabelLabel.Appearance.Options.UseFont = true;
            this._volumeLabelLabel.Location = new System.Drawing.Point(12, 40);
            this._volumeLabelLabel.Name = "_volumeLabelLabel";
            this._volumeLabelLabel.Size = new System.Drawing.Size(79, 16);
            this._volumeLabelLabel.TabIndex = 14;
            this._volumeLabelLabel.Text = "Volume Label";

            this._availableSpaceLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._availableSpaceLabel.Appearance.Options.UseFont = true;
            this._availableSpaceLabel.Location = new System.Drawing.Point(12, 68);
            this._availableSpaceLabel.Name = "_availableSpaceLabel";
            this._availableSpaceLabel.Size = new System.Drawing.Size(92, 16);
            this._availableSpaceLabel.TabIndex = 16;
            this._availableSpaceLabel.Text = "Available Space";

            this._folderLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._folderLabel.Appearance.Options.UseFont = true;
            this._folderLabel.Location = new System.Drawing.Point(12, 96);
            this._folderLabel.Name = "_folderLabel";
            this._folderLabel.Size = new System.Drawing.Size(37, 16);
            this._folderLabel.TabIndex = 18;
            this._folderLabel.Text = "Folder";

            this._driveInfoVolumeLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._driveInfoVolumeLabel.Appearance.Options.UseFont = true;
            this._driveInfoVolumeLabel.Location = new System.Drawing.Point(130, 40);
            this._driveInfoVolumeLabel.MaximumSize = new System.Drawing.Size(218, 22);
            this._driveInfoVolumeLabel.Name = "_driveInfoVolumeLabel";
            this._driveInfoVolumeLabel.Size = new System.Drawing.Size(76, 16);
            this._driveInfoVolumeLabel.TabIndex = 22;
            this._driveInfoVolumeLabel.Text = "[set by code]";

            this._driveInfoAvailableSpace.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._driveInfoAvailableSpace.Appearance.Options.UseFont = true;
            this._driveInfoAvailableSpace.Location = new System.Drawing.Point(130, 68);
            this._driveInfoAvailableSpace.MaximumSize = new System.Drawing.Size(218, 22);
            this._driveInfoAvailableSpace.Name = "_driveInfoAvailableSpace";
            this._driveInfoAvailableSpace.Size = new System.Drawing.Size(76, 16);
            this._driveInfoAvailableSpace.TabIndex = 23;
            this._driveInfoAvailableSpace.Text = "[set by code]";

            this._driveInfoFolder.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._driveInfoFolder.Appearance.Options.UseFont = true;
            this._driveInfoFolder.Location = new System.Drawing.Point(130, 96);
            this._driveInfoFolder.MaximumSize = new System.Drawing.Size(218, 22);
            this._driveInfoFolder.Name = "_driveInfoFolder";
            this._driveInfoFolder.Size = new System.Drawing.Size(76, 16);
            this._driveInfoFolder.TabIndex = 24;
            this._driveInfoFolder.Text = "[set by code]";
            
            // ComboBoxes
            // ---------------------------------------------------------------------------------------------------------
            
            this._driveComboBox.Location = new System.Drawing.Point(130, 9);
            this._driveComboBox.Name = "_driveComboBox";
            this._driveComboBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._driveComboBox.Properties.Appearance.Options.UseFont = true;
            this._driveComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this._driveComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this._driveComboBox.Size = new System.Drawing.Size(218, 22);
            this._driveComboBox.TabIndex = 1;
            this._driveComboBox.SelectedIndexChanged += new System.EventHandler(this._driveComboBox_SelectedIndexChanged);
            
            // Buttons
            // ---------------------------------------------------------------------------------------------------------
            
            this._okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._okButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._okButton.Appearance.Options.UseFont = true;
            this._okButton.Location = new System.Drawing.Point(271, 127);
            this._okButton.MinimumSize = new System.Drawing.Size(75, 0);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(75, 22);
            this._okButton.TabIndex = 10;
            this._okButton.Text = "OK";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            
            // Form
            // ---------------------------------------------------------------------------------------------------------
            
            this.AcceptButton = this._okButton;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(357, 161);
            this.Controls.Add(this._driveInfoFolder);
            this.Controls.Add(this._driveInfoAvailableSpace);
            this.Controls.Add(this._folderLabel);
            this.Controls.Add(this._availableSpaceLabel);
            this.Controls.Add(this._volumeLabelLabel);
            this.Controls.Add(this._driveInfoVolumeLabel);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._driveComboBox);
            this.Controls.Add(this._driveLabel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceArchiveDirBrowerDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "[set by code]";
            ((System.ComponentModel.ISupportInitialize)(this._driveComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Components
        // -------------------------------------------------------------------------------------------------------------

        // Label controls
        private DevExpress.XtraEditors.LabelControl _driveLabel;
        private DevExpress.XtraEditors.LabelControl _volumeLabelLabel;
        private DevExpress.XtraEditors.LabelControl _availableSpaceLabel;
        private DevExpress.XtraEditors.LabelControl _folderLabel;
        private DevExpress.XtraEditors.LabelControl _driveInfoVolumeLabel;
        private DevExpress.XtraEditors.LabelControl _driveInfoAvailableSpace;
        private DevExpress.XtraEditors.LabelControl _driveInfoFolder;

        // Button controls
        private Solletra.Win.Controls.SnSimpleButton _okButton;
        private Solletra.Win.Controls.SnComboBoxEdit _driveComboBox;
    }
}
