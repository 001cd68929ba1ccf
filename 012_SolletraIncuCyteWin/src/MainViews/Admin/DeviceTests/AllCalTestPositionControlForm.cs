/*
 * Shows a fixed dialog asking whether to run all calibration tests in sequence, with body text
 * built from the build type and edition. Yes and No each store the choice and the Confirm Test
 * checkbox state in LaunchConfig and then close the form, so the caller reads LaunchConfig after
 * the dialog returns.
 */
using System;
using System.Windows.Forms;
using System.Text;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Models.Devices.Editions;

namespace Solletra.IncuCyte.Win.MainViews.Admin.DeviceTests
{
    public partial class AllCalTestPositionControlForm
    {
        public AllCalTestPositionControlForm(BuildType buildType, IcEdition icEdition)
        {
            _yesBtn.ApplyStandardLookAndFeel(null, true);
            _noBtn.ApplyStandardLookAndFeel(null, true);

            CreateBodyTextForBuildType(buildType, icEdition);
        }

        /// <summary>
        /// The middle bullet and the closing line come from the build type for the given edition;
        /// the optics and fluorescence bullets are fixed.
        /// </summary>
        private void CreateBodyTextForBuildType(BuildType buildType, IcEdition icEdition)
        {
            string spatialDescriptor = buildType.AllTestsSpatialDescriptor(icEdition);
            string trayDescriptor = buildType.AllTestsTrayDescriptor(icEdition); 
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("All the Calibration tests will be run in sequence.");
            sb.AppendLine();
            sb.AppendLine("   \x2022  Optics Test");
            sb.AppendLine("   \x2022  " + spatialDescriptor);
            sb.AppendLine("   \x2022  Fluorescence Calibration");
            sb.AppendLine();
            sb.AppendLine(trayDescriptor);

            _descriptionLabelControl.Text = sb.ToString();
        }

        /// <summary>
        /// Set only by the Yes and No handlers, so it stays null if the dialog closes any other
        /// way.
        /// </summary>
        public AllCalTestLaunchConfig LaunchConfig { get; private set; }

        private void _yesBtn_Click(object sender, EventArgs e)
        {
            LaunchConfig = new AllCalTestLaunchConfig(true, _confirmCheck.Checked);
            Close();
        }

        private void _noBtn_Click(object sender, EventArgs e)
        {
            // The checkbox state is recorded even when the test is declined.
            LaunchConfig = new AllCalTestLaunchConfig(false, _confirmCheck.Checked);
            Close();
        }
    }

    public class AllCalTestLaunchConfig
    {
        public AllCalTestLaunchConfig(bool runTest, bool confirm)
        {
            RunTest = runTest;
            Confirm = confirm;
        }

        public bool RunTest { get; private set; }
        public bool Confirm { get; private set; }
    }
}
