/*
 * A WinForms control that lets the user pick which collected color channel to analyze for tube
 * networks and, optionally, a different channel for nuclei. LoadContext must run first: it stores
 * the vessel, fills both combo boxes with one item per collected channel, adds a None item to the
 * nuclei list, and restores earlier choices or sets defaults. EditValueChanged handlers on both
 * combos stop the two choices from naming the same channel. GetChannelSelections reads both combos
 * back into an AngChannelSelections.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels
{
    public class AngChannelSelectionControl : UserControl
    {
        /// <summary>
        /// Set only by LoadContext, and read by the handlers and GetChannelSelections, so no combo
        /// value may change before LoadContext runs.
        /// </summary>
        ScanVessel _vessel;

        private IContainer components;
        private LabelControl _tubeNetworksLabel;
        private LabelControl _nucleiChannelLabel;
        private LabelControl _tubeNetworksHelpLabel;
        private LabelControl _nucleiChannelHelpLabel;
        private SnComboBoxEdit _tubeComboBoxEdit;
        private SnComboBoxEdit _nucleiComboBoxEdit;

        public AngChannelSelectionControl()
        {
            // Must come first, because the two initializers below attach handlers to combo fields
            // that InitializeComponent creates.
            InitializeComponent();
            InitializeTubeComboBox(_tubeComboBoxEdit);
            InitializeNucleiComboBox(_nucleiComboBoxEdit);
        }

        #region Control appearance

        /// <summary>
        /// ToString supplies the text the combo box shows for each item.
        /// </summary>
        private class CubeColorComboBoxItem
        {
            /// <summary>
            /// A single shared instance, so the code finds None with reference equality (== here
            /// has no overload); GetComboBoxValue also maps a null EditValue to it.
            /// </summary>
            public static CubeColorComboBoxItem Empty = new CubeColorComboBoxItem()
            {
                ColorName = "None",
                CubeColor = null
            };

            public string ColorName { get; set; }
            public CubeColor CubeColor { get; set; }

            public override string ToString()
            {
                return ColorName;
            }
        }

        void InitializeTubeComboBox(SnComboBoxEdit comboBox)
        {
            comboBox.ApplyStandardLookAndFeel();
            comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            // Changing the tube channel resets nuclei to None if the two now match. With one
            // collected channel nothing can clash, and the nuclei combo is hidden.
            comboBox.EditValueChanged += (s, e) =>
            {
                if (IsSingleColor(_vessel))
                    return;

                SetNucleiColorDefaultSelection(_nucleiComboBoxEdit);
            };
        }

        void InitializeNucleiComboBox(SnComboBoxEdit comboBox)
        {
            comboBox.ApplyStandardLookAndFeel();
            comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            // The mirror rule: a nuclei pick that matches the tube channel moves the tube to
            // another channel.
            comboBox.EditValueChanged += (s, e) =>
            {
                if (IsSingleColor(_vessel))
                    return;

                SetTubeColorDefaultSelection(_tubeComboBoxEdit);
            };
        }

        /// <summary>
        /// Maps each collected channel to its CubeColor for the vessel's cube, and asks the
        /// acquisition type for its display name.
        /// </summary>
        void AddColorItems(SnComboBoxEdit comboBox)
        {
            var collectedChannels = _vessel.ImageChannels.Colors.Collected;
            Cube cube = _vessel.OpticsConfig.Cube;
            var comboBoxItems = collectedChannels.Select(channel => channel.ChannelType.CubeColor(cube)).Select(
                cubeColor => new CubeColorComboBoxItem()
                {
                    ColorName = _vessel.AcquisitionType().GetCubeColorDisplayName(cubeColor.ChannelType.CubeColor(cube)),
                    CubeColor = cubeColor
                }).ToList();
            
            // Clearing first keeps a repeated LoadContext from doubling the list.
            comboBox.Properties.Items.Clear();
            comboBox.Properties.Items.AddRange(comboBoxItems);
        }

        void AddNullItem(SnComboBoxEdit comboBox)
        {
            // Only the nuclei list gets None, at index 0, so the tube combo always holds a real
            // channel.
            comboBox.Properties.Items.Insert(0, CubeColorComboBoxItem.Empty);
        }

        #endregion Control appearance

        #region Control logic

        void SetTubeColorDefaultSelection(SnComboBoxEdit tubeComboBox)
        {
            var selectedTubeColor = GetComboBoxValue(tubeComboBox);
            var selectedNucleiColor = GetComboBoxValue(_nucleiComboBoxEdit);

            // A nuclei choice of None cannot clash with tube, so the tube pick stays as it is.
            // An unselected tube cannot clash with nuclei either.
            if (selectedNucleiColor == CubeColorComboBoxItem.Empty || selectedTubeColor == CubeColorComboBoxItem.Empty)
                return;

            // Channels are matched by ChannelType.Code, because each combo holds its own item
            // instances. Example: with green and red collected and tube on green, picking green
            // for nuclei moves the tube to red. That change fires the tube handler, which finds
            // the codes now differ and stops.
            if (selectedNucleiColor.CubeColor.ChannelType.Code == selectedTubeColor.CubeColor.ChannelType.Code)
            {
                tubeComboBox.EditValue = tubeComboBox.Properties.Items.OfType<CubeColorComboBoxItem>()
                    .Where(item => item.CubeColor.ChannelType.Code != selectedNucleiColor.CubeColor.ChannelType.Code).First();
            }
        }

        void SetNucleiColorDefaultSelection(SnComboBoxEdit nucleiComboBox)
        {
            var selectedNucleiColor = GetComboBoxValue(nucleiComboBox);
            var selectedTubeColor = GetComboBoxValue(_tubeComboBoxEdit);

            if (selectedNucleiColor == CubeColorComboBoxItem.Empty)
                return;

            // If the tube is moved onto the nuclei channel, nuclei falls back to None. That change
            // fires the nuclei handler, which returns at once on None.
            if (selectedNucleiColor.CubeColor.ChannelType.Code == selectedTubeColor.CubeColor.ChannelType.Code)
            {
                nucleiComboBox.EditValue = nucleiComboBox.Properties.Items.OfType<CubeColorComboBoxItem>()
                    .Where(item => item == CubeColorComboBoxItem.Empty).Single();
            }
        }

        #endregion Control logic

        #region Event handlers

        public void LoadContext(ScanVessel vessel, AngChannelSelections previousSelections)
        {
            if (vessel == null)
                throw new ArgumentNullException("vessel");

            _vessel = vessel;
            AddColorItems(_tubeComboBoxEdit);
            AddColorItems(_nucleiComboBoxEdit);
            AddNullItem(_nucleiComboBoxEdit);

            // With one channel the tube choice is fixed, so its combo is disabled and the whole
            // nuclei row is hidden.
            _tubeComboBoxEdit.Enabled = IsMultiColor(_vessel);
            _nucleiComboBoxEdit.Visible = IsMultiColor(_vessel);
            _nucleiChannelLabel.Visible = IsMultiColor(_vessel);
            _nucleiChannelHelpLabel.Visible = IsMultiColor(_vessel);
            _tubeNetworksHelpLabel.Text = IsMultiColor(_vessel) ? "Select the color channel to analyze for Tube Networks." : "The color channel is automatically selected.";

            if (previousSelections != null)
            {
                // Restore previous channel selections
                if (previousSelections.NucleusYes)
                {
                    // Single() expects the saved channel code to match exactly one collected
                    // channel. If none or several match, it throws.
                    _nucleiComboBoxEdit.EditValue = _nucleiComboBoxEdit.Properties.Items.OfType<CubeColorComboBoxItem>()
                        .Where(item => item != CubeColorComboBoxItem.Empty)
                        .Where(item => item.CubeColor.ChannelType.Code == previousSelections.NucleusColor.ChannelType.Code).Single();
                }
                else
                {
                    _nucleiComboBoxEdit.EditValue = _nucleiComboBoxEdit.Properties.Items.OfType<CubeColorComboBoxItem>()
                        .Where(item => item == CubeColorComboBoxItem.Empty).Single();
                }

                // The tube is set after nuclei, so its saved value wins even if setting nuclei
                // first moved it.
                _tubeComboBoxEdit.EditValue = _tubeComboBoxEdit.Properties.Items.OfType<CubeColorComboBoxItem>()
                    .Where(item => item != CubeColorComboBoxItem.Empty)
                    .Where(item => item.CubeColor.ChannelType.Code == previousSelections.TubeColor.ChannelType.Code).Single();
            }
            else
            {
                // Set default channel selections
                _tubeComboBoxEdit.EditValue = _tubeComboBoxEdit.Properties.Items.OfType<CubeColorComboBoxItem>().First();
                // The default is the first collected channel for tube and None for nuclei, so the
                // handlers change nothing.
                _nucleiComboBoxEdit.EditValue = _nucleiComboBoxEdit.Properties.Items.OfType<CubeColorComboBoxItem>()
                    .Where(item => item == CubeColorComboBoxItem.Empty).Single();
            }
        }

        public AngChannelSelections GetChannelSelections()
        {
            // When nuclei is None, nucleusColor is null and nucleusYes is false.
            var tubeColor = GetComboBoxValue(_tubeComboBoxEdit).CubeColor;
            var nucleusColor = GetComboBoxValue(_nucleiComboBoxEdit).CubeColor;
            var nucleusYes = GetComboBoxValue(_nucleiComboBoxEdit) != CubeColorComboBoxItem.Empty;
            var cube = _vessel.OpticsConfig.Cube;

            return new AngChannelSelections(tubeColor, nucleusYes, nucleusColor, cube);
        }

        #endregion Event handlers

        #region Helpers

        bool IsSingleColor(ScanVessel vessel)
        {
            // Zero collected channels counts as multi-color here.
            return vessel.ImageChannels.Colors.Collected.Count() == 1;
        }

        bool IsMultiColor(ScanVessel vessel) { return !IsSingleColor(vessel); }

        CubeColorComboBoxItem GetComboBoxValue(SnComboBoxEdit comboBox)
        {
            // Callers never get null: an empty or non-item EditValue comes back as Empty.
            return comboBox.EditValue as CubeColorComboBoxItem ?? CubeColorComboBoxItem.Empty;
        }

        #endregion Helpers

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the labels and combos at fixed positions. The help text of the tube label is
        /// replaced in LoadContext.
        /// </summary>
        private void InitializeComponent()
        {
            this._tubeNetworksLabel = new LabelControl();
            this._nucleiChannelLabel = new LabelControl();
            this._tubeNetworksHelpLabel = new LabelControl();
            this._nucleiChannelHelpLabel = new LabelControl();
            this._tubeComboBoxEdit = new SnComboBoxEdit();
            this._nucleiComboBoxEdit = new SnComboBoxEdit();
            ((ISupportInitialize)(this._tubeComboBoxEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this._nucleiComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _tubeNetworksLabel
            // 
            this._tubeNetworksLabel.Appearance.BackColor = Color.Transparent;
            this._tubeNetworksLabel.Appearance.Font = new Font("Arial", 10F, FontStyle.Bold);
            this._tubeNetworksLabel.Appearance.Options.UseBackColor = true;
            this._tubeNetworksLabel.Appearance.Options.UseFont = true;
            this._tubeNetworksLabel.Location = new Point(15, 14);
            this._tubeNetworksLabel.Name = "_tubeNetworksLabel";
            this._tubeNetworksLabel.Size = new Size(94, 16);
            this._tubeNetworksLabel.TabIndex = 11;
            this._tubeNetworksLabel.Text = "Tube Networks";
            // 
            // _nucleiChannelLabel
            // 
            this._nucleiChannelLabel.Appearance.BackColor = Color.Transparent;
            this._nucleiChannelLabel.Appearance.Font = new Font("Arial", 10F, FontStyle.Bold);
            this._nucleiChannelLabel.Appearance.Options.UseBackColor = true;
            this._nucleiChannelLabel.Appearance.Options.UseFont = true;
            this._nucleiChannelLabel.Location = new Point(15, 125);
            this._nucleiChannelLabel.Name = "_nucleiChannelLabel";
            this._nucleiChannelLabel.Size = new Size(97, 16);
            this._nucleiChannelLabel.TabIndex = 13;
            this._nucleiChannelLabel.Text = "Nuclei Channel";
            // 
            // _tubeNetworksHelpLabel
            // 
            this._tubeNetworksHelpLabel.Appearance.BackColor = Color.Transparent;
            this._tubeNetworksHelpLabel.Appearance.Font = new Font("Arial", 10F, FontStyle.Italic);
            this._tubeNetworksHelpLabel.Appearance.Options.UseBackColor = true;
            this._tubeNetworksHelpLabel.Appearance.Options.UseFont = true;
            this._tubeNetworksHelpLabel.Location = new Point(368, 14);
            this._tubeNetworksHelpLabel.Name = "_tubeNetworksHelpLabel";
            this._tubeNetworksHelpLabel.Size = new Size(70, 16);
            this._tubeNetworksHelpLabel.TabIndex = 14;
            this._tubeNetworksHelpLabel.Text = "Set by code";
            // 
            // _nucleiChannelHelpLabel
            // 
            this._nucleiChannelHelpLabel.Appearance.BackColor = Color.Transparent;
            this._nucleiChannelHelpLabel.Appearance.Font = new Font("Arial", 10F, FontStyle.Italic);
            this._nucleiChannelHelpLabel.Appearance.Options.UseBackColor = true;
            this._nucleiChannelHelpLabel.Appearance.Options.UseFont = true;
            this._nucleiChannelHelpLabel.Location = new Point(368, 125);
            this._nucleiChannelHelpLabel.Name = "_nucleiChannelHelpLabel";
            this._nucleiChannelHelpLabel.Size = new Size(291, 16);
            this._nucleiChannelHelpLabel.TabIndex = 15;
            this._nucleiChannelHelpLabel.Text = "Optionally analyze another color channel for nuclei";
            // 
            // _tubeComboBoxEdit
            // 
            this._tubeComboBoxEdit.Location = new Point(162, 10);
            this._tubeComboBoxEdit.Name = "_tubeComboBoxEdit";
            this._tubeComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this._tubeComboBoxEdit.Size = new Size(140, 20);
            this._tubeComboBoxEdit.TabIndex = 16;
            // 
            // _nucleiComboBoxEdit
            // 
            this._nucleiComboBoxEdit.Location = new Point(162, 121);
            this._nucleiComboBoxEdit.Name = "_nucleiComboBoxEdit";
            this._nucleiComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this._nucleiComboBoxEdit.Size = new Size(140, 20);
            this._nucleiComboBoxEdit.TabIndex = 17;
            // 
            // AngChannelSelectionControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this._nucleiComboBoxEdit);
            this.Controls.Add(this._tubeComboBoxEdit);
            this.Controls.Add(this._nucleiChannelHelpLabel);
            this.Controls.Add(this._tubeNetworksHelpLabel);
            this.Controls.Add(this._nucleiChannelLabel);
            this.Controls.Add(this._tubeNetworksLabel);
            this.Name = "AngChannelSelectionControl";
            this.Size = new Size(743, 206);
            ((ISupportInitialize)(this._tubeComboBoxEdit.Properties)).EndInit();
            ((ISupportInitialize)(this._nucleiComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
