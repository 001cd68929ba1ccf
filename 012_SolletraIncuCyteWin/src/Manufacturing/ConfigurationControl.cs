/*
 * Editor control that collects serial numbers, licenses and an objective magnification into a
 * ConfigSpec, and loads a ConfigSpec back into its child controls. OnLoad replaces the
 * magnification list, defaults it to x20 and loads coupling rules for the license control.
 * ValidateSpecification reports whether both child controls accept their input. The magnification
 * group box starts hidden, so the selected value stays at its default unless LoadConfigSpec sets
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Solletra.IncuCyte.Manufacturing;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Manufacturing
{
	public class ConfigurationControl : IcControlBase
	{
		private IContainer components;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider _errorProvider;
		private GroupControl _objectiveMagnificationGroupBox;
		private SnComboBoxEdit _magnificationComboBox;
		private GroupControl _licensesGroupBox;
		private GroupControl _serialNumbersGroupBox;
		private SerialNumbersControl _serialNumbersControl;
		private LicenseSetControl _licensesControl;

		public ConfigurationControl()
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// In the designer, runtime setup is skipped: no magnification data and no coupling
			// rules from the startup directory.
			if (DesignMode)
			{
				return;
			}
			var magnificationValues = ObjectiveMagnification.All.ToArray();
			// The designer's placeholder strings are removed so that SelectedItem holds only
			// ObjectiveMagnification values, which the SelectedMagnification cast expects.
			_magnificationComboBox.ClearItemsSetSelectedNull();
			_magnificationComboBox.Properties.Items.AddRange(magnificationValues);
			SelectedMagnification = ObjectiveMagnificationCode.x20.ToObjectiveMagnification();

			_licensesControl.LoadExternalizedCouplingRules(new DirectoryInfo(Application.StartupPath));
			// Do not show the internal license set
			_licensesControl.HideInternalTab();
		}

		/// <summary>
		/// Validate serial numbers and licenses; return true if all are valid
		/// </summary>
		public bool ValidateSpecification()
		{
			// Errors from an earlier validation are cleared before the child controls post new
			// ones.
			ResetErrorProvider();
			// Both results are computed before they are combined, so there is no short-circuit and
			// each child control flags its own errors in a single pass.
			var goodSerialNumbers = _serialNumbersControl.ValidateSerialNumbers();
			var goodLicenses = _licensesControl.ValidateSpecification();
			return goodSerialNumbers && goodLicenses;
		}

		/// <summary>
		/// Get configuration from settings on this form
		/// </summary>
		public ConfigSpec GetConfigSpec(bool disableAutoWarmup, BuildTypeCode BuildType)
		{
			var licenseSet = _licensesControl.LicenseSet;
			// The current device tag is stamped onto the license set before the set goes into the
			// spec.
			licenseSet.DeviceTag = _serialNumbersControl.DeviceTag;
			// Return the spec
			return new ConfigSpec(_serialNumbersControl.ControllerSerialNumber, _serialNumbersControl.GantrySerialNumber, disableAutoWarmup, licenseSet,
				SelectedMagnification, BuildType);
		}

		/// <summary>
		/// Load new configuration into form
		/// </summary>
		public void LoadConfigSpec(ConfigSpec configSpec)
		{
			_serialNumbersControl.ControllerSerialNumber = configSpec.ControllerSerialNumber;
			_serialNumbersControl.GantrySerialNumber = configSpec.GantrySerialNumber;
			// The device tag is not loaded here. SetDeviceTag sets it separately, and
			// GetConfigSpec reads it back.
			_licensesControl.LicenseSet = configSpec.LicenseSet;
			SelectedMagnification = configSpec.Magnification;
		}

		/// <summary>
		/// Add a device tag
		/// </summary>
		public void SetDeviceTag(string val)
		{
			_serialNumbersControl.DeviceTag = val;
		}

		private void ResetErrorProvider()
		{
			_errorProvider.ClearErrors();
		}

		private ObjectiveMagnification SelectedMagnification
		{
			// This cast holds only after OnLoad has filled the list with ObjectiveMagnification
			// items.
			get { return (ObjectiveMagnification)_magnificationComboBox.SelectedItem; }
			set { _magnificationComboBox.SelectedItem = value; }
		}

		public void ManageOffersLimitedFeaturesEditionLicense(IcModel model)
		{
			// Only the model's edition code reaches the license control.
			_licensesControl.EditionCode = model.Edition.Code;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void InitializeComponent()
		{
			components = new Container();
			_errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
			_serialNumbersGroupBox = new GroupControl();
			_serialNumbersControl = new SerialNumbersControl();
			_licensesGroupBox = new GroupControl();
			_licensesControl = new LicenseSetControl();
			_objectiveMagnificationGroupBox = new GroupControl();
			_magnificationComboBox = new SnComboBoxEdit();
			((ISupportInitialize)_errorProvider).BeginInit();
			((ISupportInitialize)_serialNumbersGroupBox).BeginInit();
			_serialNumbersGroupBox.SuspendLayout();
			((ISupportInitialize)_licensesGroupBox).BeginInit();
			_licensesGroupBox.SuspendLayout();
			((ISupportInitialize)_objectiveMagnificationGroupBox).BeginInit();
			_objectiveMagnificationGroupBox.SuspendLayout();
			((ISupportInitialize)_magnificationComboBox.Properties).BeginInit();
			SuspendLayout();
			// 
			// _errorProvider
			// 
			_errorProvider.ContainerControl = this;
			// 
			// _serialNumbersGroupBox
			// 
			_serialNumbersGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_serialNumbersGroupBox.Controls.Add(_serialNumbersControl);
			_serialNumbersGroupBox.Location = new Point(3, 3);
			_serialNumbersGroupBox.Name = "_serialNumbersGroupBox";
			_serialNumbersGroupBox.Size = new Size(764, 97);
			_serialNumbersGroupBox.TabIndex = 0;
			_serialNumbersGroupBox.Text = "Serial Numbers";
			// 
			// _serialNumbersControl
			// 
			_serialNumbersControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_serialNumbersControl.ControllerSerialNumber = "";
			_serialNumbersControl.DeviceTag = "";
			_serialNumbersControl.GantrySerialNumber = "";
			_serialNumbersControl.Location = new Point(26, 21);
			_serialNumbersControl.MinimumSize = new Size(230, 72);
			_serialNumbersControl.Name = "_serialNumbersControl";
			_serialNumbersControl.Size = new Size(733, 72);
			_serialNumbersControl.TabIndex = 0;
			// 
			// _licensesGroupBox
			// 
			_licensesGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_licensesGroupBox.Controls.Add(_licensesControl);
			_licensesGroupBox.Location = new Point(3, 106);
			_licensesGroupBox.Name = "_licensesGroupBox";
			_licensesGroupBox.Size = new Size(764, 184);
			_licensesGroupBox.TabIndex = 1;
			_licensesGroupBox.Text = "Licenses";
			// 
			// _licensesControl
			// 
			_licensesControl.Anchor = AnchorStyles.Top;
			_licensesControl.Location = new Point(5, 23);
			_licensesControl.MinimumSize = new Size(354, 130);
			_licensesControl.Name = "_licensesControl";
			_licensesControl.Size = new Size(754, 156);
			_licensesControl.TabIndex = 0;
			// 
			// _objectiveMagnificationGroupBox
			// 
			_objectiveMagnificationGroupBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_objectiveMagnificationGroupBox.Controls.Add(_magnificationComboBox);
			_objectiveMagnificationGroupBox.Location = new Point(3, 292);
			_objectiveMagnificationGroupBox.Name = "_objectiveMagnificationGroupBox";
			_objectiveMagnificationGroupBox.Size = new Size(764, 54);
			_objectiveMagnificationGroupBox.TabIndex = 2;
			_objectiveMagnificationGroupBox.Text = "Objective Magnification";
			_objectiveMagnificationGroupBox.Visible = false;
			// 
			// _magnificationComboBox
			// 
			_magnificationComboBox.Anchor = AnchorStyles.Top;
			_magnificationComboBox.Location = new Point(426, 23);
			_magnificationComboBox.Name = "_magnificationComboBox";
			_magnificationComboBox.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton(ButtonPredefines.Combo)});
			_magnificationComboBox.Properties.DropDownRows = 3;
			_magnificationComboBox.Properties.Items.AddRange(new object[] {
				"EX",
				"FLR",
				"Plus"});
			_magnificationComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			_magnificationComboBox.Size = new Size(118, 20);
			_magnificationComboBox.TabIndex = 0;
			// 
			// ConfigurationControl
			// 
			Appearance.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Appearance.Options.UseFont = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(_objectiveMagnificationGroupBox);
			Controls.Add(_licensesGroupBox);
			Controls.Add(_serialNumbersGroupBox);
			Name = "ConfigurationControl";
			Size = new Size(770, 350);
			((ISupportInitialize)_errorProvider).EndInit();
			((ISupportInitialize)_serialNumbersGroupBox).EndInit();
			_serialNumbersGroupBox.ResumeLayout(false);
			((ISupportInitialize)_licensesGroupBox).EndInit();
			_licensesGroupBox.ResumeLayout(false);
			((ISupportInitialize)_objectiveMagnificationGroupBox).EndInit();
			_objectiveMagnificationGroupBox.ResumeLayout(false);
			((ISupportInitialize)_magnificationComboBox.Properties).EndInit();
			ResumeLayout(false);
		}
	}
}
