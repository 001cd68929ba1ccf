/*
 * Administrator control with one Update button that sends a signed updater to the IncuCyte
 * controller through the IUpdateSoftwareApi given to LoadContext. The click handler checks the
 * session, asks the user, and lets them pick a folder. It then checks the updater and its
 * signature locally and with the controller, asks for a final confirmation, uploads both, and
 * closes the main window without a further prompt. Failures the controller reports as specific
 * exceptions are logged and mapped to their own messages.
 */
namespace Solletra.IncuCyte.Win.MainViews.Admin
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Mvvm;
    using DevExpress.Utils;
    using DevExpress.XtraLayout;

    using Solletra.IncuCyte.Apis;
    using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
    using Solletra.IncuCyte.IO;
    using Solletra.IncuCyte.LicenseValidation;
    using Solletra.IncuCyte.Models.Devices;
    using Solletra.IncuCyte.Models.Domain;
    using Solletra.IncuCyte.UpdateActions;
    using Solletra.IncuCyte.Win.Controls;
    using Solletra.Log;
    using Solletra.Win.Controls;
    using Solletra.Win.Forms;
    using Solletra.Win.LocalSystem.FolderBrowsing;

    /// <summary>
    /// A control that is used by an administrator to send a new software version (the signed
    /// updater) to the IncuCyte controller, which then runs it.
    /// </summary>
    public class UpdateSoftwareControl : IcControlBase
    {
        public UpdateSoftwareControl()
        {
            // Styles the controls InitializeComponent built, so it relies on them existing by the
            // time the constructor body runs.
            InitializeStyles();
        }

        /// <summary>
        /// Passing null is the same as calling ClearContext, after which clicks on Update are ignored.
        /// </summary>
        public void LoadContext(IUpdateSoftwareApi api)
        {
            if (api == null)
                ClearContext();
            else
                _api = api;
        }

        public void ClearContext()
        {
            _api = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a layout with a single captioned item that holds the Update button at its top
        /// right. The button's click is the only behaviour wired here.
        /// </summary>
        protected override void InitializeComponent()
        {
            btnUpdateSoftware = new SnSimpleButton();
            softwareLayoutControl = new LayoutControl();
            softwareLayoutControlGroup = new LayoutControlGroup();
            softwareLayoutControlItem = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)softwareLayoutControl).BeginInit();
            softwareLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)softwareLayoutControlGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)softwareLayoutControlItem).BeginInit();
            SuspendLayout();

            btnUpdateSoftware.Appearance.BackColor = Color.FromArgb(170, 170, 170);
            btnUpdateSoftware.Appearance.Font = new Font("Arial", 10F, FontStyle.Bold);
            btnUpdateSoftware.Appearance.ForeColor = Color.White;
            btnUpdateSoftware.Appearance.Options.UseBackColor = true;
            btnUpdateSoftware.Appearance.Options.UseFont = true;
            btnUpdateSoftware.Appearance.Options.UseForeColor = true;
            btnUpdateSoftware.MaximumSize = new Size(88, 25);
            btnUpdateSoftware.MinimumSize = new Size(88, 25);
            btnUpdateSoftware.Name = "btnUpdateSoftware";
            btnUpdateSoftware.Size = new Size(88, 25);
            btnUpdateSoftware.StyleController = softwareLayoutControl;
            btnUpdateSoftware.TabIndex = 1;
            btnUpdateSoftware.Text = "Update";
            btnUpdateSoftware.Click += _btnUpdateSoftware_Click;

            softwareLayoutControl.Controls.Add(btnUpdateSoftware);
            softwareLayoutControl.Dock = DockStyle.Fill;
            softwareLayoutControl.Name = "softwareLayoutControl";
            softwareLayoutControl.Root = softwareLayoutControlGroup;
            softwareLayoutControl.Size = new Size(368, 95);

            softwareLayoutControlGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
            softwareLayoutControlGroup.GroupBordersVisible = false;
            softwareLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { softwareLayoutControlItem });
            softwareLayoutControlGroup.Name = "softwareLayoutControlGroup";
            softwareLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            softwareLayoutControlGroup.Size = new Size(368, 95);
            softwareLayoutControlGroup.TextVisible = false;

            softwareLayoutControlItem.Control = btnUpdateSoftware;
            softwareLayoutControlItem.ControlAlignment = ContentAlignment.TopRight;
            softwareLayoutControlItem.Name = "softwareLayoutControlItem";
            softwareLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 15, 20);
            softwareLayoutControlItem.Size = new Size(368, 95);
            softwareLayoutControlItem.Text = "Update the IncuCyte software";
            softwareLayoutControlItem.TextLocation = Locations.Top;

            Appearance.BackColor = Color.FromArgb(238, 238, 238);
            Appearance.Options.UseBackColor = true;
            Controls.Add(softwareLayoutControl);
            Name = "UpdateSoftwareControl";
            Size = new Size(368, 95);
            ((System.ComponentModel.ISupportInitialize)softwareLayoutControl).EndInit();
            softwareLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)softwareLayoutControlGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)softwareLayoutControlItem).EndInit();
            ResumeLayout(false);
        }

        private void InitializeStyles()
        {
            softwareLayoutControl.ApplyStandardLookAndFeel();
            btnUpdateSoftware.ApplyStandardLookAndFeel();
        }

        private static ISoftwareMessageService Messages => ServiceContainer.Default.GetRequiredService<ISoftwareMessageService>();

        /// <summary>
        /// The checks run in order and the first that fails shows its message: demo, the user's
        /// go-ahead, the folder's updater and signature, the signature, the version, the licence and
        /// the device activity. Nothing reaches the controller before all of them pass.
        /// </summary>
        private void _btnUpdateSoftware_Click(object sender, EventArgs e)
        {
            // With no API loaded, or after ClearContext, there is nothing to update against.
            if (_api == null)
                return;

            // Demo sessions are refused before the control is disabled or anything is asked.
            if (_api.SessionType().IsDemo)
            {
                ServiceContainer.Default.GetRequiredService<IDemoMessageService>().CannotUpdateDevice(this);
                return;
            }

            // The control stays disabled for the whole attempt, and the using block ends on every
            // return and exception below.
            using (new ControlDisableEnabler(this))
            {
                try
                {
                    string controllerMachineName = _api.ControllerMachineName();
                    // This version's update API reports no other connections, so only this user
                    // is counted.
                    if (!Messages.UpdateSoftwareGeneralInformation(this, _api.IsClientRunningOnController(), controllerMachineName, 1))
                        return;

                    using (var folderBrowser = new SnFolderBrowser(string.Empty, true))
                    {
                        folderBrowser.Title = "Select a Folder that Contains the Updater and its Signature";
                        if (folderBrowser.ShowDialog(this) != DialogResult.OK)
                            return;

                        var folder = new DirectoryInfo(folderBrowser.DirectoryName);
                        // Only the chosen folder itself is searched, not its subfolders.
                        var updaters = folder.GetFiles("*.exe");
                        var signatures = folder.GetFiles("*.txt");
                        // No updater or no signature at all gives the invalid-folder message.
                        // Having both but more than one of either gives the one-of-each message,
                        // so two .exe files and one .txt file fail the second check.
                        if (!updaters.Any() || !signatures.Any())
                        {
                            Messages.UpdateSoftwareInvalidDirectory(this);
                            return;
                        }
                        if (updaters.Length != 1 || signatures.Length != 1)
                        {
                            Messages.UpdateSoftwareOneExeAndOneTxtRequired(this);
                            return;
                        }

                        string updaterPath = updaters[0].FullName;
                        byte[] updater = IncuCyteFile.ToBytes(updaterPath);
                        byte[] signature = IncuCyteFile.ToBytes(signatures[0].FullName);
                        // A file that reads as null or empty stops here, before its signature is
                        // checked.
                        if (updater == null || updater.Length == 0 || signature == null || signature.Length == 0)
                        {
                            Messages.UpdateSoftwareUnableToReadFiles(this);
                            return;
                        }

                        // The signature is verified locally first, so an unsigned updater is never
                        // sent to the controller.
                        if (!new DigitalSignatureHandler().IsValidDataSignature(updater, signature))
                        {
                            Messages.UpdateSoftwareNotProperlySigned(this);
                            return;
                        }

                        // The controller decides whether the updater's product version and name
                        // fit it. Next it decides whether its licence covers the updater's major
                        // release date.
                        if (!_api.IsValidControllerUpdateVersion(ControllerUpdateActions.GetUpdaterProductVersion(updaterPath), ControllerUpdateActions.GetUpdaterProductName(updaterPath)))
                        {
                            Messages.UpdateSoftwareInvalidVersionController(this);
                            return;
                        }

                        if (!_api.IsValidControllerUpdateLicense(ControllerUpdateActions.GetUpdaterMajorRelaseDate(updaterPath)))
                        {
                            Messages.UpdateSoftwareNoLicense(this);
                            return;
                        }

                        // The user confirms last, with the device's current activity and what it
                        // allows shown to them.
                        DeviceActivity activity = _api.DeviceActivity();
                        if (!Messages.UpdateSoftwareConfirm(this, activity.SoftwareVesselwareLicenseUpdatability, activity, controllerMachineName))
                            return;

                        // No configuration file: the controller runs the updater with its defaults.
                        _api.UpdateSoftware(updater, signature, null);
                    }

                    // Reached only when the upload returned without throwing, since every earlier
                    // failure has already returned.
                    Messages.UpdateSoftwareStarted(this);
                    // The started message tells the user the connection is closed now.
                    MainForm.Current.CloseNoMessage();
                }
                catch (UpdateSignatureCheckException ex)
                {
                    // The controller can still reject the update after the local checks. Each of
                    // its check exceptions is logged and shown with its matching message.
                    Log(ex);
                    Messages.UpdateSoftwareNotProperlySigned(this);
                }
                catch (UpdateSoftwareIsControllerCheckException ex)
                {
                    Log(ex);
                    Messages.UpdateSoftwareNotController(this);
                }
                catch (UpdateSoftwareUpdaterValidityCheckVersion ex)
                {
                    Log(ex);
                    Messages.UpdateSoftwareInvalidVersionController(this);
                }
                catch (UpdateSoftwareUpdaterValidityCheckLicense ex)
                {
                    Log(ex);
                    Messages.UpdateSoftwareNoLicense(this);
                }
                catch (UpdateSoftwareControllerStatusCheck ex)
                {
                    Log(ex);
                    Messages.UpdateSoftwareNotAllowedDeviceActivity(this);
                }
                catch (UpdateSoftwareFileSaveException ex)
                {
                    Log(ex);
                    Messages.UpdateSoftwareUnableToSaveFilesOnController(this, ex);
                }
                catch (UpdateSoftwareLogFilesDelete ex)
                {
                    Log(ex);
                    Messages.UpdateSoftwareUnableToDeleteLogFilesOnController(this, ex);
                }
                catch (UpdateSoftwareLogEntry ex)
                {
                    Log(ex);
                    Messages.UpdateSoftwareUnableToWriteLogEntryOnController(this, ex);
                }
                catch (Exception ex)
                {
                    // Any other failure is logged and shown in a general message carrying the
                    // exception.
                    Log(ex);
                    Messages.UpdateSoftwareException(this, ex);
                }
            }
        }

        /// <summary>
        /// Writes the exception both to the trace output and to the GUI log.
        /// </summary>
        private static void Log(Exception ex)
        {
            SnTrace.WriteLine(ex);
            GUILogger.Instance.WriteLog(ex);
        }

        private System.ComponentModel.Container components;

        private SnSimpleButton btnUpdateSoftware;

        private LayoutControl softwareLayoutControl;

        private LayoutControlGroup softwareLayoutControlGroup;

        private LayoutControlItem softwareLayoutControlItem;

        /// <summary>
        /// Null until LoadContext receives an API, and null again after ClearContext. The click
        /// handler ignores clicks while it is null.
        /// </summary>
        private IUpdateSoftwareApi _api;
    }
}
