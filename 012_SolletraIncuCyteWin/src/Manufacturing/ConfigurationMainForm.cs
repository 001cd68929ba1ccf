/*
 * Runs a manufacturing configuration window. The user picks a fan configuration, a model and the
 * steps to run (calibration file, licensing, database load), and the Configure button checks those
 * choices and passes them to the config manager. It then shows a summary and saves the spec and
 * step choices as XML, so the next load of the form restores them. The constructor fills the combo
 * boxes, OnLoad restores the saved state and device tag, and the Configure handler does the work.
 * A Tools menu offers database-structure and vessel-database updates; both are refused while
 * IsSrRunning is true and both ask for confirmation first.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Solletra.Eventing.EventArguments;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Data.SqlServers;
using Solletra.IncuCyte.Manufacturing;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Properties;
using Solletra.IncuCyte.Repositories;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Win;
using Solletra.Win.Forms;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Models.Devices.HardwareControls;
using Solletra.IncuCyte.Data;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.Log;
using System.Xml.Linq;
using Solletra.IO;
using Solletra.IncuCyte.Win.Manufacturing;
using Solletra.Win.LocalSystem.FileBrowsing;
using Solletra.Win.Controls;

/* NOTE TO CODE MAINTAINER:
 * 
 * This class implements UI logic for the IncuCyte Manufacturing Configurator Tool and assumes the presence
 * of certain controls on the associated form.
 */
namespace Solletra.IncuCyte.Win.Manufacturing
{

    /// <summary>
    /// Form logic over the designer-built controls below; the shared state is ConfigManager, the
    /// last results, the last loaded state and BuildType.
    /// </summary>
    public class ConfigurationMainForm : IcFormBase
    {
        #region Private Constants

        /// <summary>
        /// Added to the fan combo in this order, so combo index 0, 1 or 2 matches the leading
        /// number of each text and is passed on as the fan configuration.
        /// </summary>
        private static readonly string FanConfigZeroDescription = "0 - Initial release configuration";
        private static readonly string FanConfigOneDescription = "1 - Lower-power gantry fans blowing out";
        private static readonly string FanConfigTwoDescription = "2 - Lower-power gantry fans blowing in";

        #endregion Private Constants


        #region Private Members

        /// <summary>
        /// Created in the constructor; its device-tag event feeds the configuration control, and
        /// the Configure handler uses its Configure call and WillLooseScans flag.
        /// </summary>
        private IncuCyteManufacturingConfigManger ConfigManager;

        /// <summary>
        /// Results of the last completed Configure run, kept for the Details button; null until a
        /// run finishes.
        /// </summary>
        private ConfigResults _configResults;

        /// <summary>
        /// Set from the saved file when the form loads, and read again from the file before each
        /// Configure run.
        /// </summary>
        private ConfigState _previousState;

        #endregion Private Members

        #region Public Properties

        /// <summary>
        /// Builds a new snapshot from the current controls on every read, passing null for two
        /// arguments, the fan combo index and BuildType cast to int. BuildType is only refreshed by
        /// the Model getter, so its value here is whatever was stored last.
        /// </summary>
        private ConfigActionState ActionState
        {
            get
            {
                return new ConfigActionState(
                    _calibCheckBox.Checked,
                    _licensingCheckBox.Checked,
                    _privateKeyFileNameTextBox.Text,
                    _loadDatabaseCheckBox.Checked,
                    null,
                    null,
                    _fanConfigComboBox.SelectedIndex,
                    (int)BuildType);
            }
        }
        /// <summary>
        /// Changed only as a side effect of reading Model; until then it holds the enum's default
        /// value.
        /// </summary>
        public BuildTypeCode BuildType { get; set; }

        public IcModel Model
        {
            get
            {
                // The cast throws if EditValue holds anything other than a list item; a null
                // EditValue gives a null Model and leaves BuildType unchanged.
                IcModelComboBoxListItem modelListItem = (IcModelComboBoxListItem)_modelComboBox.EditValue;
                if (modelListItem != null)
                {
                    BuildType = modelListItem.Model.BuildType.TypeCode;
                }
                return modelListItem?.Model;
            }
        }

        #endregion Public Properties

        #region UserProperties

        /// <summary>
        /// Comes from application settings; SaveState writes this path, and GetPreviousStateSafely
        /// reads it.
        /// </summary>
        private string LastConfigStateFilePath
        {
            get
            {
                return Solletra.IncuCyte.Win.Properties.Settings.Default.Config_LastConfigStateFilePath;
            }
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Relies on the controls already existing when this body runs. The model combo handler is
        /// attached before SetDefaultsHardwareConfigurations, so the selection made there goes
        /// through the same handler as a user's choice.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Per convention in Solletra code, the components container will dispose of the objects.")]
        public ConfigurationMainForm()
        {
            ConfigManager = new IncuCyteManufacturingConfigManger();
            ConfigManager.DeviceTagUpdatedForDatabaseSetCreated += ConfigManager_DeviceTagUpdatedForDatabaseSetCreated;
            _configResults = null;
            _previousState = null;
            this._modelComboBox.SelectedIndexChanged += _modelComboBoxItem_SelectedIndexChanged;
            InitializeToolTips();
            SetDefaultsHardwareConfigurations();
        }

        /// <summary>
        /// Passes the device tag string from the config manager's event straight to the
        /// configuration control.
        /// </summary>
        private void ConfigManager_DeviceTagUpdatedForDatabaseSetCreated(object sender, StringEventArgs e)
        {
            _manufacturingConfigurationControl.SetDeviceTag(e.Value);
        }


        #endregion Public Members

        #region Form Event Handlers

        /// <summary>
        /// Title and Tools menu are set only outside design mode. The licensing handler is called
        /// by hand after restoring state, because a checkbox that keeps its designer value of true
        /// raises no change event, and the key box and Browse button must still match it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!this.DesignMode)
            {
                this.SetConfigFormText();
                this._toolsBarSubItem.SetVisible(true);
            }
            LoadAnyInitialState();
            _licensingCheckBox_CheckedChanged(null, null);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Reading Model here also refreshes BuildType before the control adjusts its
        /// limited-features licence handling.
        /// </summary>
        private void _modelComboBoxItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            _manufacturingConfigurationControl.ManageOffersLimitedFeaturesEditionLicense(Model);
        }

        /// <summary>
        /// The warmup option and fan combo can only be edited while the calibration step is
        /// checked.
        /// </summary>
        private void _calibCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _disableAutoWarmup.Enabled = _calibCheckBox.Checked;
            _fanConfigComboBox.Enabled = _calibCheckBox.Checked;
        }


        /// <summary>
        /// Order: hardware guard, confirmation using the current device activity, a
        /// database-existence check, then creation before update under a wait cursor. Both logs go
        /// to a modal results form that shows failures only. Any exception is traced, logged and
        /// reported instead of escaping the menu click.
        /// </summary>
        private void _updateDatabaseBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.SrRunningMessageAndBail())
            {
                return;
            }

            var manufacturingMessageService = ServiceContainer.Default.GetRequiredService<IManufacturingMessageService>();

            if (!manufacturingMessageService.ConfirmUpdateDatabaseStructure(this, GetCurrentDeviceActivity()))
            {
                return;
            }
            
            try
            {
                var incuCyteDatabaseSet = new IncuCyteSqlServerDbSet();
                if (!incuCyteDatabaseSet.IncuCyteDbExists)
                {
                    manufacturingMessageService.MissingIncuCyteDatabase(this);
                    return;
                }
                // The results form is shown inside this block, so the cursor is restored only
                // after the user closes it.
                using (var wait = new CursorChangeRestorer())
                {
                    DbConfigManager.ClearDbCheckResults();
                    DatabasesCreationLog dbLogCreate = incuCyteDatabaseSet.EnsureDbsCreated();
                    DatabasesUpdateLog dbLogUpdate = incuCyteDatabaseSet.EnsureDbsUpdated();

                    var adapter = new DatabasesLogConfigResultAdapter(dbLogCreate, dbLogUpdate);
                    var receiver = new ConfigResultsForm(aShowFailuresOnly: true,
                                                         aResults: adapter)
                    {
                        Text = "Update Database Structure Results"
                    };
                    receiver.ShowDialog(owner: this);
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex, "_updateDatabaseBarButtonItem_ItemClick");
                manufacturingMessageService.ErrorUpdatingDatabaseStructure(this, ex);
            }
        }

        /// <summary>
        /// Same guard and confirmation as the structure update. The success message follows
        /// ApplyVesselware inside the try, so it appears only when no exception was thrown. The
        /// brace-less using wraps the whole try/catch.
        /// </summary>
        private void _updateVesselBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (SrRunningMessageAndBail())
            {
                return;
            }

            var manufacturingMessageService = ServiceContainer.Default.GetRequiredService<IManufacturingMessageService>();
            if (!manufacturingMessageService.ConfirmUpdateVesselDatabase(this, GetCurrentDeviceActivity()))
            {
                return;
            }
            using (var disabler = new ControlDisableEnabler(this))
                try
                {
                    // The vesselware location is a relative path taken from settings.
                    DbConfigManager.ApplyVesselware(Settings.Default.Config_Vesselware_ConfigRelativePath);
                    manufacturingMessageService.VesselDatabaseUpdated(this);
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    GUILogger.Instance.WriteLog(ex, "_updateVesselBarButtonItem_ItemClick");
                    manufacturingMessageService.ErrorUpdatingVesselDatabase(this, ex);
                }
        }

        /// <summary>
        /// Opens a repository set just long enough to read the current activity and disposes it
        /// before returning. Each confirmation dialog therefore sees a fresh value.
        /// </summary>
        private DeviceActivityTypeCode GetCurrentDeviceActivity()
        {
            DeviceActivityTypeCode currentDeviceActivity;
            using (var deviceRepo = new DeviceRepositorySet())
            {
                currentDeviceActivity = deviceRepo.DeviceStatuses.CurrentDeviceActivity;
            }

            return currentDeviceActivity;
        }


        /// <summary>
        /// The key file path and Browse button can only be used while licensing is checked.
        /// </summary>
        private void _licensingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this._privateKeyFileNameTextBox.Enabled = this._licensingCheckBox.Checked;
            this._browsePrivateKeyButton.Enabled = this._licensingCheckBox.Checked;
        }

        /// <summary>
        /// All and None change only the three step checkboxes; they pass the current fan and model
        /// indexes back unchanged.
        /// </summary>
        private void _selectAllStepsButton_Click(object sender, EventArgs e)
        {
            SetStepsState(true, true, true, _fanConfigComboBox.SelectedIndex, _modelComboBox.SelectedIndex);
        }

        private void _selectNoStepsButton_Click(object sender, EventArgs e)
        {
            SetStepsState(false, false, false, _fanConfigComboBox.SelectedIndex, _modelComboBox.SelectedIndex);
        }

        /// <summary>
        /// The dialog starts from the path already typed. The text box changes only when the user
        /// confirms with OK.
        /// </summary>
        private void _browsePrivateKeyButton_Click(object sender, EventArgs e)
        {
            using (var openDialog = new SnOpenFileDialog(_privateKeyFileNameTextBox.Text))
            {
                openDialog.Filter = "Private Key File (*.xml)|*.xml|All files (*.*)|*.*";
                openDialog.Title = "Select Private Key";
                if (openDialog.ShowDialog(this) == DialogResult.OK)
                {
                    openDialog.PublishFileName(_privateKeyFileNameTextBox);
                }
            }
        }

        /// <summary>
        /// Nothing runs while IsSrRunning is true. The order is validation, action rules,
        /// confirmation, then the run. Any exception ends with the summary box showing "Error: "
        /// plus the message.
        /// </summary>
        private void _configureButton_Click(object sender, EventArgs e)
        {
            if (SrRunningMessageAndBail())
            {
                return;
            }

            try
            {
                if (ValidateSpecification())
                {
                    ConfigActionState actionState = ActionState; //...get before form is disabled.
                    // Example: with no step checked, HasAnyActions is expected to be false and the
                    // user is told no action was chosen.
                    if (!actionState.HasAnyActions)
                    {
                        ServiceContainer.Default.GetRequiredService<IManufacturingMessageService>().NoConfigActionSelected(this);
                        return;
                    }

                    // Rule: a database load needs licensing. Load Database checked with Licensing
                    // unchecked stops here with a message.
                    if (actionState.DoDbLoadStep && !actionState.DoLicensingStep)
                    {
                        ServiceContainer.Default.GetRequiredService<IManufacturingMessageService>().LoadDatabaseRequiresLicensing(this);
                        return;
                    }

                    // Calibration with no database load is allowed, but only after the user
                    // confirms it.
                    if (actionState.DoCalibFileStep && !actionState.DoDbLoadStep)
                    {
                        if (!ServiceContainer.Default.GetRequiredService<IManufacturingMessageService>().ConfirmCalibrationWithoutDatabase(this))
                        {
                            return;
                        }
                    }

                    _configurationResultsSummaryTextBox.Text = null;
                    // Refresh repaints the cleared summary at once, before the long Configure call
                    // blocks the UI thread.
                    this._configurationResultsSummaryTextBox.Refresh();
                    _configurationResultsDetailsButton.Enabled = false;
                    _previousState = GetPreviousStateSafely();
                    // The spec uses the warmup flag and BuildType as last refreshed through Model.
                    var configSpec = this._manufacturingConfigurationControl.GetConfigSpec(_disableAutoWarmup.Checked, BuildType);
                    // Built before the run; results are attached and the state is saved only if
                    // Configure returns without throwing.
                    var stateIfSuccess = new ConfigState(configSpec, actionState);

                    // The second argument is true only when a database load is chosen and the
                    // manager reports scans would be lost. Nothing runs unless this call returns
                    // true.
                    if (ServiceContainer.Default.GetRequiredService<IManufacturingMessageService>().ConfirmDatabaseReset(this,
                                                                                                     actionState.DoDbLoadStep && ConfigManager.WillLooseScans))
                    {
                        using (var disabler = new ControlDisableEnabler(this))
                        {
                            this.HandleBeginConfiguration();
                            var results = ConfigManager.Configure(configSpec, actionState);
                            stateIfSuccess.SetResults(results);
                            // Saving happens before the results are shown. If writing the state
                            // file throws, the catch below reports it and the summary shows the
                            // error instead.
                            SaveState(stateIfSuccess);
                            this.SetConfigResults(results);
                        }
                        _fanConfigComboBox.Enabled = true;
                        _modelComboBox.Enabled = true;
                    }
                }
                else
                {
                    SetValidationFailure();
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex, "_configureButton_Click");
                ServiceContainer.Default.GetRequiredService<IManufacturingMessageService>().ErrorConfiguring(this, ex);
                SetValidationFailure(
                    "Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Checks a new HardwareControl on each call. A true result means the message has been
        /// shown and the caller must stop.
        /// </summary>
        private bool SrRunningMessageAndBail()
        {
            if (new HardwareControl().IsSrRunning)
            {
                ServiceContainer.Default.GetRequiredService<IManufacturingMessageService>().SeniorRunning(this);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens a non-modal window with the last stored results, listing failures only.
        /// </summary>
        private void _configurationResultsDetailsButton_Click(object sender, EventArgs e)
        {
            var resultsForm = new ConfigResultsForm(aShowFailuresOnly: true, aResults: _configResults);
            resultsForm.Show(this);
        }

        #endregion

        #region Privates

        #region - SetDefaults


        private void InitializeToolTips()
        {
            _disableAutoWarmup
                .SetSuperTip("Resets the database (if previously loaded) and uploads the configuration files.");
            this._privateKeyFileNameTextBox.SetSuperTip("Private key file used to create digital signature.");
            this._loadDatabaseCheckBox
                .SetSuperTip("Resets the database (if previously loaded) and uploads the configuration files.");
            this._licensingCheckBox
                .SetSuperTip("Creates appropriate License.xml, CameraSN.txt and Signature.txt files.");
            this._calibCheckBox.SetSuperTip("Creates an appropriate calib.txt file.");
        }

        /// <summary>
        /// Items.Add returns the new item's index, so the third Add gives 2 and fan configuration 2
        /// becomes the default. Models are listed by IndexNumber with error-state models left out.
        /// SetStepsState(ConfigActionState) later uses a model's IndexNumber as a combo position,
        /// so the two match only while the listed models number 0, 1, 2 and so on in order.
        /// </summary>
        private void SetDefaultsHardwareConfigurations()
        {
            _fanConfigComboBox.Properties.Items.Clear();
            _fanConfigComboBox.Properties.Items.Add(
                FanConfigZeroDescription);
            this._fanConfigComboBox.Properties.Items.Add(
                FanConfigOneDescription);
            this._fanConfigComboBox.SelectedIndex = this._fanConfigComboBox.Properties.Items.Add(
                FanConfigTwoDescription);

            this._modelComboBox.Properties.Items.Clear();
            foreach (IcModel continuingModel in IcModel.All.OrderBy(p => p.IndexNumber).Where(m => !m.IsInErrorState))
            {
                _modelComboBox.Properties.Items.Add(new IcModelComboBoxListItem(continuingModel));
            }

            _modelComboBox.SelectedIndex = 0;
        }

        #endregion

        #region - UI

        /// <summary>
        /// Stores the results for the Details button, shows their summary text and enables Details.
        /// </summary>
        private void SetConfigResults(ConfigResults results)
        {
            _configResults = results;
            _configurationResultsSummaryTextBox.Text = results.StatusSummaryDescription;
            _configurationResultsDetailsButton.Enabled = true;
        }

        private void HandleBeginConfiguration()
        {
            ResetConfigurationResult();
        }

        private void ResetConfigurationResult()
        {
            _configurationResultsSummaryTextBox.Text = null;
            _configurationResultsDetailsButton.Enabled = false;
        }

        /// <summary>
        /// Shows the shared message asking the user to correct the specification errors.
        /// </summary>
        private void SetValidationFailure()
        {
            SetValidationFailure(IncuCyteConstants.Configuration.CorrectSpecificationErrors);
        }

        private void SetValidationFailure(string message)
        {
            _configurationResultsSummaryTextBox.Text = message;
            _configurationResultsDetailsButton.Enabled = false;
        }

        /// <summary>
        /// Old error marks are cleared first. A key file is required only when licensing is
        /// checked. The control's own validation comes first in the &amp;&amp; expression, so it
        /// always runs and marks its fields even when the key file is missing.
        /// </summary>
        private bool ValidateSpecification()
        {
            _errorProvider.ClearErrors();
            bool missingRsaKeyMaterial = _licensingCheckBox.Checked &&
                                         String.IsNullOrEmpty(_privateKeyFileNameTextBox.Text);
            if (missingRsaKeyMaterial)
            {
                _errorProvider.SetError(
                    _privateKeyFileNameTextBox,
                    "Private key file (rsaPair.xml) required.");
            }

            return _manufacturingConfigurationControl.ValidateSpecification() && !missingRsaKeyMaterial;
        }

        #endregion

        #region - State

        /// <summary>
        /// An existing state file is first copied to a name built by SnIO.PrefixSuffixFilename from
        /// the current time string plus a dash. overwrite: true lets a copy with the same generated
        /// name be replaced instead of throwing. Only then is the new XML written over the original
        /// path.
        /// </summary>
        private void SaveState(ConfigState state)
        {
            var stateAsXml = new XDocument(state.ToXElement());
            if (File.Exists(LastConfigStateFilePath))
            {
                FileInfo previous = SnIO.PrefixSuffixFilename(new FileInfo(LastConfigStateFilePath),
                                                              DateTime.Now.ToUnambiguousYear2MonthDayHour24MinString() + "-");
                File.Copy(LastConfigStateFilePath, previous.FullName, overwrite: true);

            }

            stateAsXml.Save(LastConfigStateFilePath);
        }

        /// <summary>
        /// Restores saved state only when the file can be read. The device tag is read only if the
        /// IncuCyte database exists, and a failure there is only traced, so the form still opens.
        /// </summary>
        private void LoadAnyInitialState()
        {
            ConfigState previousState = GetPreviousStateSafely();
            if (previousState != null)
            {
                Set(previousState);
            }

            var dbSet = new IncuCyteSqlServerDbSet();
            if (dbSet.IncuCyteDbExists)
            {
                try
                {
                    string deviceTag = IncuCyteManufacturingConfigManger.CreateDeviceTagUsingLocalIcDbSystemIdentifier();
                    _manufacturingConfigurationControl.SetDeviceTag(deviceTag);
                }
                catch (Exception ex)
                {

                    SnTrace.WriteLine(ex.GetFullReport());
                }
            }
            else
            {
                SnTrace.WriteLine(
                    "ConfigurationMainForm: IncuCyteDB does not exist so skip trying to load the SystemIdentifier.");
            }
        }

        /// <summary>
        /// Returns null both when the file is missing and when loading or parsing it throws; the
        /// exception is traced and never rethrown.
        /// </summary>
        private ConfigState GetPreviousStateSafely()
        {
            ConfigState previousState;
            if (File.Exists(LastConfigStateFilePath))
            {
                try
                {
                    previousState = ConfigState.Create(XDocument.Load(LastConfigStateFilePath).Root);
                }
                catch (Exception e)
                {
                    SnTrace.WriteLine(e);
                    previousState = null;
                }
            }
            else
            {
                return null;
            }

            return previousState;
        }

        /// <summary>
        /// Set by Set just before SetStepsState(ConfigActionState), which reads it to rebuild the
        /// saved model, so that order must be kept.
        /// </summary>
        private int PreviousEdition { get; set; }



        /// <summary>
        /// Asserts a non-null state. It loads the spec into the control and restores the warmup
        /// flag, then stores the edition before restoring the steps that depend on it.
        /// </summary>
        private void Set(ConfigState previousState)
        {
            SnAssert.NotNull(previousState);
            _previousState = previousState;
            _manufacturingConfigurationControl.LoadConfigSpec(previousState.Spec);
            this._disableAutoWarmup.Checked = previousState.Spec.DisableAutoWarmup;
            PreviousEdition = _previousState.Spec.LicenseSet.Edition.ToValue();
            SetStepsState(previousState.ActionState);
        }

        /// <summary>
        /// Also updates whether the warmup option can be edited, because setting Checked to the
        /// same value raises no change event. Setting the model index can raise the model combo
        /// handler.
        /// </summary>
        private void SetStepsState(bool doCalib, bool doLicensing, bool doDb, int fanConfig, int modelSelected)
        {
            _calibCheckBox.Checked = doCalib;
            _disableAutoWarmup.Enabled = _calibCheckBox.Checked;

            _licensingCheckBox.Checked = doLicensing;
            _loadDatabaseCheckBox.Checked = doDb;
            _fanConfigComboBox.SelectedIndex = fanConfig;
            _modelComboBox.SelectedIndex = modelSelected;
        }

        /// <summary>
        /// Rebuilds a model from the saved build type and the saved edition and uses its
        /// IndexNumber as the combo position. For example, a model with IndexNumber 3 selects the
        /// fourth listed entry.
        /// </summary>
        private void SetStepsState(ConfigActionState state)
        {
            int indexBasedOnPreviousModelBuildType = new IcModelState
            {
                BuildTypeID = state.BuildType,
                EditionID = PreviousEdition
            }.ToIcModel().IndexNumber;

            SetStepsState(state.DoCalibFileStep,
                state.DoLicensingStep,
                state.DoDbLoadStep,
                state.FanConfiguration,
                indexBasedOnPreviousModelBuildType);
        }

        #endregion - State

        #endregion Privates

        #region Generated Code

        /// <summary>
        /// Owns the menu manager and error provider, both built with this container, and is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl _specificationGroupBox;
        private ConfigurationControl _manufacturingConfigurationControl;
        private DevExpress.XtraEditors.SimpleButton _configureButton;
        private DevExpress.XtraEditors.TextEdit _configurationResultsSummaryTextBox;
        private DevExpress.XtraEditors.SimpleButton _configurationResultsDetailsButton;
        private DevExpress.XtraEditors.GroupControl _actionsGroupBox;
        private DevExpress.XtraEditors.CheckEdit _loadDatabaseCheckBox;
        private DevExpress.XtraEditors.CheckEdit _licensingCheckBox;
        private DevExpress.XtraEditors.CheckEdit _calibCheckBox;
        private DevExpress.XtraEditors.SimpleButton _selectNoStepsButton;
        private DevExpress.XtraEditors.SimpleButton _selectAllStepsButton;
        private DevExpress.XtraEditors.TextEdit _privateKeyFileNameTextBox;
        private DevExpress.XtraEditors.SimpleButton _browsePrivateKeyButton;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider _errorProvider;
        private DevExpress.XtraEditors.CheckEdit _disableAutoWarmup;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager _menuManager;
        private DevExpress.XtraBars.Bar _mainMenuBar;
        private DevExpress.XtraBars.BarSubItem _toolsBarSubItem;
        private DevExpress.XtraBars.BarButtonItem _updateDatabaseBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _updateVesselBarButtonItem;
        private DevExpress.XtraEditors.ComboBoxEdit _fanConfigComboBox;
        private DevExpress.XtraEditors.LabelControl _hardwareConfigLabel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl _buildTypeLabel;
        private DevExpress.XtraEditors.ComboBoxEdit _modelComboBox;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        #region - New

        /// <summary>
        /// Designer layout that creates the controls and wires the Click, ItemClick and
        /// CheckedChanged handlers. The three step checkboxes start checked through EditValue true.
        /// The model combo's selection handler is attached in the constructor, not here.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationMainForm));
            this._specificationGroupBox = new DevExpress.XtraEditors.GroupControl();
            this._modelComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this._menuManager = new DevExpress.XtraBars.BarManager(this.components);
            this._mainMenuBar = new DevExpress.XtraBars.Bar();
            this._toolsBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._updateDatabaseBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._updateVesselBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this._buildTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this._manufacturingConfigurationControl = new ConfigurationControl();
            this._hardwareConfigLabel = new DevExpress.XtraEditors.LabelControl();
            this._fanConfigComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this._configureButton = new DevExpress.XtraEditors.SimpleButton();
            this._configurationResultsSummaryTextBox = new DevExpress.XtraEditors.TextEdit();
            this._configurationResultsDetailsButton = new DevExpress.XtraEditors.SimpleButton();
            this._actionsGroupBox = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this._disableAutoWarmup = new DevExpress.XtraEditors.CheckEdit();
            this._browsePrivateKeyButton = new DevExpress.XtraEditors.SimpleButton();
            this._privateKeyFileNameTextBox = new DevExpress.XtraEditors.TextEdit();
            this._selectNoStepsButton = new DevExpress.XtraEditors.SimpleButton();
            this._selectAllStepsButton = new DevExpress.XtraEditors.SimpleButton();
            this._loadDatabaseCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this._licensingCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this._calibCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this._errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._specificationGroupBox)).BeginInit();
            this._specificationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._modelComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._menuManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fanConfigComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._configurationResultsSummaryTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionsGroupBox)).BeginInit();
            this._actionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._disableAutoWarmup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._privateKeyFileNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._loadDatabaseCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._licensingCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._calibCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _specificationGroupBox
            // 
            this._specificationGroupBox.Controls.Add(this._modelComboBox);
            this._specificationGroupBox.Controls.Add(this._buildTypeLabel);
            this._specificationGroupBox.Controls.Add(this._manufacturingConfigurationControl);
            this._specificationGroupBox.Controls.Add(this._hardwareConfigLabel);
            this._specificationGroupBox.Controls.Add(this._fanConfigComboBox);
            this._specificationGroupBox.Location = new System.Drawing.Point(12, 27);
            this._specificationGroupBox.Name = "_specificationGroupBox";
            this._specificationGroupBox.Size = new System.Drawing.Size(784, 362);
            this._specificationGroupBox.TabIndex = 1;
            this._specificationGroupBox.Text = "Specification";
            // 
            // _modelComboBox
            // 
            this._modelComboBox.Location = new System.Drawing.Point(429, 26);
            this._modelComboBox.MenuManager = this._menuManager;
            this._modelComboBox.Name = "_modelComboBox";
            this._modelComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._modelComboBox.Size = new System.Drawing.Size(262, 20);
            this._modelComboBox.TabIndex = 11;
            // 
            // _menuManager
            // 
            this._menuManager.AllowCustomization = false;
            this._menuManager.AllowQuickCustomization = false;
            this._menuManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this._mainMenuBar});
            this._menuManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Tools", new System.Guid("5b5b3157-8551-4261-bbeb-e488e75e7398"))});
            this._menuManager.DockControls.Add(this.barDockControlTop);
            this._menuManager.DockControls.Add(this.barDockControlBottom);
            this._menuManager.DockControls.Add(this.barDockControlLeft);
            this._menuManager.DockControls.Add(this.barDockControlRight);
            this._menuManager.Form = this;
            this._menuManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._toolsBarSubItem,
            this._updateDatabaseBarButtonItem,
            this._updateVesselBarButtonItem});
            this._menuManager.MainMenu = this._mainMenuBar;
            this._menuManager.MaxItemId = 3;
            // 
            // _mainMenuBar
            // 
            this._mainMenuBar.BarName = "Main Menu";
            this._mainMenuBar.DockCol = 0;
            this._mainMenuBar.DockRow = 0;
            this._mainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this._mainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._toolsBarSubItem)});
            this._mainMenuBar.OptionsBar.DrawDragBorder = false;
            this._mainMenuBar.OptionsBar.MultiLine = true;
            this._mainMenuBar.OptionsBar.UseWholeRow = true;
            this._mainMenuBar.Text = "Main Menu";
            // 
            // _toolsBarSubItem
            // 
            this._toolsBarSubItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this._toolsBarSubItem.Caption = "&Tools";
            this._toolsBarSubItem.CategoryGuid = new System.Guid("5b5b3157-8551-4261-bbeb-e488e75e7398");
            this._toolsBarSubItem.Id = 0;
            this._toolsBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._updateDatabaseBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this._updateVesselBarButtonItem)});
            this._toolsBarSubItem.Name = "_toolsBarSubItem";
            // 
            // _updateDatabaseBarButtonItem
            // 
            this._updateDatabaseBarButtonItem.Caption = "&Update Database Structure";
            this._updateDatabaseBarButtonItem.CategoryGuid = new System.Guid("5b5b3157-8551-4261-bbeb-e488e75e7398");
            this._updateDatabaseBarButtonItem.Hint = "Run the update scripts to ensure the database structure is current without deletin" +
    "g existing data.";
            this._updateDatabaseBarButtonItem.Id = 1;
            this._updateDatabaseBarButtonItem.Name = "_updateDatabaseBarButtonItem";
            this._updateDatabaseBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._updateDatabaseBarButtonItem_ItemClick);
            // 
            // _updateVesselBarButtonItem
            // 
            this._updateVesselBarButtonItem.Caption = "Update Vessel Database";
            this._updateVesselBarButtonItem.CategoryGuid = new System.Guid("5b5b3157-8551-4261-bbeb-e488e75e7398");
            this._updateVesselBarButtonItem.Hint = "Update Trays, Vessel Types and Sample Scan Patterns without deleting existing dat" +
    "a. The GUI also refers to this as Update Database.";
            this._updateVesselBarButtonItem.Id = 2;
            this._updateVesselBarButtonItem.Name = "_updateVesselBarButtonItem";
            this._updateVesselBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._updateVesselBarButtonItem_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this._menuManager;
            this.barDockControlTop.Size = new System.Drawing.Size(802, 22);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 556);
            this.barDockControlBottom.Manager = this._menuManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(802, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
            this.barDockControlLeft.Manager = this._menuManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 534);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(802, 22);
            this.barDockControlRight.Manager = this._menuManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 534);
            // 
            // _buildTypeLabel
            // 
            this._buildTypeLabel.Location = new System.Drawing.Point(396, 29);
            this._buildTypeLabel.Name = "_buildTypeLabel";
            this._buildTypeLabel.Size = new System.Drawing.Size(28, 13);
            this._buildTypeLabel.TabIndex = 10;
            this._buildTypeLabel.Text = "Model";
            // 
            // _manufacturingConfigurationControl
            // 
            this._manufacturingConfigurationControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._manufacturingConfigurationControl.Location = new System.Drawing.Point(6, 57);
            this._manufacturingConfigurationControl.Name = "_manufacturingConfigurationControl";
            this._manufacturingConfigurationControl.Size = new System.Drawing.Size(774, 300);
            this._manufacturingConfigurationControl.TabIndex = 0;
            // 
            // _hardwareConfigLabel
            // 
            this._hardwareConfigLabel.Location = new System.Drawing.Point(14, 29);
            this._hardwareConfigLabel.Name = "_hardwareConfigLabel";
            this._hardwareConfigLabel.Size = new System.Drawing.Size(86, 13);
            this._hardwareConfigLabel.TabIndex = 9;
            this._hardwareConfigLabel.Text = "Fan Configuration";
            // 
            // _fanConfigComboBox
            // 
            this._fanConfigComboBox.Location = new System.Drawing.Point(106, 26);
            this._fanConfigComboBox.MenuManager = this._menuManager;
            this._fanConfigComboBox.Name = "_fanConfigComboBox";
            this._fanConfigComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._fanConfigComboBox.Size = new System.Drawing.Size(262, 20);
            this._fanConfigComboBox.TabIndex = 8;
            // 
            // _configureButton
            // 
            this._configureButton.Location = new System.Drawing.Point(12, 523);
            this._configureButton.Name = "_configureButton";
            this._configureButton.Size = new System.Drawing.Size(65, 23);
            this._configureButton.TabIndex = 3;
            this._configureButton.Text = "&Configure";
            this._configureButton.Click += new System.EventHandler(this._configureButton_Click);
            // 
            // _configurationResultsSummaryTextBox
            // 
            this._configurationResultsSummaryTextBox.Location = new System.Drawing.Point(83, 526);
            this._configurationResultsSummaryTextBox.Name = "_configurationResultsSummaryTextBox";
            this._configurationResultsSummaryTextBox.Properties.ReadOnly = true;
            this._configurationResultsSummaryTextBox.Size = new System.Drawing.Size(364, 20);
            this._configurationResultsSummaryTextBox.TabIndex = 4;
            this._configurationResultsSummaryTextBox.TabStop = false;
            // 
            // _configurationResultsDetailsButton
            // 
            this._configurationResultsDetailsButton.Location = new System.Drawing.Point(453, 524);
            this._configurationResultsDetailsButton.Name = "_configurationResultsDetailsButton";
            this._configurationResultsDetailsButton.Size = new System.Drawing.Size(65, 23);
            this._configurationResultsDetailsButton.TabIndex = 5;
            this._configurationResultsDetailsButton.TabStop = false;
            this._configurationResultsDetailsButton.Text = "&Details";
            this._configurationResultsDetailsButton.Click += new System.EventHandler(this._configurationResultsDetailsButton_Click);
            // 
            // _actionsGroupBox
            // 
            this._actionsGroupBox.Controls.Add(this.labelControl1);
            this._actionsGroupBox.Controls.Add(this._disableAutoWarmup);
            this._actionsGroupBox.Controls.Add(this._browsePrivateKeyButton);
            this._actionsGroupBox.Controls.Add(this._privateKeyFileNameTextBox);
            this._actionsGroupBox.Controls.Add(this._selectNoStepsButton);
            this._actionsGroupBox.Controls.Add(this._selectAllStepsButton);
            this._actionsGroupBox.Controls.Add(this._loadDatabaseCheckBox);
            this._actionsGroupBox.Controls.Add(this._licensingCheckBox);
            this._actionsGroupBox.Controls.Add(this._calibCheckBox);
            this._actionsGroupBox.Location = new System.Drawing.Point(12, 395);
            this._actionsGroupBox.Name = "_actionsGroupBox";
            this._actionsGroupBox.Size = new System.Drawing.Size(784, 115);
            this._actionsGroupBox.TabIndex = 2;
            this._actionsGroupBox.Text = "Actions";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(116, 90);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(56, 13);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "License Key";
            // 
            // _disableAutoWarmup
            // 
            this._disableAutoWarmup.Location = new System.Drawing.Point(114, 28);
            this._disableAutoWarmup.Name = "_disableAutoWarmup";
            this._disableAutoWarmup.Properties.AutoWidth = true;
            this._disableAutoWarmup.Properties.Caption = "Disable Auto Warmup";
            this._disableAutoWarmup.Size = new System.Drawing.Size(125, 19);
            this._disableAutoWarmup.TabIndex = 3;
            // 
            // _browsePrivateKeyButton
            // 
            this._browsePrivateKeyButton.Location = new System.Drawing.Point(505, 85);
            this._browsePrivateKeyButton.Name = "_browsePrivateKeyButton";
            this._browsePrivateKeyButton.Size = new System.Drawing.Size(65, 23);
            this._browsePrivateKeyButton.TabIndex = 6;
            this._browsePrivateKeyButton.Text = "&Browse...";
            this._browsePrivateKeyButton.Click += new System.EventHandler(this._browsePrivateKeyButton_Click);
            // 
            // _privateKeyFileNameTextBox
            // 
            this._privateKeyFileNameTextBox.Location = new System.Drawing.Point(178, 87);
            this._privateKeyFileNameTextBox.Name = "_privateKeyFileNameTextBox";
            this._privateKeyFileNameTextBox.Size = new System.Drawing.Size(321, 20);
            this._privateKeyFileNameTextBox.TabIndex = 5;
            // 
            // _selectNoStepsButton
            // 
            this._selectNoStepsButton.Location = new System.Drawing.Point(718, 71);
            this._selectNoStepsButton.Name = "_selectNoStepsButton";
            this._selectNoStepsButton.Size = new System.Drawing.Size(60, 36);
            this._selectNoStepsButton.TabIndex = 1;
            this._selectNoStepsButton.TabStop = false;
            this._selectNoStepsButton.Text = "&None";
            this._selectNoStepsButton.Click += new System.EventHandler(this._selectNoStepsButton_Click);
            // 
            // _selectAllStepsButton
            // 
            this._selectAllStepsButton.Location = new System.Drawing.Point(718, 27);
            this._selectAllStepsButton.Name = "_selectAllStepsButton";
            this._selectAllStepsButton.Size = new System.Drawing.Size(60, 36);
            this._selectAllStepsButton.TabIndex = 0;
            this._selectAllStepsButton.TabStop = false;
            this._selectAllStepsButton.Text = "&All";
            this._selectAllStepsButton.Click += new System.EventHandler(this._selectAllStepsButton_Click);
            // 
            // _loadDatabaseCheckBox
            // 
            this._loadDatabaseCheckBox.EditValue = true;
            this._loadDatabaseCheckBox.Location = new System.Drawing.Point(6, 58);
            this._loadDatabaseCheckBox.Name = "_loadDatabaseCheckBox";
            this._loadDatabaseCheckBox.Properties.AutoWidth = true;
            this._loadDatabaseCheckBox.Properties.Caption = "Load Database";
            this._loadDatabaseCheckBox.Size = new System.Drawing.Size(94, 19);
            this._loadDatabaseCheckBox.TabIndex = 3;
            // 
            // _licensingCheckBox
            // 
            this._licensingCheckBox.EditValue = true;
            this._licensingCheckBox.Location = new System.Drawing.Point(6, 87);
            this._licensingCheckBox.Name = "_licensingCheckBox";
            this._licensingCheckBox.Properties.AutoWidth = true;
            this._licensingCheckBox.Properties.Caption = "Licensing";
            this._licensingCheckBox.Size = new System.Drawing.Size(65, 19);
            this._licensingCheckBox.TabIndex = 4;
            this._licensingCheckBox.CheckedChanged += new System.EventHandler(this._licensingCheckBox_CheckedChanged);
            // 
            // _calibCheckBox
            // 
            this._calibCheckBox.EditValue = true;
            this._calibCheckBox.Location = new System.Drawing.Point(6, 28);
            this._calibCheckBox.Name = "_calibCheckBox";
            this._calibCheckBox.Properties.AutoWidth = true;
            this._calibCheckBox.Properties.Caption = "calib.txt";
            this._calibCheckBox.Size = new System.Drawing.Size(61, 19);
            this._calibCheckBox.TabIndex = 2;
            this._calibCheckBox.CheckedChanged += new System.EventHandler(this._calibCheckBox_CheckedChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // ConfigurationMainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(802, 556);
            this.Controls.Add(this._configurationResultsDetailsButton);
            this.Controls.Add(this._configurationResultsSummaryTextBox);
            this.Controls.Add(this._configureButton);
            this.Controls.Add(this._specificationGroupBox);
            this.Controls.Add(this._actionsGroupBox);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConfigurationMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " IncuCyte Configurator";
            ((System.ComponentModel.ISupportInitialize)(this._specificationGroupBox)).EndInit();
            this._specificationGroupBox.ResumeLayout(false);
            this._specificationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._modelComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._menuManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fanConfigComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._configurationResultsSummaryTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionsGroupBox)).EndInit();
            this._actionsGroupBox.ResumeLayout(false);
            this._actionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._disableAutoWarmup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._privateKeyFileNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._loadDatabaseCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._licensingCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._calibCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion - New

        #endregion Windows Form Designer generated code

        #endregion Generated Code
    }
}
