/*
 * Drives the offline licensing window. The user enters a 24-character IncuCyte ID, picks an
 * edition and a set of licenses, then writes license files to an output folder using a private key
 * file kept beside the executable, optionally opening a mail with the result attached. The ID can
 * be typed, read by tag from a log or Help About text file, or built for a warranty exchange from
 * a source and destination file pair, and an existing license file can be imported. The LicenseSet
 * property is the single bridge between the controls and the license model, and the edition radio
 * buttons push their choice into the license control. Last-used folders live in application
 * settings and are saved when the form closes.
 */
using DevExpress.XtraEditors;
using Solletra.IncuCyte.LicenseValidation;
using Solletra.IncuCyte.Manufacturing;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Models.Devices.Security;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Net;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.Win.Controls.InputOutputDialog;
using Solletra.Win.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static Solletra.IncuCyte.Models.Devices.Models.IcModel;
using Solletra.Win.LocalSystem.FolderBrowsing;
using Solletra.Win.LocalSystem.FileBrowsing;

namespace Solletra.IncuCyte.Win.Manufacturing
{
    /// <summary>
    /// Main form for editing, viewing and creating licenses offline.
    /// </summary>
    [SuppressMessage("Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This UI class is expected to be large.")]
    public class LicensingMainForm : IcFormBase
    {
        //
        // constants
        //

        /// <summary>
        /// Constant defining the value for the Email Subject field
        /// </summary>
        private const string _eMailSubject = "New IncuCyte License";

        /// <summary>
        /// Constant defining the value for the Email Body field
        /// </summary>
        private static readonly string _eMailBody = "Hello,\r\n\r\n\r\nThank you for the continued interest in Northwind BioLabs products. We have generated the attached new license for your IncuCyte.\r\n\r\nTo upload to the IncuCyte please follow the instructions below.\r\n\r\n1.  Save the file to your desktop, rename it to \"License.zip\"\r\n2.  Extract the files to a new folder\r\n   a. On a typical Windows installation this is done by right-clicking the \"License.zip\" file and selecting\r\n   b. \"Extract All…\"\r\n3.  Follow the prompts to extract the file to its own folder.\r\n4.  Connect to the IncuCyte with the GUI software using an account that has Administrator permissions.\r\n5.  Before updating, ensure there are no scheduled scans.\r\n6.  Go to the \"Device | Administer\". Click the \"Load\" button.\r\n7.  Browse to the folder where you extracted the updated license files to and click the \"Select Folder\" button. The software will ask you to confirm that you wish to update the license, click \"Yes\".\r\n\r\nIf you experience any issues please contact Northwind BioLabs Support.\r\n\r\nWe greatly appreciate your business and look forward to fulfilling your needs in the future.\r\n\r\n\r\nSincerely,\r\n\r\nNorthwind BioLabs Support\r\nNorth America:  na.support@northwind-labs.example\r\nEurope:  eu.support@northwind-labs.example\r\nAsia:  jp.support@northwind-labs.example \r\nwww.northwind-labs.example\r\n\r\nCheck us out on Facebook & Twitter: www.facebook.com/northwindlabs | www.twitter.com/northwindlabs\r\n\r\nNorthwind BioLabs | 100 Example Street | Springfield, ST 00000 USA";

        /// <summary>
        /// E-Mail thread
        /// </summary>
        private Thread _eMailThread;

        /// <summary>
        /// Constant defining the expected number of digits in IncuCyteIdLength
        /// </summary>
        public const int IncuCyteIdLength = 24;

        private IContainer components;
        private GroupControl _specificationGbx;
        private SimpleButton _createLicenseBtn;
        private GroupControl _licensesGbx;
        private GroupControl _serialNumberGbx;
        private TextEdit _summaryTxt;
        /// <summary>
        /// Holds the device ID; its text becomes DeviceTag in the LicenseSet getter and must pass
        /// the checks in ValidateSpecification before anything is written.
        /// </summary>
        private TextEdit _incuCyteIdText;
        private LabelControl _cameraSerialNumberLbl;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider _errorProvider;
        /// <summary>
        /// Owns the license entries; it receives the edition code from the radio button handlers
        /// and has its own ValidateSpecification step.
        /// </summary>
        private LicenseSetControl _licensesCtrl;
        private GroupControl _actionGbx;
        private LabelControl _outputFolderLbl;
        private TextEdit _outputFolderTxt;
        private SimpleButton _outputFolderBrowseBtn;
        /// <summary>
        /// When checked, a successful create also starts the mail thread with the output attached.
        /// </summary>
        private CheckEdit _eMailCbx;
        private SimpleButton _loadIncuCyteIdButton;
        private SimpleButton _ImportLicenseFileButton;
        private SimpleButton _resetButton;
        private TextEdit _filePrefixTxt;
        private LabelControl _filePrefixLbl;
        private SimpleButton _warrantyExchangeBtn;
        private GroupControl _editionGbx;
        /// <summary>
        /// Shares radio group 0 with the full features button, so checking one unchecks the other.
        /// </summary>
        private CheckEdit _limitedFeaturesRadioButton;
        private CheckEdit _fullFeaturesRadioButton;

        /// <summary>
        /// Create an instance of this class.
        /// </summary>
        public LicensingMainForm()
        {
            // Caps typed input at the same length that ValidateSpecification later requires
            // exactly.
            _incuCyteIdText.Properties.MaxLength = IncuCyteIdLength;
            // Both caption lists come from this one ordering by IndexNumber, so models appear in
            // the same order in each caption.
            var orderedListOfModels = IcModel.All.OrderBy(p => p.IndexNumber);

            // A model counts as full features when its edition does not explicitly license
            // objectives; error-state models and ones not shown in the licensor are left out of
            // both lists.
            var fullFeaturesModels = orderedListOfModels
                .Where(m => !m.Edition.ExplicitlyLicensesObjectives && !m.IsInErrorState && m.CanShownInLincensor)
                .Select(m => m.ShortName);
            var limitedFeaturesModels = orderedListOfModels
                .Where(m => m.Edition.ExplicitlyLicensesObjectives && !m.IsInErrorState && m.CanShownInLincensor)
                .Select(m => m.ShortName);

            // Replaces the "{Set in code}" captions from InitializeComponent with the edition name
            // plus its model list on a second line.
            _limitedFeaturesRadioButton.Text = $"Limited Features \nSupported models: {changeToString(limitedFeaturesModels)}";
            _fullFeaturesRadioButton.Text = $"Full Features \nSupported models: {changeToString(fullFeaturesModels)}";
        }

        /// <summary>
        /// Convert the input to a formatted string
        /// </summary>
        /// <param name="models">The input of models to convert</param>
        /// <returns>The formatted string</returns>
        public string changeToString(IEnumerable<string> models)
        {
            // Joins names with ", " and trims the tail, e.g. ["A", "B"] gives "A, B, " and then
            // "A, B"; an empty sequence gives an empty string.
            string result = string.Empty;
            foreach (string model in models)
            {
                result += model + ", ";
            }
            // TrimEnd strips every trailing comma and space, not just the final separator.
            return result.TrimEnd(new char[] { ',', ' ' });
        }

        #region IMPLEMENTATION (form implementation)

        #region IMPLEMENTATION (FormBase methods)

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer, skip settings and file access so the form can render.
            if (DesignMode)
            {
                return;
            }
            this.SetConfigFormText();

            // Falls back to the startup folder when the saved folder no longer exists.
            var outDir = GetInDir(Settings.Default.Licensor_LastOutDir);

            _outputFolderTxt.Text = outDir;
            // Select the text and move to the last character of the string.
            // In case the string is very long then windows will highlight the ending 
            // portion of the string.
            _outputFolderTxt.SelectionStart = _outputFolderTxt.Text.Length - 1;

            // Coupling rules are read from the startup folder before the user can edit licenses.
            _licensesCtrl.LoadExternalizedCouplingRules(new DirectoryInfo(Application.StartupPath));
            _createLicenseBtn.Select();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            try
            {
                // Runs even if a closing handler set e.Cancel, so settings are saved on every
                // close attempt.
                Settings.Default.Save();
            }
            catch (Exception ex)
            {
                // A save failure is only traced, so closing is never blocked by it.
                SnTrace.WriteLine(ex);
                // ignore, nothing we can do
            }
        }
        #endregion

        #region IMPLEMENTATION (control event handlers)

        private bool IsAllowedIncuCyteIdChar(char val)
        {
            // Char.IsLetterOrDigit accepts any Unicode letter or digit, so this admits more than
            // a-z, A-Z and 0-9, plus the three symbols.
            return Char.IsLetterOrDigit(val) || val == '+' || val == '/' || val == '=';
        }

        private bool ContainsOnlyValidChar(string incuCyteID)
        {
            // Returns true when at least one character is not allowed, which is the case
            // ValidateSpecification rejects.
            return incuCyteID.ToCharArray().Where(x => !IsAllowedIncuCyteIdChar(x)).Any();
        }

        private void _outputFolderBrowseBtn_Click(object sender, EventArgs e)
        {
            using (SnFolderBrowser dialog = new SnFolderBrowser(_outputFolderTxt.Text, false))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The chosen folder is stored in settings only when the dialog returns OK.
                    dialog.PublishDirectoryName(_outputFolderTxt);
                    Settings.Default.Licensor_LastOutDir = _outputFolderTxt.Text;
                }
            }
        }

        private void _createLicenseBtn_Click(object sender, EventArgs e)
        {
            // The ControlDisableEnabler is scoped to this form for the whole create step,
            // including the error dialog.
            using (new ControlDisableEnabler(this))
            {
                try
                {
                    // Nothing is written unless every check passes; a failed check has already set
                    // the error markers and summary.
                    if (ValidateSpecification())
                    {
                        var licensesFilesConfigManager = new LicensingFilesConfigManager(_outputFolderTxt.Text, _filePrefixTxt.Text, true, true);
                        // The key path is the executable folder, then the configured relative
                        // folder, then the fixed key file name.
                        var privateKeyLocation = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
                            Solletra.IncuCyte.Properties.Settings.Default.Config_Licensing_PrivateKey_RelativeFilePath,
                            "ZoomPlusPrivateKey.xml");
                        // The LicenseSet getter stamps the current ID and edition onto the set
                        // before it is passed in; the returned value is what gets attached to the
                        // mail.
                        var configure = licensesFilesConfigManager.Configure(LicenseSet, privateKeyLocation, "");
                        SetSummaryText("Creating license succeeded.");

                        if (_eMailCbx.Checked)
                        {
                            // Any earlier mail thread is stopped first, so at most one mail popup
                            // thread is tracked at a time.
                            ResetEMailThread();
                            // The lambda captures the result and runs after this handler returns,
                            // so exceptions inside it are not caught by the surrounding try.
                            _eMailThread = new Thread(() =>
                            {
                                var mail = new Solletra.Net.MAPI(false);

                                mail.AddAttachment(configure);
                                mail.SendMailPopup(_eMailSubject, _eMailBody, SendMailFailed);
                            });

                            // The apartment state can only be set before Start; the thread runs as
                            // STA for the mail call.
                            _eMailThread.SetApartmentState(ApartmentState.STA);
                            _eMailThread.Start();
                        }
                    }
                    //
                    // error handling
                    //
                }
                catch (Exception ex)
                {
                    // Any exception from building the file set ends here: it is traced, the
                    // summary reports failure, and the message is shown.
                    SnTrace.WriteLine(ex);
                    SetSummaryText("Creating license failed.");
                    XtraMessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK);
                }
            }
        }

        #endregion

        #region IMPLEMENTATION (control event handlers)

        /// <summary>
        /// Passed to SendMailPopup as its failure callback and shows the message and caption it is
        /// given.
        /// </summary>
        private void SendMailFailed(string msg, string caption)
        {
            XtraMessageBox.Show(this,
                                msg,
                                caption,
                                MessageBoxButtons.OK,
                                 MessageBoxIcon.Hand);
        }

        private void SetSummaryText(string message)
        {
            _summaryTxt.Text = message;
        }

        /// <summary>
        /// Validate the entire license specification.
        /// </summary>
        /// <returns>true if the specification is valid; otherwise, false.</returns>
        private bool ValidateSpecification()
        {
            // Clearing first means only the markers from this run remain visible.
            _errorProvider.ClearErrors();
            SetSummaryText(null);

            string errMsg = IncuCyteConstants.Configuration.CorrectSpecificationErrors;
            var text = _incuCyteIdText.Text;
            // The ID must be non-blank, exactly 24 characters and free of disallowed characters; a
            // 23-character ID fails, and so does a 24-character one containing '-'.
            if (String.IsNullOrWhiteSpace(text) || text.Length != IncuCyteIdLength || ContainsOnlyValidChar(text))
            {
                // The doubled braces become literal braces, giving "24 characters restricted to
                // {a-z, A-Z, 0-9, +, /, =} required."
                _errorProvider.SetError(_incuCyteIdText, string.Format("{0} characters restricted to {{a-z, A-Z, 0-9, +, /, =}} required.", IncuCyteIdLength));
                SetSummaryText(errMsg);
                return false;
            }

            // Both radio buttons can be unchecked after a reset, so an edition must be chosen
            // explicitly.
            if (!new[] { _fullFeaturesRadioButton, _limitedFeaturesRadioButton }.Where(c => c.Checked).Any())
            {
                string error = "Selection of valid edition required";
                _errorProvider.SetError(_fullFeaturesRadioButton, error);
                _errorProvider.SetError(_limitedFeaturesRadioButton, error);
                SetSummaryText(errMsg);
                return false;
            }

            // The license control sets its own error markers; only the summary is set here.
            if (!_licensesCtrl.ValidateSpecification())
            {
                SetSummaryText(errMsg);
                return false;
            }

            // The folder is checked last, so an ID or edition error is reported before a bad
            // folder.
            if (!Directory.Exists(_outputFolderTxt.Text))
            {
                _errorProvider.SetError(_outputFolderTxt, "Valid directory required.");
                SetSummaryText(errMsg);
                return false;
            }

            return true;
        }
        #endregion

        private void ResetEMailThread()
        {
            // Called before each new mail and on dispose; Abort is used to end a thread that may
            // still be showing the mail popup.
            if (_eMailThread != null)
            {
                _eMailThread.Abort();
                _eMailThread = null;
            }
        }
        #endregion

        #region PROPERTIES (form properties)

        private LicenseValidation.IcLicenseSet LicenseSet
        {
            get
            {
                // Works on the set returned by the control and overwrites its DeviceTag and
                // Edition with the current form values.
                var toRet = _licensesCtrl.LicenseSet;
                toRet.DeviceTag = _incuCyteIdText.Text;
                // Limited when its button is checked, otherwise full, including when neither
                // button is checked.
                toRet.Edition = _limitedFeaturesRadioButton.Checked ? IcEditionCode.LimitedFeatures : IcEditionCode.FullFeatures;
                return toRet;
            }
            set
            {
                // A null set clears the ID box, the license control and both edition buttons,
                // which is how Reset empties the form.
                _incuCyteIdText.Text = value is null ? null : value.DeviceTag;

                // The control gets the set before the radio buttons change, so the CheckedChanged
                // handlers' EditionCode assignment lands afterwards.
                _licensesCtrl.LicenseSet = value;
                if (value is object)
                {
                    var setCode = value.Edition;
                    var set = setCode.ToIcEdition();
                    // Editions that offer set-license objectives map to the limited button; every
                    // other edition maps to full.
                    if (set.OffersSetLicenseObjective)
                    {
                        _limitedFeaturesRadioButton.Checked = true;
                    }
                    else
                    {
                        _fullFeaturesRadioButton.Checked = true;
                    }

                    return;
                }

                _fullFeaturesRadioButton.Checked = false;
                _limitedFeaturesRadioButton.Checked = false;
            }
        }

        #endregion

        private void _fullFeaturesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons raise CheckedChanged when the selection moves, so each handler acts
            // only on becoming checked.
            if (_fullFeaturesRadioButton.Checked)
            {
                _licensesCtrl.EditionCode = IcEditionCode.FullFeatures;
            }
        }

        private void _limitedFeaturesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (_limitedFeaturesRadioButton.Checked)
            {
                _licensesCtrl.EditionCode = IcEditionCode.LimitedFeatures;
            }
        }

        private void _ImportLicenseFileButton_Click(object sender, EventArgs e)
        {
            var prevLocation = GetInDir(Settings.Default.Licensor_LastImportLicenseDir);

            using (SnOpenFileDialog dialog = new SnOpenFileDialog(null, prevLocation))
            {
                var dialogResult = dialog.ShowDialog(this);

                if (dialogResult != DialogResult.OK)
                {
                    return;
                }

                var fileInfo = new FileInfo(dialog.FileName);
                // The folder is remembered before reading, so it is kept even when the import
                // fails.
                Settings.Default.Licensor_LastImportLicenseDir = fileInfo.DirectoryName;

                try
                {
                    var ios = new IcLicenseSetIO();
                    var licenseSet = ios.ReadLicenseSet(fileInfo);

                    // Going through the property updates the ID box, the license control and the
                    // edition buttons together.
                    LicenseSet = licenseSet;
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    XtraMessageBox.Show(this, $"Failed to import license file: {ex.Message}", "Error",
                                        MessageBoxButtons.OK);
                }
            }
        }

        private void _loadIncuCyteIdButton_Click(object sender, EventArgs e)
        {
            var prevLocation = GetInDir(Settings.Default.Licensor_LastLoadIncuCyteIdDir);

            using (SnOpenFileDialog dialog = new SnOpenFileDialog(null, prevLocation))
            {
                var dialogResult = dialog.ShowDialog(this);

                if (dialogResult != DialogResult.OK)
                {
                    return;
                }

                var fileInfo = new FileInfo(dialog.FileName);
                Settings.Default.Licensor_LastLoadIncuCyteIdDir = fileInfo.DirectoryName;

                // The ID and device name come from the same file, which LoadValue reads once per
                // tag.
                _incuCyteIdText.Text = LoadValue(dialog.FileName, IncuCyteConstants.Licensing.Tags.IncuCyteID);
                string deviceName = LoadValue(dialog.FileName, IncuCyteConstants.Licensing.Tags.DeviceName);
                // The device name decides the edition, so loading an ID also changes the edition
                // selection.
                SetEditionBasedOnDeviceName(deviceName);
            }
        }

        private void PerformWarrantyExchange(string source, string destination)
        {
            // The database ID and device name come from the source file; the three motherboard
            // fields come from the destination file.
            var sourceID = LoadValue(source, "Database ID:");
            var destMbrdMfgr = LoadValue(destination, "Motherboard Manufacturer:");
            var destMbrdModel = LoadValue(destination, "Motherboard Model:");
            var destMbrdSerial = LoadValue(destination, "Motherboard Serial Number:");
            string deviceName = LoadValue(source, IncuCyteConstants.Licensing.Tags.DeviceName);
            // The edition is set before the validity check, so it changes even when the files are
            // then rejected.
            SetEditionBasedOnDeviceName(deviceName);
            // Checks if any of the given file contents are missing.
            if (sourceID == string.Empty || destMbrdMfgr == string.Empty || destMbrdModel == string.Empty || destMbrdSerial == string.Empty)
            {
                XtraMessageBox.Show(this, "Source and/or destination file(s) are not valid for warranty exchange", "Invalid File(s)");
                return;
            }

            var tagProvider = new DeviceTagProvider();
            // The new ID is built from the source database ID and the destination motherboard
            // data; the box is left unchanged when any part is missing.
            _incuCyteIdText.Text = tagProvider.GetTag(sourceID, destMbrdMfgr, destMbrdModel, destMbrdSerial);
        }

        private string LoadValue(string fileName, string valueToLoad)
        {
            try
            {
                // Takes the first line containing the tag anywhere in it, as a plain substring
                // match.
                var line = File.ReadAllLines(fileName).Where(l => l.Contains(valueToLoad)).FirstOrDefault();

                if (line is null)
                {
                    // A missing device name returns empty with no message; that empty name then
                    // selects full features unless it matches the Sx1 friendly name.
                    if (valueToLoad == IncuCyteConstants.Licensing.Tags.DeviceName)
                    {
                        // Pre-Confluence needs to be able to handle a missing Device name properly
                        return string.Empty;
                    }

                    // The colon is dropped for display, e.g. "Motherboard Model:" becomes
                    // "Motherboard Model".
                    var value = valueToLoad.Replace(":", "");

                    XtraMessageBox.Show(this, $"Unable to load {value} from the selected file.", $"Unable to Load {value}",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return string.Empty;
                }

                // Removes every occurrence of the tag and trims, e.g. "Database ID:  ABC123 "
                // gives "ABC123".
                var result = line.Replace(valueToLoad, null).Trim();
                return result;
            }
            catch (Exception ex)
            {
                // A read failure is traced and reported, and the method falls through to return
                // empty, the same as a missing tag.
                SnTrace.WriteLine(ex);
                XtraMessageBox.Show(this, $"Failed to load IncuCyte ID: {ex.Message}", "Error",
                                    MessageBoxButtons.OK);
            }

            return string.Empty;
        }

        private string GetInDir(string setting)
        {
            // Directory.Exists is false for null, empty or missing paths, which sends all of those
            // to the startup folder.
            if (Directory.Exists(setting))
            {
                return setting;
            }

            return Application.StartupPath;
        }

        private void _resetButton_Click(object sender, EventArgs e)
        {
            LicenseSet = null;
        }

        private void _warrantyExchangeBtn_Click(object sender, EventArgs e)
        {
            using (var dlg = new InputOutputDialogControl())
            {
                // The dialog opens at the last source and destination folders; both are saved only
                // after OK.
                if (dlg.ShowDialog(this,
                    Settings.Default.Licensor_LastWarrantySourceDir,
                    Settings.Default.Licensor_LastWarrantyDestDir) == DialogResult.OK)
                {
                    string source = dlg.SourcePath;
                    string destination = dlg.DestinationPath;

                    string sourceDir = Path.GetDirectoryName(source);
                    string destDir = Path.GetDirectoryName(destination);

                    Settings.Default.Licensor_LastWarrantySourceDir = sourceDir;
                    Settings.Default.Licensor_LastWarrantyDestDir = destDir;

                    PerformWarrantyExchange(source, destination);
                }
            }
        }

        private void SetEditionBasedOnDeviceName(string deviceName)
        {
            // Only a name equal to the Sx1 model's friendly name selects limited features; every
            // other name selects full features.
            var sxModel = new IcModelSx1();
            if (sxModel.FriendlyName == deviceName)
            {
                _limitedFeaturesRadioButton.Checked = true;
            }
            else
            {
                _fullFeaturesRadioButton.Checked = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stopping the mail thread during disposal keeps it from outliving the form.
                ResetEMailThread();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their handlers; the edition captions set
        /// here are placeholders that the constructor replaces, and the create button is the accept
        /// button, so Enter starts license creation.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LicensingMainForm));
            this._specificationGbx = new GroupControl();
            this._editionGbx = new GroupControl();
            this._limitedFeaturesRadioButton = new CheckEdit();
            this._fullFeaturesRadioButton = new CheckEdit();
            this._actionGbx = new GroupControl();
            this._filePrefixTxt = new TextEdit();
            this._filePrefixLbl = new LabelControl();
            this._eMailCbx = new CheckEdit();
            this._outputFolderBrowseBtn = new SimpleButton();
            this._outputFolderLbl = new LabelControl();
            this._outputFolderTxt = new TextEdit();
            this._licensesGbx = new GroupControl();
            this._licensesCtrl = new LicenseSetControl();
            this._serialNumberGbx = new GroupControl();
            this._incuCyteIdText = new TextEdit();
            this._cameraSerialNumberLbl = new LabelControl();
            this._createLicenseBtn = new SimpleButton();
            this._summaryTxt = new TextEdit();
            this._errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this._ImportLicenseFileButton = new SimpleButton();
            this._loadIncuCyteIdButton = new SimpleButton();
            this._resetButton = new SimpleButton();
            this._warrantyExchangeBtn = new SimpleButton();
            ((ISupportInitialize)(this._specificationGbx)).BeginInit();
            this._specificationGbx.SuspendLayout();
            ((ISupportInitialize)(this._editionGbx)).BeginInit();
            this._editionGbx.SuspendLayout();
            ((ISupportInitialize)(this._limitedFeaturesRadioButton.Properties)).BeginInit();
            ((ISupportInitialize)(this._fullFeaturesRadioButton.Properties)).BeginInit();
            ((ISupportInitialize)(this._actionGbx)).BeginInit();
            this._actionGbx.SuspendLayout();
            ((ISupportInitialize)(this._filePrefixTxt.Properties)).BeginInit();
            ((ISupportInitialize)(this._eMailCbx.Properties)).BeginInit();
            ((ISupportInitialize)(this._outputFolderTxt.Properties)).BeginInit();
            ((ISupportInitialize)(this._licensesGbx)).BeginInit();
            this._licensesGbx.SuspendLayout();
            ((ISupportInitialize)(this._serialNumberGbx)).BeginInit();
            this._serialNumberGbx.SuspendLayout();
            ((ISupportInitialize)(this._incuCyteIdText.Properties)).BeginInit();
            ((ISupportInitialize)(this._summaryTxt.Properties)).BeginInit();
            ((ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _specificationGbx
            // 
            this._specificationGbx.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._specificationGbx.Controls.Add(this._editionGbx);
            this._specificationGbx.Controls.Add(this._actionGbx);
            this._specificationGbx.Controls.Add(this._licensesGbx);
            this._specificationGbx.Controls.Add(this._serialNumberGbx);
            this._specificationGbx.Location = new System.Drawing.Point(12, 41);
            this._specificationGbx.Name = "_specificationGbx";
            this._specificationGbx.Size = new System.Drawing.Size(785, 492);
            this._specificationGbx.TabIndex = 2;
            this._specificationGbx.Text = "Specification";
            // 
            // _editionGbx
            // 
            this._editionGbx.Controls.Add(this._limitedFeaturesRadioButton);
            this._editionGbx.Controls.Add(this._fullFeaturesRadioButton);
            this._editionGbx.Location = new System.Drawing.Point(6, 23);
            this._editionGbx.Name = "_editionGbx";
            this._editionGbx.Size = new System.Drawing.Size(773, 91);
            this._editionGbx.TabIndex = 5;
            this._editionGbx.Text = "Edition";
            // 
            // _limitedFeaturesRadioButton
            // 
            this._limitedFeaturesRadioButton.Location = new System.Drawing.Point(404, 40);
            this._limitedFeaturesRadioButton.Name = "_limitedFeaturesRadioButton";
            this._limitedFeaturesRadioButton.Properties.Caption = "{Set in code}";
            this._limitedFeaturesRadioButton.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            this._limitedFeaturesRadioButton.Properties.RadioGroupIndex = 0;
            this._limitedFeaturesRadioButton.Size = new System.Drawing.Size(306, 20);
            this._limitedFeaturesRadioButton.TabIndex = 1;
            this._limitedFeaturesRadioButton.TabStop = false;
            this._limitedFeaturesRadioButton.CheckedChanged += new EventHandler(this._limitedFeaturesRadioButton_CheckedChanged);
            // 
            // _fullFeaturesRadioButton
            // 
            this._fullFeaturesRadioButton.Location = new System.Drawing.Point(58, 41);
            this._fullFeaturesRadioButton.Name = "_fullFeaturesRadioButton";
            this._fullFeaturesRadioButton.Properties.Caption = "{Set in code}";
            this._fullFeaturesRadioButton.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            this._fullFeaturesRadioButton.Properties.RadioGroupIndex = 0;
            this._fullFeaturesRadioButton.Size = new System.Drawing.Size(306, 20);
            this._fullFeaturesRadioButton.TabIndex = 0;
            this._fullFeaturesRadioButton.TabStop = false;
            this._fullFeaturesRadioButton.CheckedChanged += new EventHandler(this._fullFeaturesRadioButton_CheckedChanged);
            // 
            // _actionGbx
            // 
            this._actionGbx.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._actionGbx.Controls.Add(this._filePrefixTxt);
            this._actionGbx.Controls.Add(this._filePrefixLbl);
            this._actionGbx.Controls.Add(this._eMailCbx);
            this._actionGbx.Controls.Add(this._outputFolderBrowseBtn);
            this._actionGbx.Controls.Add(this._outputFolderLbl);
            this._actionGbx.Controls.Add(this._outputFolderTxt);
            this._actionGbx.Location = new System.Drawing.Point(6, 397);
            this._actionGbx.Name = "_actionGbx";
            this._actionGbx.Size = new System.Drawing.Size(773, 90);
            this._actionGbx.TabIndex = 0;
            this._actionGbx.Text = "Action";
            // 
            // _filePrefixTxt
            // 
            this._filePrefixTxt.Location = new System.Drawing.Point(131, 62);
            this._filePrefixTxt.Name = "_filePrefixTxt";
            this._filePrefixTxt.Size = new System.Drawing.Size(259, 22);
            this._filePrefixTxt.TabIndex = 7;
            // 
            // _filePrefixLbl
            // 
            this._filePrefixLbl.Location = new System.Drawing.Point(27, 65);
            this._filePrefixLbl.Name = "_filePrefixLbl";
            this._filePrefixLbl.Size = new System.Drawing.Size(117, 16);
            toolTipItem1.Text = "A unique identifier (such as a Serial Number), appended to the beginning of the File Name for sorting purposes";
            superToolTip1.Items.Add(toolTipItem1);
            this._filePrefixLbl.SuperTip = superToolTip1;
            this._filePrefixLbl.TabIndex = 6;
            this._filePrefixLbl.Text = "File Prefix (Optional)";
            // 
            // _eMailCbx
            // 
            this._eMailCbx.Location = new System.Drawing.Point(494, 62);
            this._eMailCbx.Name = "_eMailCbx";
            this._eMailCbx.Properties.AutoWidth = true;
            this._eMailCbx.Properties.Caption = "Send E-Mail";
            this._eMailCbx.Size = new System.Drawing.Size(90, 20);
            this._eMailCbx.TabIndex = 5;
            // 
            // _outputFolderBrowseBtn
            // 
            this._outputFolderBrowseBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._outputFolderBrowseBtn.Location = new System.Drawing.Point(702, 31);
            this._outputFolderBrowseBtn.Name = "_outputFolderBrowseBtn";
            this._outputFolderBrowseBtn.Size = new System.Drawing.Size(65, 23);
            this._outputFolderBrowseBtn.TabIndex = 2;
            this._outputFolderBrowseBtn.Text = "&Browse...";
            this._outputFolderBrowseBtn.Click += new EventHandler(this._outputFolderBrowseBtn_Click);
            // 
            // _outputFolderLbl
            // 
            this._outputFolderLbl.Location = new System.Drawing.Point(27, 36);
            this._outputFolderLbl.Name = "_outputFolderLbl";
            this._outputFolderLbl.Size = new System.Drawing.Size(78, 16);
            this._outputFolderLbl.TabIndex = 0;
            this._outputFolderLbl.Text = "Output Folder";
            // 
            // _outputFolderTxt
            // 
            this._outputFolderTxt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._outputFolderTxt.Location = new System.Drawing.Point(100, 33);
            this._outputFolderTxt.Name = "_outputFolderTxt";
            this._outputFolderTxt.Size = new System.Drawing.Size(596, 22);
            this._outputFolderTxt.TabIndex = 1;
            // 
            // _licensesGbx
            // 
            this._licensesGbx.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._licensesGbx.Controls.Add(this._licensesCtrl);
            this._licensesGbx.Location = new System.Drawing.Point(6, 201);
            this._licensesGbx.MinimumSize = new System.Drawing.Size(450, 175);
            this._licensesGbx.Name = "_licensesGbx";
            this._licensesGbx.Size = new System.Drawing.Size(773, 190);
            this._licensesGbx.TabIndex = 2;
            this._licensesGbx.Text = "Licenses";
            // 
            // _licensesCtrl
            // 
            this._licensesCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._licensesCtrl.Location = new System.Drawing.Point(17, 19);
            this._licensesCtrl.MinimumSize = new System.Drawing.Size(354, 130);
            this._licensesCtrl.Name = "_licensesCtrl";
            this._licensesCtrl.Size = new System.Drawing.Size(745, 164);
            this._licensesCtrl.TabIndex = 0;
            // 
            // _serialNumberGbx
            // 
            this._serialNumberGbx.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._serialNumberGbx.Controls.Add(this._incuCyteIdText);
            this._serialNumberGbx.Controls.Add(this._cameraSerialNumberLbl);
            this._serialNumberGbx.Location = new System.Drawing.Point(6, 120);
            this._serialNumberGbx.MinimumSize = new System.Drawing.Size(773, 75);
            this._serialNumberGbx.Name = "_serialNumberGbx";
            this._serialNumberGbx.Size = new System.Drawing.Size(773, 75);
            this._serialNumberGbx.TabIndex = 1;
            this._serialNumberGbx.Text = "Serial Number";
            // 
            // _incuCyteIdText
            // 
            this._incuCyteIdText.Location = new System.Drawing.Point(100, 31);
            this._incuCyteIdText.Name = "_incuCyteIdText";
            this._incuCyteIdText.Size = new System.Drawing.Size(309, 22);
            this._incuCyteIdText.TabIndex = 1;
            // 
            // _cameraSerialNumberLbl
            // 
            this._cameraSerialNumberLbl.Location = new System.Drawing.Point(36, 34);
            this._cameraSerialNumberLbl.Name = "_cameraSerialNumberLbl";
            this._cameraSerialNumberLbl.Size = new System.Drawing.Size(65, 16);
            this._cameraSerialNumberLbl.TabIndex = 0;
            this._cameraSerialNumberLbl.Text = "IncuCyte ID";
            // 
            // _createLicenseBtn
            // 
            this._createLicenseBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this._createLicenseBtn.Location = new System.Drawing.Point(12, 537);
            this._createLicenseBtn.Name = "_createLicenseBtn";
            this._createLicenseBtn.Size = new System.Drawing.Size(100, 23);
            this._createLicenseBtn.TabIndex = 3;
            this._createLicenseBtn.Text = "&Create License";
            this._createLicenseBtn.Click += new EventHandler(this._createLicenseBtn_Click);
            // 
            // _summaryTxt
            // 
            this._summaryTxt.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._summaryTxt.Location = new System.Drawing.Point(118, 539);
            this._summaryTxt.Name = "_summaryTxt";
            this._summaryTxt.Properties.ReadOnly = true;
            this._summaryTxt.Size = new System.Drawing.Size(679, 22);
            this._summaryTxt.TabIndex = 4;
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ImportLicenseFileButton
            // 
            this._ImportLicenseFileButton.Location = new System.Drawing.Point(12, 12);
            this._ImportLicenseFileButton.Name = "_ImportLicenseFileButton";
            this._ImportLicenseFileButton.Size = new System.Drawing.Size(182, 23);
            this._ImportLicenseFileButton.TabIndex = 0;
            this._ImportLicenseFileButton.Text = "&Import License File";
            this._ImportLicenseFileButton.Click += new EventHandler(this._ImportLicenseFileButton_Click);
            // 
            // _loadIncuCyteIdButton
            // 
            this._loadIncuCyteIdButton.Location = new System.Drawing.Point(212, 12);
            this._loadIncuCyteIdButton.Name = "_loadIncuCyteIdButton";
            this._loadIncuCyteIdButton.Size = new System.Drawing.Size(261, 23);
            this._loadIncuCyteIdButton.TabIndex = 1;
            this._loadIncuCyteIdButton.Text = "&Load IncuCyte ID from Log or Help About";
            this._loadIncuCyteIdButton.Click += new EventHandler(this._loadIncuCyteIdButton_Click);
            // 
            // _resetButton
            // 
            this._resetButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._resetButton.Location = new System.Drawing.Point(664, 12);
            this._resetButton.Name = "_resetButton";
            this._resetButton.Size = new System.Drawing.Size(132, 23);
            this._resetButton.TabIndex = 5;
            this._resetButton.Text = "&Reset";
            this._resetButton.Click += new EventHandler(this._resetButton_Click);
            // 
            // _warrantyExchangeBtn
            // 
            this._warrantyExchangeBtn.Location = new System.Drawing.Point(491, 12);
            this._warrantyExchangeBtn.Name = "_warrantyExchangeBtn";
            this._warrantyExchangeBtn.Size = new System.Drawing.Size(131, 23);
            this._warrantyExchangeBtn.TabIndex = 6;
            this._warrantyExchangeBtn.Text = "&Warranty Exchange";
            this._warrantyExchangeBtn.ToolTip = "Create IncuCyte ID from Log or Help About Pair";
            this._warrantyExchangeBtn.Click += new EventHandler(this._warrantyExchangeBtn_Click);
            // 
            // LicensingMainForm
            // 
            this.AcceptButton = this._createLicenseBtn;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(808, 572);
            this.Controls.Add(this._warrantyExchangeBtn);
            this.Controls.Add(this._resetButton);
            this.Controls.Add(this._loadIncuCyteIdButton);
            this.Controls.Add(this._ImportLicenseFileButton);
            this.Controls.Add(this._summaryTxt);
            this.Controls.Add(this._createLicenseBtn);
            this.Controls.Add(this._specificationGbx);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LicensingMainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "IncuCyte Licensor";
            ((ISupportInitialize)(this._specificationGbx)).EndInit();
            this._specificationGbx.ResumeLayout(false);
            ((ISupportInitialize)(this._editionGbx)).EndInit();
            this._editionGbx.ResumeLayout(false);
            ((ISupportInitialize)(this._limitedFeaturesRadioButton.Properties)).EndInit();
            ((ISupportInitialize)(this._fullFeaturesRadioButton.Properties)).EndInit();
            ((ISupportInitialize)(this._actionGbx)).EndInit();
            this._actionGbx.ResumeLayout(false);
            this._actionGbx.PerformLayout();
            ((ISupportInitialize)(this._filePrefixTxt.Properties)).EndInit();
            ((ISupportInitialize)(this._eMailCbx.Properties)).EndInit();
            ((ISupportInitialize)(this._outputFolderTxt.Properties)).EndInit();
            ((ISupportInitialize)(this._licensesGbx)).EndInit();
            this._licensesGbx.ResumeLayout(false);
            ((ISupportInitialize)(this._serialNumberGbx)).EndInit();
            this._serialNumberGbx.ResumeLayout(false);
            this._serialNumberGbx.PerformLayout();
            ((ISupportInitialize)(this._incuCyteIdText.Properties)).EndInit();
            ((ISupportInitialize)(this._summaryTxt.Properties)).EndInit();
            ((ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
