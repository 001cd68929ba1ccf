/*
 * A modal drive picker for archives: the caller passes an API object and the candidate drives to
 * LoadContext, the user picks one from the combo box, whose selection change fills in volume name,
 * free space and target folder, and OK closes with DialogResult.OK so the caller can read
 * SelectedDrive. LoadContext must run before the dialog is shown, since the title and the list are
 * filled only there.
 */
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.Text;
using Solletra.Win.Controls;
using System;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Forms;
using DevExpress.XtraEditors.Controls;

namespace Solletra.IncuCyte.Win.Archives.Jobs
{
    public partial class DeviceArchiveDirBrowerDialog : IcFormBase
    {
        private IDeviceArchiveDirBrowserDialogApi Api;

        public DeviceArchiveDirBrowerDialog()
        {
            InitializeStyles();

            _driveInfoFolder.ToolTip = "Archives saved to storage attached to a device are automatically put in a root IncuCyteArchives folder.";
        }

        private void InitializeStyles()
        {
            _okButton.ApplyStandardLookAndFeel();
            _driveComboBox.ApplyStandardLookAndFeel();

            _driveLabel.ApplyStandardLookAndFeel();
            _folderLabel.ApplyStandardLookAndFeel();
            _volumeLabelLabel.ApplyStandardLookAndFeel();
            _availableSpaceLabel.ApplyStandardLookAndFeel();
        }

        public void LoadContext(IDeviceArchiveDirBrowserDialogApi aApi, IArchDriveInfo[] aDriveInfos)
        {
            SnAssert.NotNull(aApi, aDriveInfos);

            Api = aApi;
            // The session text from the API fills the title's placeholder.
            Text = "Browse For '{0}' Drive".FormatSafe(Api.SessionDescriptor());

            _driveComboBox.Properties.Items.AddRange(aDriveInfos);
            // Selecting index 0 raises SelectedIndexChanged, so the info labels are filled for the
            // first drive before the user touches the combo.
            _driveComboBox.SelectedIndex = 0;
        }

        public IArchDriveInfo SelectedDrive
        {
            // Items are added only as IArchDriveInfo in LoadContext, which is what makes this cast
            // hold.
            get { return (IArchDriveInfo)_driveComboBox.SelectedItem; }
        }

        // Event Handlers
        // -------------------------------------------------------------------------------------------------------------

        private void _okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;

            Close();
        }

        private void _driveComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IArchDriveInfo driveInfo = SelectedDrive;

            _driveInfoVolumeLabel.Text = driveInfo.VolumeName;

            BestUnitDescription availableSpace = new BestBinaryUnitDescriber().Describe(driveInfo.AvailableFreeSpace);

            // The format keeps up to three decimals and drops trailing zeros, so a described value
            // of 1.5 shows as "1.5" followed by its unit.
            _driveInfoAvailableSpace.Text = "{0:0.###} {1}".FormatSafe(availableSpace.Value, availableSpace.Unit);
            // No separator is inserted, so a drive name such as E:\ yields E:\IncuCyteArchives.
            _driveInfoFolder.Text = driveInfo.DriveName + "IncuCyteArchives";
        }
    }
}
