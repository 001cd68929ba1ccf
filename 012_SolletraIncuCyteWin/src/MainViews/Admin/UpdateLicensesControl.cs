/*
 * Lets an administrator load a new license and its signature from a chosen folder onto the device,
 * through the API given to LoadContext. A click does nothing until a context is loaded and only
 * shows a message in demo sessions. Otherwise it reads License.xml and Signature.txt, checks the
 * signature locally, and parses the license to see whether the default objective would change. It
 * then asks the user to confirm, sends both byte arrays through the API and notifies the main
 * form. Each known failure type is traced, logged and mapped to its own message, and the control
 * stays disabled for the whole operation.
 */
namespace Solletra.IncuCyte.Win.MainViews.Admin
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using DevExpress.Mvvm;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;

    using Solletra.IncuCyte.Apis;
    using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
    using Solletra.IncuCyte.IO;
    using Solletra.IncuCyte.LicenseValidation;
    using Solletra.IncuCyte.Models.Devices;
    using Solletra.IncuCyte.Models.Devices.Editions;
    using Solletra.IncuCyte.Models.Domain;
    using Solletra.IncuCyte.Models.Domain.Licenses;
    using Solletra.IncuCyte.Models.Domain.Licenses.Exceptions;
    using Solletra.IncuCyte.Win.Controls;
    using Solletra.Log;
    using Solletra.Win.Controls;
    using Solletra.Win.Forms;
    using Solletra.Win.LocalSystem.FolderBrowsing;

    /// <summary>
    /// A control that is used by an administrator to load a new license onto the IncuCyte DD.
    /// Only one of these control will exist in the IncuCyte DD at one time.
    /// </summary>
    public class UpdateLicensesControl : IcControlBase
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateLicensesControl"/> class.
        /// </summary>
        public UpdateLicensesControl()
        {
            // InitializeStyles reads btnLoadLicense and licenseLayoutControl, so both fields must
            // already be created when the constructor body runs.
            InitializeStyles();
        }
        #endregion

        #region Public methods
        /// <summary>
        ///  Sets up the context for use
        /// </summary>
        /// <param name="api">Passed in API object</param>
        public void LoadContext(IUpdateLicensesApi api)
        {
            // A null API is handled as a clear, so later clicks return at once instead of failing.
            if (api == null)
            {
                ClearContext();
            }
            else
            {
                // Replaces any earlier API; there is no need to call ClearContext first.
                _api = api;
            }
        }

        /// <summary>
        ///  Resets any remaining state from the use of this control
        /// </summary>
        public void ClearContext()
        {
            // With _api null, the click handler exits before showing any dialog.
            _api = null;
        }
        #endregion

        #region Methods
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

            // The base class disposes its own resources whether or not disposing is true; only the
            // container depends on the flag.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the child controls.
        /// </summary>
        protected override void InitializeComponent()
        {
            btnLoadLicense = new SnSimpleButton();
            licenseLayoutControl = new LayoutControl();
            licenseLayoutControlGroup = new LayoutControlGroup();
            licenseLayoutControlItem = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)licenseLayoutControl).BeginInit();
            licenseLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)licenseLayoutControlGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)licenseLayoutControlItem).BeginInit();
            SuspendLayout();

            // btnLoadLicense
            btnLoadLicense.Appearance.BackColor = Color.FromArgb(170, 170, 170);
            btnLoadLicense.Appearance.Font = new Font("Arial", 10F, FontStyle.Bold);
            btnLoadLicense.Appearance.ForeColor = Color.White;
            btnLoadLicense.Appearance.Options.UseBackColor = true;
            btnLoadLicense.Appearance.Options.UseFont = true;
            btnLoadLicense.Appearance.Options.UseForeColor = true;
            btnLoadLicense.DialogResult = DialogResult.OK;
            btnLoadLicense.Location = new Point(214, 15);
            btnLoadLicense.MaximumSize = new Size(88, 25);
            btnLoadLicense.MinimumSize = new Size(88, 25);
            btnLoadLicense.Name = "btnLoadLicense";
            btnLoadLicense.Size = new Size(88, 25);
            btnLoadLicense.StyleController = licenseLayoutControl;
            btnLoadLicense.TabIndex = 1;
            btnLoadLicense.Text = "Load";
            btnLoadLicense.Click += _btnLoadLicense_Click;

            // licenseLayoutControl
            licenseLayoutControl.Controls.Add(btnLoadLicense);
            licenseLayoutControl.Dock = DockStyle.Fill;
            licenseLayoutControl.Location = new Point(0, 0);
            licenseLayoutControl.Name = "licenseLayoutControl";
            licenseLayoutControl.Root = licenseLayoutControlGroup;
            licenseLayoutControl.Size = new Size(322, 64);
            licenseLayoutControl.TabIndex = 2;
            licenseLayoutControl.Text = "layoutControl1";

            // licenseLayoutControlGroup
            licenseLayoutControlGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
            licenseLayoutControlGroup.GroupBordersVisible = false;
            licenseLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { licenseLayoutControlItem });
            licenseLayoutControlGroup.Location = new Point(0, 0);
            licenseLayoutControlGroup.Name = "licenseLayoutControlGroup";
            licenseLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            licenseLayoutControlGroup.Size = new Size(322, 64);
            licenseLayoutControlGroup.TextVisible = false;

            // licenseLayoutControlItem
            licenseLayoutControlItem.Control = btnLoadLicense;
            licenseLayoutControlItem.ControlAlignment = ContentAlignment.TopRight;
            licenseLayoutControlItem.Location = new Point(0, 0);
            licenseLayoutControlItem.Name = "licenseLayoutControlItem";
            licenseLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 15, 20);
            licenseLayoutControlItem.Size = new Size(322, 64);
            licenseLayoutControlItem.Text = "Load a new license to the IncuCyte";
            licenseLayoutControlItem.TextLocation = Locations.Top;
            licenseLayoutControlItem.TextSize = new Size(169, 13);

            // UpdateLicensesControl
            Appearance.BackColor = Color.FromArgb(238, 238, 238);
            Appearance.Options.UseBackColor = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(licenseLayoutControl);
            Name = "UpdateLicensesControl";
            Size = new Size(322, 64);
            ((System.ComponentModel.ISupportInitialize)licenseLayoutControl).EndInit();
            licenseLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)licenseLayoutControlGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)licenseLayoutControlItem).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        ///  Initializes all the styles for the controls here
        /// </summary>
        private void InitializeStyles()
        {
            // The layout control is also the button's StyleController, so the standard look is
            // applied to both.
            licenseLayoutControl.ApplyStandardLookAndFeel();
            btnLoadLicense.ApplyStandardLookAndFeel();
        }

        /// <summary>
        /// Handles the user click button and initiates the event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _btnLoadLicense_Click(object sender, EventArgs e)
        {
            // No context loaded means the click is ignored silently.
            if (_api == null)
            {
                return;
            }

            // Demo sessions get a message and return before any dialog is shown or any file is
            // read.
            if (_api.SessionType().IsDemo)
            {
                ServiceContainer.Default.GetRequiredService<IDemoMessageService>().CannotLoadLicense(this);
                return;
            }

            // The disabler's scope covers the dialogs, the upload and every catch block, so each
            // return and each handled exception leaves through its disposal.
            using (new ControlDisableEnabler(this))
            {
                try
                {
                    // Preferences may be null; the browser then starts from an empty path, and the
                    // chosen folder is not remembered.
                    IncuCyteUserPreferences prefs = _api.UserPrefs();
                    using (var folderBrowser = new SnFolderBrowser(prefs?.ImportIncuCyteLicenseLastDirectory ?? string.Empty, true))
                    {
                        folderBrowser.Title = "Select a Folder that Contains the new License";

                        // Cancelling the dialog ends the click with no message.
                        if (folderBrowser.ShowDialog(this) == DialogResult.OK)
                        {
                            // Read in the license; we also need the signature file, 
                            // but sending the license to the controller fails if the signature is wrong.
                            byte[] license = null;
                            // Both arrays start null, so a read that yields null is caught by the
                            // checks below.
                            byte[] signature = null;

                            license = GetFileBytes(folderBrowser.DirectoryName, "License.xml");

                            // A null and a zero-length result both count as an unreadable license;
                            // the user is told, and the signature file is not read.
                            if ((license == null) || (license.Length == 0))
                            {
                                ServiceContainer.Default.GetRequiredService<ISoftwareMessageService>().UpdateLicensesUnableToReadLicenseFile(this);
                                return;
                            }

                            signature = GetFileBytes(folderBrowser.DirectoryName, "Signature.txt");

                            // Same rule as the license: null or empty stops here, before any
                            // signature check.
                            if ((signature == null) || (signature.Length == 0))
                            {
                                ServiceContainer.Default.GetRequiredService<ISoftwareMessageService>().UpdateLicensesUnableToReadSignatureFile(this);
                                return;
                            }

                            // Check the digital signature here; this is not the best solution, but for now we want a better GUI message
                            // than if a PacketException is thrown, since that will terminate the client application in some manner.
                            IDigitalSignatureHandler licenseDigitalSignatureHandler = new DigitalSignatureHandler();

                            // The signature is verified on the client before anything is sent, so
                            // a mismatch becomes the exception below and its own message instead
                            // of reaching the controller.
                            if (!licenseDigitalSignatureHandler.IsValidDataSignature(license, signature))
                            {
                                throw new UpdateSignatureCheckException("The licenses are not properly signed.");
                            }

                            XElement licenseXml;

                            using (var ms = new MemoryStream(license))
                            {
                                // Malformed XML makes XElement.Load throw, which falls through to
                                // the general catch.
                                licenseXml = XElement.Load(ms);
                            }

                            var licenseSet = new IcLicenseSetIO().FromXElement(licenseXml);
                            IcEdition newEdition = licenseSet.Edition.ToIcEdition();
                            IEnumerable<int> newObjectiveIds = licenseSet.LicensedObjectiveIDs;
                            // The default objective comes from the new edition and the objectives
                            // the new license allows, and it may be null.
                            int? newObjectiveId = newEdition.DetermineDefaultObjective(newObjectiveIds);
                            int? currentObjectiveId = _api.CurrentScheduleOpticsConfig().Objective?.ID;

                            // Nullable comparison: new 4 and current 4 give false, null and null
                            // give false, and new null with current 4 gives true.
                            bool objectiveWillLoseOptics = !(newObjectiveId == currentObjectiveId);

                            DeviceActivity activity = _api.DeviceActivity();
                            // Both the activity and its license updatability go to the
                            // confirmation, so the prompt can reflect what the device is doing.
                            DeviceUpdatabilityCode updatability = activity.SoftwareVesselwareLicenseUpdatability;

                            // Confirm the user would like to import the new license
                            if (!ServiceContainer.Default.GetRequiredService<ISoftwareMessageService>().UpdateLicensesConfirm(this,
                                                                 updatability,
                                                                 activity,
                                                                 objectiveWillLoseOptics))
                            {
                                // Declining stops before the preferences change or anything is
                                // sent.
                                return;
                            }

                            if (prefs != null)
                            {
                                // The folder is remembered once the user confirms, even if the
                                // upload below then fails.
                                prefs.ImportIncuCyteLicenseLastDirectory = folderBrowser.DirectoryName;
                            }

                            // Sends the same bytes that passed the local check; failures thrown
                            // here land in the typed catches below.
                            _api.UpdateLicenses(license, signature);

                            // The main form hears about new licenses only after UpdateLicenses
                            // returns without throwing.
                            MainForm.Current.LicensesUpdated();

                            ServiceContainer.Default.GetRequiredService<ISoftwareMessageService>().UpdateLicenseSuccessful(this);
                        }
                    }
                }
                catch (UpdateSignatureCheckException ex)
                {
                    // Each handler follows one pattern: trace, log, then show a message specific
                    // to the exception type.
                    SnTrace.WriteLine(ex);
                    GUILogger.Instance.WriteLog(ex);
                    ServiceContainer.Default.GetRequiredService<ISoftwareMessageService>().UpdateLicensesNotProperlySigned(this);
                }
                catch (UpdateLicensesInvalidLicenseFileVersion ex)
                {
                    SnTrace.WriteLine(ex);
                    GUILogger.Instance.WriteLog(ex);
                    // Version(2, 0).ToString(2) gives the text "2.0", which is passed to the
                    // message.
                    ServiceContainer.Default.GetRequiredService<ISoftwareMessageService>().UpdateLicensesInvalidVersionLicenseFile(this, new Version(2, 0).ToString(2));
                }
                catch (UpdateLicensesControllerStatusCheck ex)
                {
                    SnTrace.WriteLine(ex);
                    GUILogger.Instance.WriteLog(ex);
                    // The device's current activity did not allow the update, and the user is told
                    // so.
                    ServiceContainer.Default.GetRequiredService<ISoftwareMessageService>().UpdateLicensesNotAllowedByDeviceActivity(this);
                }
                catch (UpdateLicensesLicenseFileSaveException ex)
                {
                    SnTrace.WriteLine(ex);
                    GUILogger.Instance.WriteLog(ex);
                    // Saving the license on the controller failed.
                    ServiceContainer.Default.GetRequiredService<ISoftwareMessageService>().UpdateLicensesUnableToSaveLicenseFileOnController(this);
                }
                catch (UpdateLicensesSignatureFileSaveException ex)
                {
                    SnTrace.WriteLine(ex);
                    GUILogger.Instance.WriteLog(ex);
                    // Saving the signature on the controller failed.
                    ServiceContainer.Default.GetRequiredService<ISoftwareMessageService>().UpdateLicensesUnableToSaveSignatureFileOnController(this);
                }
                catch (UpdateLicensesDeviceTagAlignmentException ex)
                {
                    SnTrace.WriteLine(ex);
                    GUILogger.Instance.WriteLog(ex);
                    // The license's device tag did not match the expected one.
                    ServiceContainer.Default.GetRequiredService<ISoftwareMessageService>().UpdateLicensesExpectedDeviceTagNotAligned(this);
                }
                catch (UpdateLicensesConfigurationException ex)
                {
                    SnTrace.WriteLine(ex);
                    GUILogger.Instance.WriteLog(ex);
                    // The license is not compatible with the current configuration.
                    ServiceContainer.Default.GetRequiredService<ISoftwareMessageService>().UpdateLicensesConfigurationNotCompatible(this);
                }
                catch (Exception ex)
                {
                    // Any other failure, such as a file read or XML parse error, is passed whole
                    // to the generic message.
                    SnTrace.WriteLine(ex);
                    GUILogger.Instance.WriteLog(ex);
                    ServiceContainer.Default.GetRequiredService<ISoftwareMessageService>().UpdateLicensesException(this, ex);
                }
            }
        }

        /// <summary>
        /// Gets the file bytes.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="file">The file.</param>
        /// <returns>File bytes.</returns>
        private byte[] GetFileBytes(string folder, string file)
        {
            // Joins the folder and fixed file name, so folder "C:\Lic" and "License.xml" give
            // "C:\Lic\License.xml"; the result is whatever IncuCyteFile.ToBytes returns for that
            // path.
            return IncuCyteFile.ToBytes(Path.Combine(folder, file));
        }
        #endregion

        #region Private variables
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Button that loads a new license
        /// </summary>
        private SnSimpleButton btnLoadLicense;

        /// <summary>
        /// Layout control hosting the button
        /// </summary>
        private LayoutControl licenseLayoutControl;

        /// <summary>
        /// Root group of the layout
        /// </summary>
        private LayoutControlGroup licenseLayoutControlGroup;

        /// <summary>
        /// Layout item holding the button
        /// </summary>
        private LayoutControlItem licenseLayoutControlItem;

        /// <summary>
        /// Api for this page
        /// </summary>
        private IUpdateLicensesApi _api;
        #endregion
    }
}
