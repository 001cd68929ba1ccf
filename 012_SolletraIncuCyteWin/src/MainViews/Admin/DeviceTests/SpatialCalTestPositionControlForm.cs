/*
 * A modal dialog that asks whether to start the spatial calibration test, lets the user pick a
 * drawer tray position and tick a confirm box, and reports the answer as a
 * SpatialCalTestLaunchConfig. The constructor fills the tray combo from the DrawerTrayPositionCode
 * values, then sets the description text for the build type. Each button builds LaunchConfig from
 * the current selections and closes the form. Callers read LaunchConfig once the dialog has
 * closed; it stays null if the form is closed any other way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.MainViews.Admin.DeviceTests
{
    public class SpatialCalTestPositionControlForm : SnFormBase
    {
        private System.ComponentModel.IContainer components = null;
        private SnComboBoxEdit _trayPosCombo;
        private SnCheckEdit _confirmCheck;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl _descriptionLabelControl;
        private DevExpress.XtraEditors.PanelControl _optionsPanelControl;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private Solletra.IncuCyte.Win.Controls.SnBlueButton _noBtn;
        private Solletra.IncuCyte.Win.Controls.SnBlueButton _yesBtn;
        private DevExpress.XtraEditors.PictureEdit _warningPictureEdit;

        public SpatialCalTestPositionControlForm(bool trayPositionsLimited, IncuCyte.Models.Devices.BuildTypes.BuildType buildType, IncuCyte.Models.Devices.Editions.IcEdition icEdition)
        {
            // create combobox list with appropriate item(s)
            List<DrawerTrayPositionCode> pos = ((DrawerTrayPositionCode[]) Enum.GetValues(typeof(DrawerTrayPositionCode))).Cast<DrawerTrayPositionCode>().ToList();
            // When positions are limited, Middle and Rear are removed and the combo is disabled,
            // so the user is held to the first remaining value selected below.
            if (trayPositionsLimited)
            {
                pos.Remove(DrawerTrayPositionCode.Middle);
                pos.Remove(DrawerTrayPositionCode.Rear);
                _trayPosCombo.Enabled = false;
            }
            
            // populate the combobox
            pos.ForEach(d => _trayPosCombo.Properties.Items.Add(d));
            // Index 0 is the first enum value, in declaration order, that survived the removal;
            // selecting it gives the casts in both button handlers an item to read.
            _trayPosCombo.SelectedIndex = 0;

            _trayPosCombo.ApplyStandardLookAndFeel();
            _yesBtn.ApplyStandardLookAndFeel();
            _noBtn.ApplyStandardLookAndFeel();

            SetDescriptionText(buildType, icEdition);
        }
        
        /// <summary>
        /// Automation builds get centred text and two- or three-colour standard builds get
        /// left-aligned (Near) text. Any other build type throws ArgumentException, which also
        /// aborts the constructor that calls this.
        /// </summary>
        private void SetDescriptionText(IncuCyte.Models.Devices.BuildTypes.BuildType buildType, IncuCyte.Models.Devices.Editions.IcEdition icEdition)
        {
            _descriptionLabelControl.Text = buildType.SpatialCalBodyText(icEdition);
            if (buildType.TypeCode == IncuCyte.Models.Devices.BuildTypes.BuildTypeCode.Automation)
            {
                _descriptionLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }
            else if((buildType.TypeCode == IncuCyte.Models.Devices.BuildTypes.BuildTypeCode.Standard2Colors) || (buildType.TypeCode == IncuCyte.Models.Devices.BuildTypes.BuildTypeCode.Standard3Colors))
            {
                _descriptionLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            }
            else
            {
                throw new ArgumentException("Unexpected Build Type in SpatialCalTest");
            }
        }

        /// <summary>
        /// Set only by the Yes and No handlers, so it is null until one of them runs.
        /// </summary>
        public SpatialCalTestLaunchConfig LaunchConfig { get; private set; }

        private void _yesBtn_Click(object sender, EventArgs e)
        {
           // RunTest true marks the Yes answer; the position and confirm flag are read from the
           // controls at click time.
           LaunchConfig=new SpatialCalTestLaunchConfig(true, (DrawerTrayPositionCode)_trayPosCombo.SelectedItem, _confirmCheck.Checked);
            Close();
        }

        private void _noBtn_Click(object sender, EventArgs e)
        {
            // No still records the current selections, but with RunTest false.
            LaunchConfig = new SpatialCalTestLaunchConfig(false, (DrawerTrayPositionCode)_trayPosCombo.SelectedItem, _confirmCheck.Checked);
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo disables text entry, so only listed positions can be chosen; the minimum and
        /// maximum sizes both equal 718x327, so the dialog cannot be resized.
        /// </summary>
        protected override void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpatialCalTestPositionControlForm));
            this._trayPosCombo = new SnComboBoxEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this._descriptionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._optionsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._confirmCheck = new SnCheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this._noBtn = new Solletra.IncuCyte.Win.Controls.SnBlueButton();
            this._yesBtn = new Solletra.IncuCyte.Win.Controls.SnBlueButton();
            this._warningPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this._trayPosCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._optionsPanelControl)).BeginInit();
            this._optionsPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._confirmCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warningPictureEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _trayPosCombo
            // 
            this._trayPosCombo.Location = new System.Drawing.Point(147, 5);
            this._trayPosCombo.Name = "_trayPosCombo";
            this._trayPosCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._trayPosCombo.Properties.DropDownRows = 1;
            this._trayPosCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._trayPosCombo.Size = new System.Drawing.Size(106, 20);
            this._trayPosCombo.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Appearance.Options.UseFont = true;
            this.label1.Location = new System.Drawing.Point(48, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "Tray Position";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(48, 42);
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
            this._descriptionLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this._descriptionLabelControl.Location = new System.Drawing.Point(60, 34);
            this._descriptionLabelControl.Name = "_descriptionLabelControl";
            this._descriptionLabelControl.Size = new System.Drawing.Size(600, 85);
            this._descriptionLabelControl.TabIndex = 9;
            this._descriptionLabelControl.Text = resources.GetString("_descriptionLabelControl.Text");
            // 
            // _optionsPanelControl
            // 
            this._optionsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._optionsPanelControl.Controls.Add(this.label1);
            this._optionsPanelControl.Controls.Add(this._confirmCheck);
            this._optionsPanelControl.Controls.Add(this.labelControl1);
            this._optionsPanelControl.Controls.Add(this._trayPosCombo);
            this._optionsPanelControl.Location = new System.Drawing.Point(212, 133);
            this._optionsPanelControl.Name = "_optionsPanelControl";
            this._optionsPanelControl.Size = new System.Drawing.Size(291, 70);
            this._optionsPanelControl.TabIndex = 10;
            // 
            // _confirmCheck
            // 
            this._confirmCheck.Location = new System.Drawing.Point(147, 40);
            this._confirmCheck.Name = "_confirmCheck";
            this._confirmCheck.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._confirmCheck.Properties.Appearance.Options.UseFont = true;
            this._confirmCheck.Properties.Caption = "Confirm Test";
            this._confirmCheck.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style14;
            this._confirmCheck.Size = new System.Drawing.Size(94, 20);
            this._confirmCheck.TabIndex = 7;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(62, 217);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(181, 16);
            this.labelControl3.TabIndex = 11;
            this.labelControl3.Text = "Are you ready to start the test?";
            // 
            // _noBtn
            // 
            this._noBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(50, 156, 233);
            this._noBtn.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._noBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this._noBtn.Appearance.Options.UseBackColor = true;
            this._noBtn.Appearance.Options.UseFont = true;
            this._noBtn.Appearance.Options.UseForeColor = true;
            this._noBtn.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this._noBtn.AppearanceDisabled.Options.UseForeColor = true;
            this._noBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._noBtn.Location = new System.Drawing.Point(621, 260);
            this._noBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._noBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this._noBtn.Name = "_noBtn";
            this._noBtn.Size = new System.Drawing.Size(75, 23);
            this._noBtn.TabIndex = 13;
            this._noBtn.Text = "No";
            this._noBtn.Click += new System.EventHandler(this._noBtn_Click);
            // 
            // _yesBtn
            // 
            this._yesBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(50, 156, 233);
            this._yesBtn.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._yesBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this._yesBtn.Appearance.Options.UseBackColor = true;
            this._yesBtn.Appearance.Options.UseFont = true;
            this._yesBtn.Appearance.Options.UseForeColor = true;
            this._yesBtn.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this._yesBtn.AppearanceDisabled.Options.UseForeColor = true;
            this._yesBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._yesBtn.Location = new System.Drawing.Point(538, 260);
            this._yesBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._yesBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this._yesBtn.Name = "_yesBtn";
            this._yesBtn.Size = new System.Drawing.Size(75, 23);
            this._yesBtn.TabIndex = 14;
            this._yesBtn.Text = "Yes";
            this._yesBtn.Click += new System.EventHandler(this._yesBtn_Click);
            // 
            // _warningPictureEdit
            // 
            this._warningPictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this._warningPictureEdit.EditValue = global::Solletra.IncuCyte.Win.Properties.Resources.Icon_Warning_32x32;
            this._warningPictureEdit.Location = new System.Drawing.Point(12, 33);
            this._warningPictureEdit.Name = "_warningPictureEdit";
            this._warningPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._warningPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this._warningPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._warningPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this._warningPictureEdit.Size = new System.Drawing.Size(40, 42);
            this._warningPictureEdit.TabIndex = 15;
            // 
            // SpatialCalTestPositionControlForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(708, 295);
            this.Controls.Add(this._warningPictureEdit);
            this.Controls.Add(this._yesBtn);
            this.Controls.Add(this._noBtn);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this._descriptionLabelControl);
            this.Controls.Add(this._optionsPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(718, 327);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(718, 327);
            this.Name = "SpatialCalTestPositionControlForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Run Spatial Calibration";
            ((System.ComponentModel.ISupportInitialize)(this._trayPosCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._optionsPanelControl)).EndInit();
            this._optionsPanelControl.ResumeLayout(false);
            this._optionsPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._confirmCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warningPictureEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Holds the dialog's answer; its values are fixed at construction because the setters are
    /// private.
    /// </summary>
    public class SpatialCalTestLaunchConfig
    {
        public SpatialCalTestLaunchConfig(bool runTest, DrawerTrayPositionCode position, bool confirm)
        {
            RunTest = runTest;
            DrawerPosition = position;
            Confirm = confirm;
        }

        public bool RunTest { get; private set; }
        public DrawerTrayPositionCode DrawerPosition { get; private set; }
        public bool Confirm { get; private set; }
    }
}
