/*
 * Provides the blend-panel editor for one color image channel, with an on/off element, an
 * autoscale toggle, min/max spin editors and a color map selector. User edits reach
 * RaiseBlendControlChanged through FireControlChanged unless _internalMute is muted.
 * UpdateFromConfig pushes a stored channel configuration into the controls under mute, and
 * UpdateConfig writes the control state back, along with the expanded and off state of the
 * top/bottom partner configuration. Turning the channel on makes the next UpdateConfig ask other
 * blend controls to uncheck any top/bottom partner. Turning autoscale off raises
 * ManualScaleSelected instead of a change event, and a flag keeps the next UpdateFromConfig from
 * re-checking the toggle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGauges.Core.Drawing;
using Solletra.FlowControl;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Win.Properties;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups;
using Solletra.IncuCyte.Win.Vessels.DeepViews;
using Solletra.Drawing;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending
{
    public class DvColorBlendControl : DvBlendControlBase, IDvBlendControl
    {
        /// <summary>
        /// While muted, the handlers still update enabled state but skip raising events and
        /// recording user flags; programmatic updates wrap their control writes in using (new
        /// Mute(_internalMute)).
        /// </summary>
        private readonly Muteable _internalMute = new Muteable();

        /// <summary>
        /// Smallest spin step CalculateIncrement may return: 0.1 normally, 0.01 when negative or
        /// cal-test values are allowed.
        /// </summary>
        private float IncrementLowerBoundClamp;
        private ColorImageType _imageType;
        private Color _color;
        /// <summary>
        /// Set when the user turns autoscale off; UpdateFromConfig reads it to leave the toggle
        /// alone and raise one change, then clears it.
        /// </summary>
        private bool _userUncheckedAutoscale;
        /// <summary>
        /// Set only by a user (unmuted) change of the on element; HandleUpdatePartner consumes and
        /// clears it.
        /// </summary>
        private bool _onChanged = false;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl _minLabel;
        private DevExpress.XtraEditors.SpinEdit _colorMin;
        private DevExpress.XtraEditors.LabelControl _maxLabel;
        private DevExpress.XtraEditors.SpinEdit _colorMax;
        private Solletra.Win.Controls.SnRoundToggleSwitchControl _autoScaleToggle;
        private DevExpress.XtraEditors.LabelControl _autoscaleLabel;
        private ColorMapControl _colorMapSelector;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;

        public override DvBlendControlGroup BlendControlGroup
        {
            get { return DvBlendControlGroup.Color; }
        }

        /// <summary>
        /// The no-op default handler lets the event be invoked with no subscribers without a null
        /// check.
        /// </summary>
        public event Action<IImageType> ManualScaleSelected = a => { return; };

        public DvColorBlendControl(ColorImageType iType, string cubeColorName, bool isCalTestUsage, bool isPlate, bool isPreview)
        {
            InitializeStyles();
            _autoScaleToggle.UpdatePalette(SnRoundTogglePresetColorPalettes.SnRoundToggleOnOffPalette);
            IncrementLowerBoundClamp = 0.1f;
            _imageType = iType;
            SnAssert.NotNull(_imageType);

            ColorOn.CheckedChanged += _colorOn_CheckedChanged;
            ColorOn.Text = cubeColorName;
            _autoScaleToggle.CheckedChanged += _autoScaleToggle_CheckedChanged;
            // Preview instances get no autoscale tooltip; otherwise the wording depends on plate
            // versus vessel use.
            if (!isPreview)
            {
                if (isPlate)
                {
                    RecursiveTooltipBinder.Bind("When On, color images at each scan time are autoscaled based on the Well " +
                                                "/Vessel setting above.", _autoScaleToggle);
                }
                else
                {
                    RecursiveTooltipBinder.Bind("When On, color images at each scan time are autoscaled based on the full set " +
                                                "acquired in the vessel.", _autoScaleToggle);
                }
            }
            _minLabel.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ColorMinMax);
            _maxLabel.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ColorMinMax);
            RecursiveTooltipBinder.Bind(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ColorMinMax, _colorMin);
            RecursiveTooltipBinder.Bind(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ColorMinMax, _colorMax);
            _colorMin.CustomDisplayText += Min_CustomDisplayText;
            _colorMax.CustomDisplayText += Max_CustomDisplayText;
            _colorMapSelector.SelectedValueChanged += _colorMapSelector_SelectedValueChanged1;
            // The selector is shown only when the config manager allows a color map for this type
            // code.
            _colorMapSelector.Visible = DvEngineChannelConfigManager.CanSelectColorMap(_imageType.TypeCode);
            // Cal-test use hides autoscale entirely, leaving only manual min/max.
            _autoScaleToggle.Visible = _autoscaleLabel.Visible = !isCalTestUsage;
            InitScaleInputs(isCalTestUsage);
        }

        /// <summary>
        /// Cal-test mode allows values down to -10 with a 0.01 step and two-digit masks; otherwise
        /// the minimum is 0 with one-digit masks and the step is left as it was. AllowNegatives
        /// applies the same two settings.
        /// </summary>
        private void InitScaleInputs(bool isCalTest)
        {
            if (isCalTest)
            {
                IncrementLowerBoundClamp = 0.01f;
                _colorMin.Properties.MinValue = -10;
                _colorMax.Properties.MinValue = -10;
                _colorMin.Properties.Increment = 0.01M;
                _colorMax.Properties.Increment = 0.01M;
                _colorMin.Properties.Mask.EditMask= "G2";
                _colorMax.Properties.Mask.EditMask = "G2";
            }
            else
            {
                IncrementLowerBoundClamp = 0.1f;
                _colorMin.Properties.MinValue = 0;
                _colorMax.Properties.MinValue = 0;
                _colorMin.Properties.Mask.EditMask = "G1";
                _colorMax.Properties.Mask.EditMask = "G1";
            }
        }

        private void _colorMapSelector_SelectedValueChanged1()
        {
            FireControlChanged();
        }

        private void InitializeStyles()
        {
            _minLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
            _maxLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
            _autoscaleLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);

            _colorMin.Properties.Appearance.BorderColor = Color.Transparent;
            _colorMin.Properties.Appearance.ForeColor = Color.White;
            _colorMin.Properties.AppearanceDisabled.BorderColor = Color.FromArgb(127, 127, 127);
            _colorMin.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);

            _colorMax.Properties.Appearance.BorderColor = Color.Transparent;
            _colorMax.Properties.Appearance.ForeColor = Color.White;
            _colorMax.Properties.AppearanceDisabled.BorderColor = Color.FromArgb(127, 127, 127);
            _colorMax.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
        }

        /// <summary>
        /// Shows "Auto" when autoscale is on or the value truncated to int equals the default
        /// autoscale minimum; truncation means 0.9 compares as 0.
        /// </summary>
        private void Min_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (_autoScaleToggle.Checked || (int)_colorMin.Value == IncuCyteConstants.DeepView.ColorAutoscaleRangeDefaultMin)
            {
                e.DisplayText = "Auto";
            }
        }

        private void Max_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (_autoScaleToggle.Checked || (int)_colorMax.Value == IncuCyteConstants.DeepView.ColorAutoscaleRangeDefaultMax)
            {
                e.DisplayText = "Auto";
            }
        }

        /// <summary>
        /// Editors are enabled only while autoscale is off. Under mute nothing else happens. A user
        /// switching off raises ManualScaleSelected with this image type and returns without a
        /// change event; switching on clears the flag and raises one.
        /// </summary>
        void _autoScaleToggle_CheckedChanged()
        {
            _colorMin.Enabled = _colorMax.Enabled = !_autoScaleToggle.Checked;
            if (!_internalMute.IsMuted)
            {
                if (!_autoScaleToggle.Checked)
                {
                    _userUncheckedAutoscale = true;
                    ManualScaleSelected(_imageType);
                    return;
                }
                _userUncheckedAutoscale = false;
                FireControlChanged();
            }
        }

        private IBlenderCheckedAccordionElement ColorOn
        {
            get { return CheckedAccordionElement; }
        }

        /// <summary>
        /// Enabled state is refreshed and a change raised on every toggle, but _onChanged is
        /// recorded only for user changes so HandleUpdatePartner reacts only to those.
        /// </summary>
        private void _colorOn_CheckedChanged(object sender, EventArgs e)
        {
            if (!_internalMute.IsMuted)
            {
                _onChanged = true;
            }
            HandleEnabledState();
            FireControlChanged();
        }

        private void _colorWeight_ValueChanged(object sender, EventArgs e)
        {
            FireControlChanged();
        }

        /// <summary>
        /// Central gate for change notifications; every handler routes through here so muted
        /// updates stay silent.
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
        /// The weight is fixed at 1 and is written into the config by UpdateConfig.
        /// </summary>
        float ColorWeight
        {
            get
            {
                return 1f;
            }
        }

        /// <summary>
        /// The step is a fraction of the current value: the fraction rises linearly from 0.07 at
        /// value 10 to 0.12 at 750 and is clamped to [0.07, 0.12]. Example: 380 gives 0.12 -
        /// 370*0.05/740 = 0.095, times 380 = 36.1; 1000 gives 120. Value 0.5 gives 0.035, which
        /// rounds to 0 and is raised to IncrementLowerBoundClamp; negative values also end at that
        /// bound.
        /// </summary>
        private float CalculateIncrement(float currentVal)
        {
            double increment = .12f + (currentVal - 750) * (.12f - .07f) / (1490 - 750);
            if (increment < .07f) increment = .07f;
            else if (increment > .12f) increment = .12f;

            double newIncVal = increment * currentVal;
            // Adding 0.5 then truncating to int rounds to one decimal, e.g. 36.14 becomes
            // (int)361.9 / 10 = 36.1.
            newIncVal = (int)((10 * newIncVal) + 0.5) / 10f;     //Round to one decimal place, leaves a float

            if (newIncVal < IncrementLowerBoundClamp) newIncVal = IncrementLowerBoundClamp;

            return (float)newIncVal;
        }

        private void _colorMax_ValueChanged(object sender, EventArgs e)
        {
            // The helper receives both editors and runs before the step is recomputed from the max
            // value.
            IncuCyteWinHelper.HandleMaxSet(_colorMin, _colorMax, true);
            HandleValueChanged(_colorMax);
        }

        /// <summary>
        /// The spin step scales with the value's magnitude so large ranges move faster. The thread
        /// is blocked for 300 ms on each value change before the step is applied and the change is
        /// raised.
        /// </summary>
        private void HandleValueChanged(SpinEdit nud)
        {
            float newInc = CalculateIncrement((float)nud.Value);
            System.Threading.Thread.Sleep(300);
            nud.Properties.Increment = (decimal)newInc;
            FireControlChanged();
        }

        private void _colorMin_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of the max handler, with the min-side helper call.
            IncuCyteWinHelper.HandleMinSet(_colorMin, _colorMax, true);
            HandleValueChanged(_colorMin);
        }

        /// <summary>
        /// Write-only; same settings as InitScaleInputs, and false leaves the current increment
        /// unchanged.
        /// </summary>
        public bool AllowNegatives
        {
            set
            {
                if ( value )
                {
                    IncrementLowerBoundClamp = 0.01f;
                    _colorMin.Properties.MinValue = -10;
                    _colorMax.Properties.MinValue = -10;
                    _colorMin.Properties.Increment = 0.01M;
                    _colorMax.Properties.Increment = 0.01M;
                    _colorMin.Properties.Mask.EditMask= "G2";
                    _colorMax.Properties.Mask.EditMask = "G2";
                }
                else
                {
                    IncrementLowerBoundClamp = 0.1f;
                    _colorMin.Properties.MinValue = 0;
                    _colorMax.Properties.MinValue = 0;
                    _colorMin.Properties.Mask.EditMask = "G1";
                    _colorMax.Properties.Mask.EditMask = "G1";
                }
            }
        }
        public void UpdateConfig(DvEngineChannelConfigManager configManager, List<IDvBlendControl> controls)
        {
            // Throws when the manager has no color channel configuration for this image type.
            var config = configManager.GetConfigurationForImageType(_imageType) as IDvEngineColorChannelConfiguration;
            if (config == null)
            {
                throw new UnexpectedCaseException("No Configuration exists for this color control.");
            }
            // True when the toggle already agrees with the stored mode (off and Off, or on and not
            // Off), so the editor range is saved only then; on the save right after the toggle
            // flips, the stored range is kept.
            bool updateScaleMode = _autoScaleToggle.Checked != ( config.DvAutoScaleMode == DvAutoScaleModeCode.Off );
            // Autoscale on stores the manager's color-channel autoscale mode rather than a fixed
            // code.
            config.DvAutoScaleMode = _autoScaleToggle.Checked ? configManager.ColorChannelAutoscale : DvAutoScaleModeCode.Off;
            config.ColorConfig.Color = _color;
            config.ColorConfig.ColorMap = _colorMapSelector.ColorMap.TypeCode;
            if (updateScaleMode )
            {
                config.ColorConfig.Range = new DvColorRange(Convert.ToSingle(_colorMin.Value), Convert.ToSingle(_colorMax.Value));
            }
            config.ColorConfig.Weight = ColorWeight;
            config.ColorConfig.On = ColorOn.Checked;
            config.Expanded = AccordionElement.Expanded;
            var configPartner = configManager.GetConfigurationForImageType(_imageType.MyImprovedImageType(true)) as IDvEngineColorChannelConfiguration; //Top/Bottom
            // The partner follows this channel's expanded state and is switched off with it, but
            // is never switched on here.
            if (configPartner != null)
            {
                configPartner.Expanded = AccordionElement.Expanded;
                if (!ColorOn.Checked)
                {
                    configPartner.ColorConfig.On = false;
                }
            }
            // Runs last so partner unchecking sees this channel's configuration already written.
            HandleUpdatePartner(configManager, controls);
        }

        public bool ContainsScanVesselImages
        {
            get { return true; }
        }

        /// <summary>
        /// The flag is read and cleared first, so it is consumed even on the early return; only a
        /// user turning the channel on makes every control that reports a partner uncheck itself.
        /// </summary>
        private void HandleUpdatePartner(DvEngineChannelConfigManager configManager, List<IDvBlendControl> controls)
        {
            bool onChanged = _onChanged;
            _onChanged = false;
            if (!onChanged || !ColorOn.Checked)
            {
                return;
            }
            foreach (var blender in controls)
            {
                if (blender.ContainsTopBottomPartner(_imageType))
                {
                    blender.UncheckTopBottomPartner(configManager);
                }
            }
        }

        /// <summary>
        /// A color type matches when it is the same channel on the opposite plane (top against
        /// bottom); any ATP ratio type matches; anything else does not.
        /// </summary>
        public bool ContainsTopBottomPartner(IImageType partner)
        {
            var colorPartner = partner as ColorImageType;
            if (colorPartner != null)
            {
                bool sameChannel = colorPartner.ChannelType.Equals(_imageType.ChannelType);
                bool topBottomPartner = (partner.IsTop && _imageType.IsBottom) || (partner.IsBottom && _imageType.IsTop);
                return sameChannel && topBottomPartner;
            }

            var atpPartner = partner as AtpRatioImageType;
            if (atpPartner != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Turns off this channel in the config, and for dual-plane acquisition also its improved
        /// partner, then unchecks the UI under mute so no change event is raised and _onChanged is
        /// not set.
        /// </summary>
        public void UncheckTopBottomPartner(DvEngineChannelConfigManager configManager)
        {
            var config = configManager.GetConfigurationForImageType(_imageType) as IDvEngineColorChannelConfiguration;
            if (config == null)
            {
                throw new UnexpectedCaseException("No Configuration exists for this color control.");
            }
            config.ColorConfig.On = false;
            if (_imageType.IsColorDualPlaneAcq)
            {
                var configPartner = configManager.GetConfigurationForImageType(_imageType.MyImprovedImageType(true)) as IDvEngineColorChannelConfiguration;
                if (configPartner != null)
                {
                    configPartner.ColorConfig.On = false;
                }
            }

            using (new Mute(_internalMute))
            {
                ColorOn.Checked = false;
                HandleEnabledState();
            }
        }

        /// <summary>
        /// Editors need both the channel on and autoscale off; the base EnableControls handles the
        /// rest.
        /// </summary>
        private void HandleEnabledState()
        {
            EnableControls(ColorOn.Checked);
            _colorMin.Enabled = _colorMax.Enabled = !_autoScaleToggle.Checked && ColorOn.Checked;
        }

        /// <summary>
        /// Static, so UpdateFromConfig calls on every instance of this control are serialized
        /// through one lock.
        /// </summary>
        private static object _lockr = new object();

        public void UpdateFromConfig(DvEngineChannelConfigManager configManager)
        {
            lock (_lockr)
            {
                var config = configManager.GetConfigurationForImageType(_imageType) as IDvEngineColorChannelConfiguration;
                if (config == null)
                {
                    throw new UnexpectedCaseException("No Configuration exists for color phase control.");
                }
                AccordionElement.Expanded = config.Expanded;
                // Muting keeps the programmatic writes below from raising change events, setting
                // _onChanged or raising ManualScaleSelected.
                using (new Mute(_internalMute))
                {
                    // The range is loaded when manual scaling was showing or the stored mode is
                    // manual.
                    if ( !_autoScaleToggle.Checked || config.ColorConfig.AutoScaleMode == DvAutoScaleModeCode.Off )
                    {
                        _colorMin.Value = Convert.ToDecimal(config.ColorConfig.Range.Min);
                        _colorMax.Value = Convert.ToDecimal(config.ColorConfig.Range.Max);
                    }
                    // The color has no editor here; it is only carried from config and written
                    // back by UpdateConfig.
                    _color = config.ColorConfig.Color;
                    ColorOn.Checked = config.ColorConfig.On;
                    _colorMapSelector.ColorMap = config.ColorConfig.ColorMap.ToColorMap();
                    // When the user has just turned autoscale off, the toggle stays off instead of
                    // being reset from the stored mode.
                    if (!_userUncheckedAutoscale)
                    {
                        _autoScaleToggle.Checked = !(config.ColorConfig.AutoScaleMode == DvAutoScaleModeCode.Off);
                    }
                }
                // Outside the mute, one change is raised for the user's switch to manual scaling,
                // then the flag is cleared.
                if (_userUncheckedAutoscale)
                {
                    FireControlChanged();
                }
                _userUncheckedAutoscale = false;
            }
        }

        public bool IsTool { get { return false; } }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._autoscaleLabel = new DevExpress.XtraEditors.LabelControl();
            this._autoScaleToggle = new Solletra.Win.Controls.SnRoundToggleSwitchControl();
            this._minLabel = new DevExpress.XtraEditors.LabelControl();
            this._colorMin = new DevExpress.XtraEditors.SpinEdit();
            this._maxLabel = new DevExpress.XtraEditors.LabelControl();
            this._colorMax = new DevExpress.XtraEditors.SpinEdit();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._colorMapSelector = new Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending.ColorMapControl();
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
            this._autoscaleLabel.Size = new System.Drawing.Size(69, 18);
            this._autoscaleLabel.TabIndex = 8;
            this._autoscaleLabel.Text = "Autoscale";
            // 
            // _autoScaleToggle
            // 
            this._autoScaleToggle.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
            this._autoScaleToggle.Checked = false;
            this._autoScaleToggle.CheckedColor = System.Drawing.Color.FromArgb(50, 156, 233);
            this._autoScaleToggle.CheckedText = "ON";
            this._autoScaleToggle.ForeColor = System.Drawing.Color.White;
            this._autoScaleToggle.LabelFont = new System.Drawing.Font("Arial", 9F);
            this._autoScaleToggle.Location = new System.Drawing.Point(107, 0);
            this._autoScaleToggle.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this._autoScaleToggle.Name = "_autoScaleToggle";
            this._autoScaleToggle.Size = new System.Drawing.Size(102, 32);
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
            this._minLabel.Size = new System.Drawing.Size(25, 18);
            this._minLabel.TabIndex = 3;
            this._minLabel.Text = "Min";
            // 
            // _colorMin
            // 
            this._colorMin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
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
            this._colorMin.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this._colorMin.Properties.Mask.EditMask = "G1";
            this._colorMin.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._colorMin.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._colorMin.Size = new System.Drawing.Size(66, 30);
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
            this._maxLabel.Size = new System.Drawing.Size(29, 18);
            this._maxLabel.TabIndex = 5;
            this._maxLabel.Text = "Max";
            // 
            // _colorMax
            // 
            this._colorMax.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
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
            this._colorMax.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this._colorMax.Properties.Mask.EditMask = "G1";
            this._colorMax.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._colorMax.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._colorMax.Size = new System.Drawing.Size(66, 30);
            this._colorMax.TabIndex = 6;
            this._colorMax.ValueChanged += new System.EventHandler(this._colorMax_ValueChanged);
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
            // _colorMapSelector
            // 
            this._colorMapSelector.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
            this._colorMapSelector.ColorMap = new Solletra.Drawing.NoneColorMap();
            this._colorMapSelector.Location = new System.Drawing.Point(3, 2);
            this._colorMapSelector.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this._colorMapSelector.Name = "_colorMapSelector";
            this._colorMapSelector.Size = new System.Drawing.Size(216, 24);
            this._colorMapSelector.TabIndex = 0;
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
            this.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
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

        #endregion
    }
}
