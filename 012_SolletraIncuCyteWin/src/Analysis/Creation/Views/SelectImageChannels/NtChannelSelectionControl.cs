/*
 * Lets the user choose which collected image channels of a scanned vessel feed a neurite analysis:
 * a phase check box for phase neurites, a combo box for the neurite color channel and a combo box
 * for an optional nuclei channel. LoadContext must run first. It stores the vessel, fills both
 * combo boxes, shows, hides, enables or moves controls according to whether phase was collected
 * and how many colors were, and then restores earlier selections or applies defaults. Handlers
 * wired in the constructor stop the two combo boxes from holding the same channel and refresh the
 * red asterisk and tooltip that flag a missing neurite channel. GetChannelSelections reads the
 * controls back into an NtChannelSelections.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels
{
    public class NtChannelSelectionControl : UserControl
    {
        /// <summary>
        /// Set by LoadContext and read by every helper below; it is null until then, so
        /// GetChannelSelections and the help-text methods need LoadContext to have run.
        /// </summary>
        private ScanVessel _vessel;

        /// <summary>
        /// Event handlers are attached once here, before any vessel is known; the combo box items
        /// are only filled later by LoadContext.
        /// </summary>
        public NtChannelSelectionControl()
        {
            InitializeComponent();
            InitializePhaseCheckEdit(_phaseCheckEdit);
            InitializeNeuriteComboBox(_neuriteComboBoxEdit);
            InitializeNucleiComboBox(_nucleiComboBoxEdit);
        }

        /// <summary>
        /// Throws ArgumentNullException on a null vessel. A non-null previousSelections overrides
        /// the defaults, but its colors must match a collected channel.
        /// </summary>
        public void LoadContext(ScanVessel vessel, NtChannelSelections previousSelections)
        {
            if (vessel == null) throw new ArgumentNullException();

            _vessel = vessel;

            // Each combo box gets a None item followed by one item per collected color channel.
            AddColorItems(_neuriteComboBoxEdit);
            AddColorItems(_nucleiComboBoxEdit);
            // In phase-only vessels the box is checked and disabled, so phase stays locked on; it
            // can only be unchecked when a color channel exists as an alternative.
            _phaseCheckEdit.Checked = IsPhaseCollected(_vessel);
            _phaseCheckEdit.Enabled = IsColorCollected(_vessel);
            _phaseCheckEdit.Visible = IsPhaseCollected(_vessel);
            _phaseHelpLabel.Visible = IsPhaseCollected(_vessel);

            // With no phase check box shown, the neurite combo box and its help label take over
            // the check box's slot at the top of the control.
            if (IsColorOnly(_vessel))
            {
                _neuriteComboBoxEdit.Location = new Point(_phaseCheckEdit.Location.X, _phaseCheckEdit.Location.Y);
                _neuriteHelpLabel.Location = new Point(_phaseHelpLabel.Location.X, _phaseHelpLabel.Location.Y);
            }

            // A vessel with exactly one color and no phase leaves this disabled, so its only color
            // stays locked in as the neurite channel.
            _neuriteComboBoxEdit.Enabled = IsMultiColor(_vessel) || (IsPhaseCollected(_vessel) && IsSingleColor(_vessel));
            _neuriteComboBoxEdit.Visible = IsColorCollected(_vessel);
            _neuriteHelpLabel.Visible = IsColorCollected(_vessel);

            // A nuclei choice is offered only when a color remains after one is used for neurites,
            // or when phase can carry the neurites; for example, one color with no phase hides it.
            _nucleiChannelLabel.Visible = IsMultiColor(_vessel) || (IsPhaseCollected(_vessel) && IsSingleColor(_vessel));
            _nucleiComboBoxEdit.Visible = IsMultiColor(_vessel) || (IsPhaseCollected(_vessel) && IsSingleColor(_vessel));
            _nucleiHelpLabel.Visible = IsMultiColor(_vessel) || (IsPhaseCollected(_vessel) && IsSingleColor(_vessel));

            SetPhaseHelpText(_phaseHelpLabel);
            SetNeuriteHelpText(_neuriteHelpLabel);
            SetNucleiHelpText(_nucleiHelpLabel);

            // Setting EditValue below fires the change handlers, so each restore also updates the
            // asterisk, the tooltip and the duplicate-channel check.
            if (previousSelections != null)
            {
                _phaseCheckEdit.Checked = previousSelections.PhaseNeuritesYes;

                if (previousSelections.ColorNeuritesYes)
                {
                    // Items are matched by ChannelType.Code; Single throws if no collected channel
                    // or more than one has that code.
                    _neuriteComboBoxEdit.EditValue =
                        _neuriteComboBoxEdit.Properties.Items
                            .OfType<CubeColorComboBoxItem>()
                            .Where(item => item != CubeColorComboBoxItem.Empty)
                            .Where(item => item.CubeColor.ChannelType.Code == previousSelections.ColorNeuritesColor.ChannelType.Code)
                            .Single();
                }
                else
                {
                    _neuriteComboBoxEdit.EditValue =
                        _neuriteComboBoxEdit.Properties.Items
                            .OfType<CubeColorComboBoxItem>()
                            .Where(item => item == CubeColorComboBoxItem.Empty)
                            .Single();
                }

                // The nuclei value is set after the neurite value; if both name the same channel,
                // the nuclei handler then resets the neurite box to None.
                if (previousSelections.NucleusColorYes)
                {
                    _nucleiComboBoxEdit.EditValue =
                        _nucleiComboBoxEdit.Properties.Items
                            .OfType<CubeColorComboBoxItem>()
                            .Where(item => item != CubeColorComboBoxItem.Empty)
                            .Where(item => item.CubeColor.ChannelType.Code == previousSelections.NucleusColor.ChannelType.Code)
                            .Single();
                }
                else
                {
                    _nucleiComboBoxEdit.EditValue =
                        _nucleiComboBoxEdit.Properties.Items
                            .OfType<CubeColorComboBoxItem>()
                            .Where(item => item == CubeColorComboBoxItem.Empty)
                            .Single();
                }
            }
            else
            {
                // Defaults: phase is checked when collected, and a single color vessel preselects
                // its one color, the first non-None item, as the neurite channel.
                _phaseCheckEdit.Checked = IsPhaseCollected(_vessel);

                if (IsSingleColor(_vessel))
                {
                    _neuriteComboBoxEdit.EditValue =
                        _neuriteComboBoxEdit.Properties.Items
                            .OfType<CubeColorComboBoxItem>()
                            .Where(item => item != CubeColorComboBoxItem.Empty)
                            .First();
                }
                else
                {
                    _neuriteComboBoxEdit.EditValue =
                        _nucleiComboBoxEdit.Properties.Items
                            .OfType<CubeColorComboBoxItem>()
                            .Where(item => item == CubeColorComboBoxItem.Empty)
                            .Single();
                }

                // Nuclei starts at None in every default case.
                _nucleiComboBoxEdit.EditValue =
                        _nucleiComboBoxEdit.Properties.Items
                            .OfType<CubeColorComboBoxItem>()
                            .Where(item => item == CubeColorComboBoxItem.Empty)
                            .Single();
            }

            // Re-run after all values are set so the asterisk and tooltip reflect the final state.
            SetValidationAsterix(_asterixLabel);
            SetNeuriteTooltip(_neuriteChannelLabel);
        }

        /// <summary>
        /// When a box holds None, its color is the null CubeColor of the Empty item, and the
        /// matching yes flag is false.
        /// </summary>
        public NtChannelSelections GetChannelSelections()
        {
            var phaseNeurites = _phaseCheckEdit.Checked;
            var colorNeurites = GetComboBoxValue(_neuriteComboBoxEdit) != CubeColorComboBoxItem.Empty;
            var neuriteColor = GetComboBoxValue(_neuriteComboBoxEdit).CubeColor;
            var nuclei = GetComboBoxValue(_nucleiComboBoxEdit) != CubeColorComboBoxItem.Empty;
            var nucleiColor = GetComboBoxValue(_nucleiComboBoxEdit).CubeColor;
            var cube = _vessel.OpticsConfig.Cube;

            return new NtChannelSelections(
                phaseNeurites,
                colorNeurites,
                neuriteColor,
                nuclei,
                nucleiColor,
                cube);
        } 

        private bool IsPhaseCollected(ScanVessel vessel)
        {
            return vessel.ImageChannels.Phase.GetCollected();
        }

        /// <summary>
        /// Count() enumerates the collected colors on each call; the three helpers split vessels
        /// into none, one and more than one color.
        /// </summary>
        private bool IsColorCollected(ScanVessel vessel)
        {
            return vessel.ImageChannels.Colors.Collected.Count() != 0;
        }
        
        private bool IsSingleColor(ScanVessel vessel)
        {
            return vessel.ImageChannels.Colors.Collected.Count() == 1;
        }

        private bool IsMultiColor(ScanVessel vessel)
        {
            return vessel.ImageChannels.Colors.Collected.Count() > 1;
        }

        private bool IsPhaseOnly(ScanVessel vessel)
        {
            return IsPhaseCollected(vessel) && !IsColorCollected(vessel);
        }

        private bool IsColorOnly(ScanVessel vessel)
        {
            return !IsPhaseCollected(vessel) && IsColorCollected(vessel);
        }

        /// <summary>
        /// Unchecking phase may leave no neurite channel, so the warning indicators are recomputed
        /// on every toggle.
        /// </summary>
        private void InitializePhaseCheckEdit(SnCheckEdit checkBox)
        {
            checkBox.CheckedChanged += (s, e) =>
            {
                SetValidationAsterix(_asterixLabel);
                SetNeuriteTooltip(_neuriteChannelLabel);
            };
        }

        private void InitializeNeuriteComboBox(SnComboBoxEdit comboBox)
        {
            comboBox.ApplyStandardLookAndFeel();
            comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // Choosing a neurite color that equals the nuclei color clears the nuclei box, so the
            // most recent pick wins.
            comboBox.EditValueChanged += (s, e) => SetColorDefaultSelection(_nucleiComboBoxEdit);
            comboBox.EditValueChanged += (s, e) =>
            {
                SetValidationAsterix(_asterixLabel);
                SetNeuriteTooltip(_neuriteChannelLabel);
            };
        }

        private void InitializeNucleiComboBox(SnComboBoxEdit comboBox)
        {
            comboBox.ApplyStandardLookAndFeel();
            comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // The mirror rule: choosing a nuclei color equal to the neurite color clears the
            // neurite box.
            comboBox.EditValueChanged += (s, e) => SetColorDefaultSelection(_neuriteComboBoxEdit);
        }

        /// <summary>
        /// Phase only gives the automatic-selection text, phase plus color the neurite prompt, and
        /// any vessel without phase gets an empty label.
        /// </summary>
        private void SetPhaseHelpText(DevExpress.XtraEditors.LabelControl label)
        {
            var text = string.Empty;

            if (IsPhaseOnly(_vessel))
            {
                text = "The phase channel is automatically selected";
            }
            else if (IsPhaseCollected(_vessel) && IsColorCollected(_vessel))
            {
                text = "Analyze the phase channel for neurites";
            }

            label.Text = text;
        }

        /// <summary>
        /// Vessels with phase but no color match no branch and get an empty label, which is hidden
        /// anyway since no color was collected.
        /// </summary>
        private void SetNeuriteHelpText(DevExpress.XtraEditors.LabelControl label)
        {
            var text = string.Empty;

            if (IsColorOnly(_vessel) && IsSingleColor(_vessel))
            {
                text = "The color channel is automatically selected";
            }
            else if (IsColorOnly(_vessel) && IsMultiColor(_vessel))
            {
                text = "Select the channel to analyze for Color Neurites";
            }
            else if (IsPhaseCollected(_vessel) && IsColorCollected(_vessel))
            {
                text = "Analyze the color channel for neurites";
            }

            label.Text = text;
        }

        /// <summary>
        /// Only the color-only multi-color case and the phase-plus-color case show the optional
        /// nuclei hint; all others leave the label empty.
        /// </summary>
        private void SetNucleiHelpText(DevExpress.XtraEditors.LabelControl label)
        {
            var text = string.Empty;

            if (IsColorOnly(_vessel) && IsSingleColor(_vessel))
            {
                text = string.Empty;
            }
            else if (IsColorOnly(_vessel) && IsMultiColor(_vessel))
            {
                text = "Optionally analyze this channel for nuclei";
            }
            else if (IsPhaseCollected(_vessel) && IsColorCollected(_vessel))
            {
                text = "Optionally analyze this channel for nuclei";
            }

            label.Text = text;
        }

        /// <summary>
        /// Maps a null or foreign EditValue to Empty, so callers can compare against Empty by
        /// reference and never get a null item.
        /// </summary>
        private CubeColorComboBoxItem GetComboBoxValue(SnComboBoxEdit comboBox)
        {
            return (comboBox.EditValue as CubeColorComboBoxItem) ?? CubeColorComboBoxItem.Empty;
        }

        /// <summary>
        /// Clearing first keeps repeated LoadContext calls from stacking duplicate items. None is
        /// always at index 0, and colors keep the order of the collected channels.
        /// </summary>
        private void AddColorItems(SnComboBoxEdit comboBox)
        {
            var scanColorImageChannels = _vessel.ImageChannels.Colors.Collected;
            var cube = _vessel.OpticsConfig.Cube;

            var cubeColorItems =
                scanColorImageChannels
                    .Select(channel => channel.ChannelType.CubeColor(cube))
                    .Select(cubeColor =>
                        new CubeColorComboBoxItem
                        {
                            ColorName = _vessel.AcquisitionType().GetCubeColorDisplayName(cubeColor),
                            CubeColor = cubeColor
                        })
                    .ToList();

            comboBox.Properties.Items.Clear();
            comboBox.Properties.Items.Add(CubeColorComboBoxItem.Empty);
            comboBox.Properties.Items.AddRange(cubeColorItems);
        }

        /// <summary>
        /// Does nothing unless both boxes hold a real color; when the two channel codes match, the
        /// given box is reset to None.
        /// </summary>
        private void SetColorDefaultSelection(SnComboBoxEdit comboBox)
        {
            var neuriteComboBoxValue = GetComboBoxValue(_neuriteComboBoxEdit);
            var nucleiComboBoxValue = GetComboBoxValue(_nucleiComboBoxEdit);

            if (neuriteComboBoxValue == CubeColorComboBoxItem.Empty) return;
            if (nucleiComboBoxValue == CubeColorComboBoxItem.Empty) return;

            if (neuriteComboBoxValue.CubeColor.ChannelType.Code == nucleiComboBoxValue.CubeColor.ChannelType.Code)
            {
                comboBox.EditValue =
                    comboBox.Properties.Items
                        .OfType<CubeColorComboBoxItem>()
                        .Where(item => item == CubeColorComboBoxItem.Empty)
                        .Single();
            }
        }

        /// <summary>
        /// Valid means phase is checked or a neurite color is chosen; the asterisk shows only when
        /// neither holds.
        /// </summary>
        private void SetValidationAsterix(LabelControl asterixLabel)
        {
            bool valid = (_phaseCheckEdit.Checked) || (GetComboBoxValue(_neuriteComboBoxEdit) != CubeColorComboBoxItem.Empty);
            asterixLabel.Visible = !valid;
        }

        /// <summary>
        /// Returns early when a neurite channel exists, so the tooltip is only ever assigned, never
        /// removed, by this method.
        /// </summary>
        private void SetNeuriteTooltip(LabelControl neuriteLabel)
        {
            if (_phaseCheckEdit.Checked || GetComboBoxValue(_neuriteComboBoxEdit) != CubeColorComboBoxItem.Empty) return;
            neuriteLabel.ToolTip = "Please select at least one neurite channel";
        }

        #region WinForm Designer Methods

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// No Equals override, so items compare by reference, and the single static Empty instance
        /// is what every None check relies on. ToString supplies the text the combo box shows.
        /// </summary>
        private class CubeColorComboBoxItem
        {
            public string ColorName { get; set; }
            public CubeColor CubeColor { get; set; }
            public static CubeColorComboBoxItem Empty = new CubeColorComboBoxItem { ColorName = "None", CubeColor = null };
            public override string ToString() => ColorName;
        }

        /// <summary>
        /// Layout positions here matter to LoadContext, which moves the neurite combo box to the
        /// phase check box's position; the asterisk starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this._nucleiChannelLabel = new DevExpress.XtraEditors.LabelControl();
            this._neuriteChannelLabel = new DevExpress.XtraEditors.LabelControl();
            this._phaseCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._phaseHelpLabel = new DevExpress.XtraEditors.LabelControl();
            this._neuriteHelpLabel = new DevExpress.XtraEditors.LabelControl();
            this._nucleiHelpLabel = new DevExpress.XtraEditors.LabelControl();
            this._asterixLabel = new DevExpress.XtraEditors.LabelControl();
            this._neuriteComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
            this._nucleiComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this._phaseCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._neuriteComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nucleiComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _nucleiChannelLabel
            // 
            this._nucleiChannelLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._nucleiChannelLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._nucleiChannelLabel.Appearance.Options.UseBackColor = true;
            this._nucleiChannelLabel.Appearance.Options.UseFont = true;
            this._nucleiChannelLabel.Location = new System.Drawing.Point(15, 125);
            this._nucleiChannelLabel.Name = "_nucleiChannelLabel";
            this._nucleiChannelLabel.Size = new System.Drawing.Size(97, 16);
            this._nucleiChannelLabel.TabIndex = 15;
            this._nucleiChannelLabel.Text = "Nuclei Channel";
            // 
            // _neuriteChannelLabel
            // 
            this._neuriteChannelLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._neuriteChannelLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._neuriteChannelLabel.Appearance.Options.UseBackColor = true;
            this._neuriteChannelLabel.Appearance.Options.UseFont = true;
            this._neuriteChannelLabel.Location = new System.Drawing.Point(15, 14);
            this._neuriteChannelLabel.Name = "_neuriteChannelLabel";
            this._neuriteChannelLabel.Size = new System.Drawing.Size(103, 16);
            this._neuriteChannelLabel.TabIndex = 14;
            this._neuriteChannelLabel.Text = "Neurite Channel";
            // 
            // _phaseCheckEdit
            // 
            this._phaseCheckEdit.Location = new System.Drawing.Point(162, 10);
            this._phaseCheckEdit.MaximumSize = new System.Drawing.Size(68, 22);
            this._phaseCheckEdit.MinimumSize = new System.Drawing.Size(0, 22);
            this._phaseCheckEdit.Name = "_phaseCheckEdit";
            this._phaseCheckEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._phaseCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._phaseCheckEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this._phaseCheckEdit.Properties.Appearance.Options.UseBackColor = true;
            this._phaseCheckEdit.Properties.Appearance.Options.UseFont = true;
            this._phaseCheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this._phaseCheckEdit.Properties.Caption = "Phase";
            this._phaseCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._phaseCheckEdit.Size = new System.Drawing.Size(68, 22);
            this._phaseCheckEdit.TabIndex = 6;
            // 
            // _phaseHelpLabel
            // 
            this._phaseHelpLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._phaseHelpLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Italic);
            this._phaseHelpLabel.Appearance.Options.UseBackColor = true;
            this._phaseHelpLabel.Appearance.Options.UseFont = true;
            this._phaseHelpLabel.Location = new System.Drawing.Point(368, 14);
            this._phaseHelpLabel.Name = "_phaseHelpLabel";
            this._phaseHelpLabel.Size = new System.Drawing.Size(97, 16);
            this._phaseHelpLabel.TabIndex = 18;
            this._phaseHelpLabel.Text = "Phase Help Text";
            // 
            // _neuriteHelpLabel
            // 
            this._neuriteHelpLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._neuriteHelpLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Italic);
            this._neuriteHelpLabel.Appearance.Options.UseBackColor = true;
            this._neuriteHelpLabel.Appearance.Options.UseFont = true;
            this._neuriteHelpLabel.Location = new System.Drawing.Point(368, 69);
            this._neuriteHelpLabel.Name = "_neuriteHelpLabel";
            this._neuriteHelpLabel.Size = new System.Drawing.Size(101, 16);
            this._neuriteHelpLabel.TabIndex = 19;
            this._neuriteHelpLabel.Text = "Neurite Help Text";
            // 
            // _nucleiHelpLabel
            // 
            this._nucleiHelpLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._nucleiHelpLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Italic);
            this._nucleiHelpLabel.Appearance.Options.UseBackColor = true;
            this._nucleiHelpLabel.Appearance.Options.UseFont = true;
            this._nucleiHelpLabel.Location = new System.Drawing.Point(368, 125);
            this._nucleiHelpLabel.Name = "_nucleiHelpLabel";
            this._nucleiHelpLabel.Size = new System.Drawing.Size(96, 16);
            this._nucleiHelpLabel.TabIndex = 18;
            this._nucleiHelpLabel.Text = "Nuclei Help Text";
            // 
            // _asterixLabel
            // 
            this._asterixLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._asterixLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._asterixLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this._asterixLabel.Appearance.Options.UseBackColor = true;
            this._asterixLabel.Appearance.Options.UseFont = true;
            this._asterixLabel.Appearance.Options.UseForeColor = true;
            this._asterixLabel.Location = new System.Drawing.Point(124, 13);
            this._asterixLabel.Name = "_asterixLabel";
            this._asterixLabel.Size = new System.Drawing.Size(5, 16);
            this._asterixLabel.TabIndex = 19;
            this._asterixLabel.Text = "*";
            this._asterixLabel.ToolTip = "Please select at least one neurite channel.";
            this._asterixLabel.Visible = false;
            // 
            // _neuriteComboBoxEdit
            // 
            this._neuriteComboBoxEdit.Location = new System.Drawing.Point(162, 65);
            this._neuriteComboBoxEdit.Name = "_neuriteComboBoxEdit";
            this._neuriteComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._neuriteComboBoxEdit.Size = new System.Drawing.Size(140, 20);
            this._neuriteComboBoxEdit.TabIndex = 20;
            // 
            // _nucleiComboBoxEdit
            // 
            this._nucleiComboBoxEdit.Location = new System.Drawing.Point(162, 121);
            this._nucleiComboBoxEdit.Name = "_nucleiComboBoxEdit";
            this._nucleiComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._nucleiComboBoxEdit.Size = new System.Drawing.Size(140, 20);
            this._nucleiComboBoxEdit.TabIndex = 21;
            // 
            // NtChannelSelectionControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._phaseCheckEdit);
            this.Controls.Add(this._phaseHelpLabel);
            this.Controls.Add(this._neuriteHelpLabel);
            this.Controls.Add(this._nucleiComboBoxEdit);
            this.Controls.Add(this._neuriteComboBoxEdit);
            this.Controls.Add(this._asterixLabel);
            this.Controls.Add(this._nucleiHelpLabel);
            this.Controls.Add(this._nucleiChannelLabel);
            this.Controls.Add(this._neuriteChannelLabel);
            this.Name = "NtChannelSelectionControl";
            this.Size = new System.Drawing.Size(728, 256);
            ((System.ComponentModel.ISupportInitialize)(this._phaseCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._neuriteComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nucleiComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Solletra.Win.Controls.SnCheckEdit _phaseCheckEdit;
        private DevExpress.XtraEditors.LabelControl _nucleiChannelLabel;
        private DevExpress.XtraEditors.LabelControl _neuriteChannelLabel;
        private DevExpress.XtraEditors.LabelControl _phaseHelpLabel;
        private DevExpress.XtraEditors.LabelControl _neuriteHelpLabel;
        private DevExpress.XtraEditors.LabelControl _nucleiHelpLabel;
        private DevExpress.XtraEditors.LabelControl _asterixLabel;
        private Solletra.Win.Controls.SnComboBoxEdit _neuriteComboBoxEdit;
        private Solletra.Win.Controls.SnComboBoxEdit _nucleiComboBoxEdit;
        #endregion
    }
}
