/*
 * Edits the display settings of one ratio image channel in a deep-view blend: an on/off check, an
 * autoscale toggle and min/max range spin editors. UpdateFromConfig loads a channel configuration
 * into the editors under _internalMute, so the editors' change handlers stay silent while it runs.
 * User edits go through FireControlChanged to the base class's blend-changed notification, and
 * UpdateConfig writes the editor state back into the configuration. When the user has just
 * switched the channel on, UpdateConfig also asks the other blend controls to switch off their
 * top/bottom partner. Turning autoscale off raises ManualScaleSelected instead of the change
 * notification.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Solletra.Drawing;
using Solletra.FlowControl;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups;
using Solletra.IncuCyte.Win.Vessels.DeepViews;
using Solletra.Win.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending
{
    public class DvRatioBlendControl : DvBlendControlBase, IDvBlendControl
    {
        /// <summary>
        /// Smallest increment CalculateIncrement may return. The constructor sets 0.1, but
        /// AllowNegatives = true then lowers it to 0.01.
        /// </summary>
        float IncrementLowerBoundClamp;
        /// <summary>
        /// While muted, FireControlChanged raises nothing. The autoscale and on handlers also skip
        /// recording a user action.
        /// </summary>
        Muteable _internalMute = new Muteable();
        AtpRatioImageType _imageType;
        Color _color;
        /// <summary>
        /// Set when the user turns autoscale off. UpdateFromConfig then leaves the toggle as it is,
        /// raises one change afterwards and clears the flag.
        /// </summary>
        bool _userUncheckedAutoscale;
        /// <summary>
        /// Set only by an unmuted change of the on check. HandleUpdatePartner reads it and clears
        /// it, so each change is acted on once.
        /// </summary>
        bool _onChanged;

        /// <summary>
        /// isPreview skips the autoscale tooltip, isPlate picks its text, and isCalTestUsage hides
        /// the autoscale toggle and its label.
        /// </summary>
        public DvRatioBlendControl(AtpRatioImageType iType, bool isCalTestUsage, bool isPlate, bool isPreview)
        {
            InitializeStyles();
            _autoScaleToggle.UpdatePalette(SnRoundTogglePresetColorPalettes.SnRoundToggleOnOffPalette);

            IncrementLowerBoundClamp = 0.100f;
            _imageType = iType;
            SnAssert.NotNull(_imageType);
            ColorOn.CheckedChanged += _colorOn_CheckedChanged;
            ColorOn.Text = iType.FriendlyName;

            _autoScaleToggle.CheckedChanged += _autoScaleToggle_CheckedChanged;

            if (!isPreview)
            {
                RecursiveTooltipBinder.Bind(isPlate ? "When On, color images at each scan time are autoscaled based on the Well /Vessel setting above."
                                                    : "When On, color images at each scan time are autoscaled based on the full set acquired in the vessel."
                                                     , _autoScaleToggle);
            }

            _minLabel.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ColorMinMax, null, ToolTipIconType.None, null);
            _maxLabel.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ColorMinMax, null, ToolTipIconType.None, null);

            RecursiveTooltipBinder.Bind(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ColorMinMax, _colorMin);
            RecursiveTooltipBinder.Bind(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ColorMinMax, _colorMax);

            _colorMin.CustomDisplayText += Min_CustomDisplayText;
            _colorMax.CustomDisplayText += Max_CustomDisplayText;

            AllowNegatives = true;
            _colorMapSelector.SelectedValueChanged+= _colorMapSelector_SelectedValueChanged1;
            // Hidden, and UpdateConfig always stores ColorMapCode.None. Its value changes still
            // raise a blend change.
            _colorMapSelector.Visible = false;
            _autoScaleToggle.Visible = _autoscaleLabel.Visible = !isCalTestUsage;
        }

        private void _colorMapSelector_SelectedValueChanged1() { FireControlChanged(); }

        void InitializeStyles()
        {
            _minLabel.AppearanceDisabled.ForeColor = _maxLabel.AppearanceDisabled.ForeColor = _autoscaleLabel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            _colorMin.Properties.Appearance.BorderColor = System.Drawing.Color.Transparent;
            _colorMin.Properties.Appearance.ForeColor = Color.White;
            _colorMin.Properties.AppearanceDisabled.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            _colorMin.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            _colorMax.Properties.Appearance.BorderColor = System.Drawing.Color.Transparent;
            _colorMax.Properties.Appearance.ForeColor = Color.White;
            _colorMax.Properties.AppearanceDisabled.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            _colorMax.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
        }

        /// <summary>
        /// Only the shown text changes, not Value. The int cast truncates, so a value of 0.9
        /// compares as 0 against the default minimum.
        /// </summary>
        void Min_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (_autoScaleToggle.Checked || (int)_colorMin.Value == IncuCyteConstants.DeepView.ColorAutoscaleRangeDefaultMin)
            {
                e.DisplayText = "Auto";
            }
        }

        void Max_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (_autoScaleToggle.Checked || (int)_colorMax.Value == IncuCyteConstants.DeepView.ColorAutoscaleRangeDefaultMax)
            {
                e.DisplayText = "Auto";
            }
        }

        /// <summary>
        /// Runs even while muted, so the editors' enabled state follows programmatic toggles too.
        /// Only unmuted changes set the flag and notify listeners.
        /// </summary>
        private void _autoScaleToggle_CheckedChanged()
        {
            _colorMin.Enabled = _colorMax.Enabled = !_autoScaleToggle.Checked;
            if(!_internalMute.IsMuted)
            {
                if (!_autoScaleToggle.Checked)
                {
                    _userUncheckedAutoscale = true;
                    ManualScaleSelected?.Invoke(_imageType);
                }
                else
                {
                    _userUncheckedAutoscale = false;
                    FireControlChanged();
                }
            }
        }

        IBlenderCheckedAccordionElement ColorOn => CheckedAccordionElement;

        /// <summary>
        /// Order matters: enabled state is refreshed before listeners are told of the change.
        /// </summary>
        void _colorOn_CheckedChanged(object sender, EventArgs e)
        {
            if (!_internalMute.IsMuted) _onChanged = true;
            HandleEnabledState();
            FireControlChanged();
        }

        void _colorWeight_ValueChanged(object sender, EventArgs e)
        {
            FireControlChanged();
        }

        /// <summary>
        /// Every user-facing change notification in this control passes through here, so muting
        /// _internalMute silences all of them.
        /// </summary>
        void FireControlChanged()
        {
            if (!_internalMute.IsMuted)
            {
                RaiseBlendControlChanged();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Applies the enabled state once loaded, since the on check may have been set before the
        /// control was shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            HandleEnabledState();
        }

        string ColorWeightToolTip()
        {
            return ColorWeight.ToString();
        }

        /// <summary>
        /// Fixed at 1; UpdateConfig stores it as the channel weight.
        /// </summary>
        float ColorWeight
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// The step grows with the value. The divisor slides linearly from 0.07 at 10 to 0.12 at
        /// 750 and is clamped outside that span. For 750: 0.12 × 750 = 90.0. For 10: 0.07 × 10 =
        /// 0.7. For 1: 0.07 rounds to 0.1. For 0.5: 0.035 rounds to 0, then the clamp gives 0.01.
        /// Any negative value also ends at the clamp.
        /// </summary>
        private float CalculateIncrement(float currentVal)
        {
            double incrementDivisor = 0.12f + ((currentVal - 750) * 0.05f / 740);

            if (incrementDivisor < 0.07f)
            {
                incrementDivisor = 0.07f;
            }
            else if (incrementDivisor > 0.12f)
            {
                incrementDivisor = 0.12f;
            }
            double incrementFraction = incrementDivisor * currentVal;
            //then round up or down to 1 decimal place after scaling appropriately
            incrementFraction = (int)(10 * incrementFraction + 0.5) / 10f;

            if (incrementFraction < IncrementLowerBoundClamp)
            {
                incrementFraction = IncrementLowerBoundClamp;
            }
            return (float)incrementFraction;
        }

        /// <summary>
        /// Both editors are passed so the helper can see the pair together. The increment is then
        /// rescaled to the new maximum.
        /// </summary>
        private void _colorMax_ValueChanged(object sender, EventArgs e)
        {
            IncuCyteWinHelper.HandleMaxSet(_colorMin, _colorMax, true);
            HandleValueChanged(_colorMax);
        }

        /// <summary>
        /// Recomputes the spin step from the editor's new value before notifying listeners.
        /// </summary>
        private void HandleValueChanged(SpinEdit nud)
        {
            float newIncrement = CalculateIncrement((float)nud.Value);
            System.Threading.Thread.Sleep(300);
            nud.Properties.Increment = (decimal)newIncrement;
            FireControlChanged();
        }

        private void _colorMin_ValueChanged(object sender, EventArgs e)
        {
            IncuCyteWinHelper.HandleMinSet(_colorMin, _colorMax, true);
            HandleValueChanged(_colorMin);
        }

        /// <summary>
        /// True gives an unbounded range, 0.01 steps and G2 masks. False sets a floor of 0 and G1
        /// masks, but leaves the maximum and the current increment as they were.
        /// </summary>
        public bool AllowNegatives
        {
            set
            {
                if (value)
                {
                    IncrementLowerBoundClamp = 0.01f;
                    _colorMin.Properties.MinValue = decimal.MinValue;
                    _colorMax.Properties.MinValue = decimal.MinValue;
                    _colorMin.Properties.MaxValue = decimal.MaxValue;
                    _colorMax.Properties.MaxValue = decimal.MaxValue;
                    _colorMin.Properties.Increment = (decimal)(0.01);
                    _colorMax.Properties.Increment = (decimal)(0.01);
                    _colorMin.Properties.Mask.EditMask = "G2";
                    _colorMax.Properties.Mask.EditMask = "G2";
                }
                else
                {
                    IncrementLowerBoundClamp = 0.100f;
                    _colorMin.Properties.MinValue = (decimal)(0.0f);
                    _colorMax.Properties.MinValue = (decimal)(0.0f);
                    _colorMin.Properties.Mask.EditMask = "G1";
                    _colorMax.Properties.Mask.EditMask = "G1";
                }
            }
        }

        public override DvBlendControlGroup BlendControlGroup => DvBlendControlGroup.Color;

        /// <summary>
        /// Throws UnexpectedCaseException if the manager has no color configuration for this image
        /// type.
        /// </summary>
        public void UpdateConfig(DvEngineChannelConfigManager configManager, List<IDvBlendControl> controls)
        {
            var config = configManager.GetConfigurationForImageType(_imageType) as IDvEngineColorChannelConfiguration;
            if (config == null)
            {
                throw new UnexpectedCaseException("No Configuration exists for this color control.");
            }
            var prevScaleSetting = _autoScaleToggle.Checked == (config.DvAutoScaleMode == DvAutoScaleModeCode.Manual);
            // Autoscale stores the manager's own ColorChannelAutoscale mode rather than a fixed
            // code.
            config.DvAutoScaleMode = _autoScaleToggle.Checked ? configManager.ColorChannelAutoscale : DvAutoScaleModeCode.Manual;
            config.ColorConfig.Color = _color;
            config.ColorConfig.ColorMap = ColorMapCode.None;
            // The range is written only when toggle and stored mode already agreed. So the call
            // that first switches to manual keeps the old stored range.
            if (!prevScaleSetting)
            {
                config.ColorConfig.Range = new DvColorRange(Convert.ToSingle(_colorMin.Value), Convert.ToSingle(_colorMax.Value));
            }
            config.ColorConfig.Weight = ColorWeight;
            config.ColorConfig.On = ColorOn.Checked;
            config.Expanded = this.AccordionElement.Expanded;
            HandleUpdatePartner(configManager, controls);
        }

        public bool ContainsScanVesselImages => true;
      

        /// <summary>
        /// Does nothing unless the user changed the on check since the last call and the channel is
        /// now on. In that case it tells each control that reports a partner for this image type to
        /// uncheck it.
        /// </summary>
        private void HandleUpdatePartner(DvEngineChannelConfigManager configManager, List<IDvBlendControl> controls)
        {
            var changed = _onChanged;
            _onChanged = false;
            if (!changed) return;
            if (!ColorOn.Checked) return;
            foreach (var control in controls)
            {
                if (control.ContainsTopBottomPartner(_imageType))
                {
                    control.UncheckTopBottomPartner(configManager);
                }
            }
        }

        /// <summary>
        /// True for any ColorImageType, so such a control switching on turns this one off through
        /// UncheckTopBottomPartner.
        /// </summary>
        public bool ContainsTopBottomPartner(IImageType partner)
        {
            return partner is ColorImageType;
        }

        /// <summary>
        /// Clears both the stored flag and the check. The mute keeps _onChanged unset and raises no
        /// change, so one uncheck does not trigger further unchecks.
        /// </summary>
        public void UncheckTopBottomPartner(DvEngineChannelConfigManager configManager)
        {
            var config = configManager.GetConfigurationForImageType(_imageType) as IDvEngineColorChannelConfiguration;
            if (config == null)
            {
                throw new UnexpectedCaseException("No Configuration exists for this color control.");
            }
            config.ColorConfig.On = false;
            using (new Mute(_internalMute))
            {
                ColorOn.Checked = false;
                HandleEnabledState();
            }
        }

        /// <summary>
        /// Min/max are editable only when the channel is on and autoscale is off.
        /// </summary>
        void HandleEnabledState()
        {
            EnableControls(ColorOn.Checked);
            _colorMin.Enabled = _colorMax.Enabled = (!_autoScaleToggle.Checked && ColorOn.Checked);
        }

        public void UpdateFromConfig(DvEngineChannelConfigManager configManager)
        {
            // _lockr is static, so this serializes loading across every instance of the control,
            // not just this one.
            lock (_lockr)
            {
                IDvEngineColorChannelConfiguration config;
                if ((config = configManager.GetConfigurationForImageType(_imageType)
                     as IDvEngineColorChannelConfiguration) == null)
                {
                    throw new UnexpectedCaseException("No Configuration exists for color phase control.");
                }

                AccordionElement.Expanded = config.Expanded;
                using (new Mute(_internalMute))
                {
                    // The range is loaded when the panel is already in manual mode or the stored
                    // mode is manual.
                    if (!_autoScaleToggle.Checked || config.ColorConfig.AutoScaleMode == DvAutoScaleModeCode.Manual)
                    {
                        _colorMin.Value = Convert.ToDecimal(config.ColorConfig.Range.Min);
                        _colorMax.Value = Convert.ToDecimal(config.ColorConfig.Range.Max);
                    }
                    _color = config.ColorConfig.Color;
                    ColorOn.Checked = config.ColorConfig.On;
                    _colorMapSelector.ColorMap = config.ColorConfig.ColorMap.ToColorMap();

                    // Keeps the user's manual choice instead of restoring the stored autoscale
                    // mode.
                    if (!_userUncheckedAutoscale)
                    {
                        _autoScaleToggle.Checked = !(config.ColorConfig.AutoScaleMode == DvAutoScaleModeCode.Manual);
                    }
                }
                // Edits inside the mute were silent, so one change is raised here to report the
                // manual switch.
                if (_userUncheckedAutoscale)
                {
                    FireControlChanged();
                }
                _userUncheckedAutoscale = false;
            }
        }

        private static object _lockr = new object();

        public bool IsTool => false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the hidden color map selector above a panel holding the autoscale toggle and
        /// the min/max editors. The editors start at 0 with a maximum of 10000 and an increment of
        /// 0.1, since the decimal array's scale of 1 gives 1/10. The constructor's AllowNegatives
        /// call later replaces these bounds.
        /// </summary>
        protected override void InitializeComponent()
        {
            var _init = new NoneColorMap();
            this._autoscaleLabel = new DevExpress.XtraEditors.LabelControl();
            this._autoScaleToggle = new Solletra.Win.Controls.SnRoundToggleSwitchControl();
            this._minLabel = new DevExpress.XtraEditors.LabelControl();
            this._colorMin = new DevExpress.XtraEditors.SpinEdit();
            this._maxLabel = new DevExpress.XtraEditors.LabelControl();
            this._colorMax = new DevExpress.XtraEditors.SpinEdit();
            this._colorMapSelector = new ColorMapControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this._colorMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorMax.Properties)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // _autoscaleLabel
            //
            this._autoscaleLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._autoscaleLabel.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._autoscaleLabel.Appearance.Options.UseFont = true;
            this._autoscaleLabel.Appearance.Options.UseForeColor = true;
            this._autoscaleLabel.Location = new System.Drawing.Point(3, 8);
            this._autoscaleLabel.Name = "_autoscaleLabel";
            this._autoscaleLabel.Size = new System.Drawing.Size(58, 16);
            this._autoscaleLabel.TabIndex = 8;
            this._autoscaleLabel.Text = "Autoscale";
            //
            // _autoScaleToggle
            //
            this._autoScaleToggle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._autoScaleToggle.Checked = false;
            this._autoScaleToggle.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._autoScaleToggle.CheckedText = "ON";
            this._autoScaleToggle.ForeColor = System.Drawing.Color.White;
            this._autoScaleToggle.Location = new System.Drawing.Point(107, 0);
            this._autoScaleToggle.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this._autoScaleToggle.Name = "_autoScaleToggle";
            this._autoScaleToggle.Size = new System.Drawing.Size(98, 32);
            this._autoScaleToggle.TabIndex = 7;
            this._autoScaleToggle.ToggleColor = System.Drawing.Color.Silver;
            this._autoScaleToggle.UncheckedColor = System.Drawing.Color.Black;
            this._autoScaleToggle.UncheckedText = "OFF";
            //
            // _minLabel
            //
            this._minLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._minLabel.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._minLabel.Appearance.Options.UseFont = true;
            this._minLabel.Appearance.Options.UseForeColor = true;
            this._minLabel.Location = new System.Drawing.Point(3, 40);
            this._minLabel.Name = "_minLabel";
            this._minLabel.Size = new System.Drawing.Size(21, 16);
            this._minLabel.TabIndex = 3;
            this._minLabel.Text = "Min";
            //
            // _colorMin
            //
            this._colorMin.EditValue = new decimal(new int[] {0,0,0,0});
            this._colorMin.Location = new System.Drawing.Point(32, 36);
            this._colorMin.Name = "_colorMin";
            this._colorMin.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._colorMin.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._colorMin.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._colorMin.Properties.Appearance.Options.UseBackColor = true;
            this._colorMin.Properties.Appearance.Options.UseFont = true;
            this._colorMin.Properties.Appearance.Options.UseForeColor = true;
            this._colorMin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._colorMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._colorMin.Properties.Increment = new decimal(new int[] {1,0,0,65536});
            this._colorMin.Properties.Mask.EditMask = "G1";
            this._colorMin.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._colorMin.Properties.MaxValue =new decimal(new int[] {10000,0,0,0});
            this._colorMin.Size = new System.Drawing.Size(66, 24);
            this._colorMin.TabIndex = 4;
            this._colorMin.ValueChanged += new System.EventHandler(this._colorMin_ValueChanged);
            //
            // _maxLabel
            //
            this._maxLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._maxLabel.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._maxLabel.Appearance.Options.UseFont = true;
            this._maxLabel.Appearance.Options.UseForeColor = true;
            this._maxLabel.Location = new System.Drawing.Point(110, 40);
            this._maxLabel.Name = "_maxLabel";
            this._maxLabel.Size = new System.Drawing.Size(25, 16);
            this._maxLabel.TabIndex = 5;
            this._maxLabel.Text = "Max";
            //
            // _colorMax
            //
            this._colorMax.EditValue = new decimal(new int[] {0,0,0,0});
            this._colorMax.Location = new System.Drawing.Point(145, 36);
            this._colorMax.Name = "_colorMax";
            this._colorMax.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._colorMax.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._colorMax.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._colorMax.Properties.Appearance.Options.UseBackColor = true;
            this._colorMax.Properties.Appearance.Options.UseFont = true;
            this._colorMax.Properties.Appearance.Options.UseForeColor = true;
            this._colorMax.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._colorMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._colorMax.Properties.Increment = new decimal(new int[] {1,0,0,65536});
            this._colorMax.Properties.LookAndFeel.SkinName = "DevExpress Dark Style";
            this._colorMax.Properties.Mask.EditMask = "G1";
            this._colorMax.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._colorMax.Properties.MaxValue = new decimal(new int[] {10000,0,0,0});
            this._colorMax.Size = new System.Drawing.Size(66, 24);
            this._colorMax.TabIndex = 6;
            this._colorMax.ValueChanged += new System.EventHandler(this._colorMax_ValueChanged);
            //
            // _colorMapSelector
            //
            this._colorMapSelector.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._colorMapSelector.ColorMap = _init;
            this._colorMapSelector.Location = new System.Drawing.Point(3, 2);
            this._colorMapSelector.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this._colorMapSelector.Name = "_colorMapSelector";
            this._colorMapSelector.Size = new System.Drawing.Size(216, 24);
            this._colorMapSelector.TabIndex = 0;
            //
            // flowLayoutPanel1
            //
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this._colorMapSelector);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(222, 109);
            this.flowLayoutPanel1.TabIndex = 10;
            //
            // panel1
            //
            this.panel1.Controls.Add(this._colorMax);
            this.panel1.Controls.Add(this._autoscaleLabel);
            this.panel1.Controls.Add(this._autoScaleToggle);
            this.panel1.Controls.Add(this._colorMin);
            this.panel1.Controls.Add(this._minLabel);
            this.panel1.Controls.Add(this._maxLabel);
            this.panel1.Location = new System.Drawing.Point(3, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(216, 75);
            this.panel1.TabIndex = 11;
            //
            // DvColorBlendControl
            //
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Name = "DvColorBlendControl";
            this.Size = new System.Drawing.Size(225, 115);
            ((System.ComponentModel.ISupportInitialize)(this._colorMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorMax.Properties)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Raised with this control's image type when the user turns autoscale off.
        /// </summary>
        public event System.Action<IImageType> ManualScaleSelected;
        private IContainer components;
        private DevExpress.XtraEditors.LabelControl _minLabel;
        private DevExpress.XtraEditors.SpinEdit _colorMin;
        private DevExpress.XtraEditors.LabelControl _maxLabel;
        private DevExpress.XtraEditors.SpinEdit _colorMax;
        private SnRoundToggleSwitchControl _autoScaleToggle;
        private LabelControl _autoscaleLabel;
        private ColorMapControl _colorMapSelector;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
    }
}
