/*
 * Drives the DeepView blend panel for one phase or brightfield image type. A check element
 * switches the channel on or off, and two track bars set its brightness and contrast. Each slider
 * or check change raises a blend-changed event unless the internal mute is active, and the mute is
 * held while the control is updated from code. UpdateFromConfig copies the stored channel
 * configuration into the widgets, and UpdateConfig writes the widget values back. When the user
 * checks this channel, the next UpdateConfig unchecks each listed control that reports itself as a
 * top/bottom or phase/brightfield partner.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solletra.Drawing;
using Solletra.FlowControl;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups;
using Solletra.IncuCyte.Win.Vessels;
using Solletra.IncuCyte.Win.Vessels.DeepViews;
using Solletra.Win.Controls;

#endregion

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending
{
	public class DvPhaseBlendControl : DvBlendControlBase, IDvBlendControl
	{
		/// <summary>
		/// Applies styles, routes the slider and check events into the shared change path, then
		/// stores the image type before StandardState, which reads its FriendlyName. The contrast
		/// bar's displayed text comes from PhaseContrastControlLabelValue.
		/// </summary>
		public DvPhaseBlendControl(PhaseContrastImageType iType)
		{
			InitializeStyles();

			_phaseContrastTrackBar.SetDisplayTextDelegate(PhaseContrastControlLabelValue);
			PhaseCheck.TextChanged       += _phaseCheck_TextChanged;
			PhaseCheck.CheckedChanged    += PhaseCheck_CheckedChanged;
			_phaseContrastTrackBar.ValueChanged += _phaseContrastTrackBar_ValueChanged;
			_phaseBrightnessTrackBar.ValueChanged += _phaseBrightnessTrackBar_ValueChanged;
			_imageType                   = iType;
			StandardState();
			RecursiveTooltipBinder.Bind(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.PhaseBrightness,_phaseBrightnessTrackBar);
			RecursiveTooltipBinder.Bind(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.PhaseContrast,_phaseContrastTrackBar);
		}

		public override DvBlendControlGroup BlendControlGroup => DvBlendControlGroup.PhaseAndFluorescence;
		/// <summary>
		/// Set only by a check change made outside the mute, so it marks a user action;
		/// HandleUpdatePartner reads and clears it.
		/// </summary>
		private bool _onChanged = false;
		/// <summary>
		/// While muted, FireControlChanged raises nothing and check changes leave _onChanged unset.
		/// </summary>
		private Muteable _internalMute = new Muteable();
		/// <summary>
		/// Lets UpdateFromConfig apply its brightfield default at most once per instance.
		/// </summary>
		private bool FirstLoad = true;
		private PhaseContrastImageType _imageType;

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private SnSimpleTrackBarControl _phaseBrightnessTrackBar;
		private SnSimpleTrackBarControl _phaseContrastTrackBar;
		private DevExpress.XtraEditors.LabelControl _brightnessLabel;
		private DevExpress.XtraEditors.LabelControl _contrastLabel;

		#endregion

		private void InitializeStyles()
		{
			this._phaseBrightnessTrackBar.ValueLabelControl.Appearance.ForeColor          = System.Drawing.Color.LightGray;
			this._phaseBrightnessTrackBar.ValueLabelControl.AppearanceDisabled.ForeColor  = System.Drawing.Color.FromArgb(127,127,127);
			this._brightnessLabel.AppearanceDisabled.ForeColor                            = System.Drawing.Color.FromArgb(127,127,127);
			this._phaseContrastTrackBar.ValueLabelControl.Appearance.ForeColor            = System.Drawing.Color.LightGray;
			this._phaseContrastTrackBar.ValueLabelControl.AppearanceDisabled.ForeColor    = System.Drawing.Color.FromArgb(127,127,127);
			this._contrastLabel.AppearanceDisabled.ForeColor                              = System.Drawing.Color.FromArgb(127,127,127);
		}

		private IBlenderCheckedAccordionElement PhaseCheck => CheckedAccordionElement;

		private void _phaseCheck_TextChanged(object sender,
											 EventArgs e)
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Matches the sliders' enabled state to the check, which may have been set before the
			// control loaded.
			EnableControls(PhaseCheck.Checked);
		}

		private void _phaseBrightnessTrackBar_ValueChanged(object sender,
														   EventArgs e)
		{
			FireControlChanged();
		}

		private void _phaseWeight_ValueChanged(object sender,
											   EventArgs e)
		{
			FireControlChanged();
		}

		private void _phaseContrastTrackBar_ValueChanged(object sender,
														 EventArgs e)
		{
			FireControlChanged();
		}

		/// <summary>
		/// All slider and check changes pass through here, so updates made inside a Mute block
		/// raise no blend-changed event.
		/// </summary>
		private void FireControlChanged()
		{
			if (!_internalMute.IsMuted)
			{
				RaiseBlendControlChanged();
			}
		}

		private float PhaseBrightness
		{
			// The designer sets the bar to -10..10, so the engine value runs from -0.4 to 0.4. For
			// example, bar 5 gives 0.2, and setting 0.2 gives Convert.ToInt32(5.0) = 5.
			get => (float)this._phaseBrightnessTrackBar.Value / 25f;
			set => this._phaseBrightnessTrackBar.Value = Convert.ToInt32(value * 25f);
		}

		private float PhaseContrast
		{
			// The image type converts both ways between the 0..20 bar position and its own engine
			// contrast scale.
			get => this._imageType.ContrastToBlendEngineValue(this._phaseContrastTrackBar.Value);
			set => this._phaseContrastTrackBar.Value = Convert.ToInt32(this._imageType.ContrastFromBlendEngineValue(value));
		}

		private float PhaseWeightValue => 1.0f;

		private void PhaseCheck_CheckedChanged(object sender,
											   EventArgs e)
		{

			// Runs even when muted, so the sliders always follow the check state.
			EnableControls(PhaseCheck.Checked);
			if (!_internalMute.IsMuted)
			{
				this._onChanged = true;
			}

			FireControlChanged();
		}

		/// <summary>
		/// Appends the upper-cased error to the type name and disables the sliders and the check.
		/// StandardState restores the name and re-enables only the check.
		/// </summary>
		public void ErrorState(string errorString)
		{
			PhaseCheck.Text    = $"{_imageType.FriendlyName} : {errorString.ToUpper()}";
			EnableControls(false);
			PhaseCheck.Enabled = false;
			base.OnEnabledChanged(new EventArgs());
		}

		public void StandardState()
		{
			PhaseCheck.Text    = _imageType.FriendlyName;
			PhaseCheck.Enabled = true;
		}

		private string PhaseContrastToolTipValue() => PhaseContrastControlLabelValue(this._phaseContrastTrackBar.Value);

		/// <summary>
		/// Centres the 0..20 bar on zero: position 10 shows "0" and position 13 shows "3".
		/// </summary>
		private static string PhaseContrastControlLabelValue(int val) => (val - 10).ToString();

		private string PhaseBrightnessToolTipValue() => this._phaseBrightnessTrackBar.Value.ToString();

		private bool IsInputEnabled
		{
			get => PhaseCheck.Checked;
			set => PhaseCheck.Checked = value;
		}

		public void UpdateConfig(DvEngineChannelConfigManager configManager, List<IDvBlendControl> controls)
		{
			// The as-cast yields null when no configuration exists or it is not a phase
			// configuration, and either case throws.
			var config = configManager.GetConfigurationForImageType(this._imageType) as DvEnginePhaseChannelConfiguration;
			if (config == null)
			{
				throw new UnexpectedCaseException("No Configuration exists for this phase control.");
			}

			// Only brightfield single-plane types use Brightfield mode; every other type uses
			// Phase. Gamma is always written as 0.
			var mode = _imageType is BrightFieldSinglePlaneImageType ? PhaseDisplayMode.Brightfield : PhaseDisplayMode.Phase;

			config.PhaseConfig.Brightness = PhaseBrightness;
			config.PhaseConfig.Contrast = PhaseContrast;
			config.PhaseConfig.Gamma = 0.0f;
			config.PhaseConfig.Mode = mode;
			config.PhaseConfig.On = PhaseCheck.Checked;
			config.PhaseConfig.Weight = PhaseWeightValue;
			config.Expanded = this.AccordionElement.Expanded;
			HandleUpdatePartner(configManager, controls);
		}

		private void HandleUpdatePartner(DvEngineChannelConfigManager configManager, List<IDvBlendControl> controls)
		{
			// The flag is cleared before use, so one user check triggers partner unchecking at
			// most once, even when no partner is found.
			var userChanged = this._onChanged;
			this._onChanged = false;
			if (userChanged && PhaseCheck.Checked)
			{
				foreach (var control in controls)
				{
					if (control.ContainsTopBottomPartner(this._imageType))
					{
						control.UncheckTopBottomPartner(configManager);
					}
				}
			}
		}

		public bool ContainsTopBottomPartner(IImageType partner)
		{
			// Non-phase image types are never partners.
			if (!(partner is IDvPhaseImageType))
			{
				return false;
			}

			// Two types are partners when they sit on opposite top/bottom sides, or when one is
			// phase or brightfield single-plane and the other is the opposite single-plane type or
			// a corrected brightfield type.
			var isTopBottomPartner = ((partner.IsTop && this._imageType.IsBottom) ||
									  (partner.IsBottom && this._imageType.IsTop));
			var isPhaseBrightfieldPartner = (partner is BrightFieldSinglePlaneImageType && this._imageType is PhaseSinglePlaneImageType) ||
			                                (partner is PhaseSinglePlaneImageType && this._imageType is BrightFieldSinglePlaneImageType) ||
			                                (this._imageType is PhaseSinglePlaneImageType && partner is CorrectedBrightFieldImageType) ||
			                                (this._imageType is BrightFieldSinglePlaneImageType && partner is CorrectedBrightFieldImageType);
			return isTopBottomPartner || isPhaseBrightfieldPartner;
		}

		public void UncheckTopBottomPartner(DvEngineChannelConfigManager configManager)
		{
			var config = configManager.GetConfigurationForImageType(this._imageType) as DvEnginePhaseChannelConfiguration;
			if (config == null)
			{
				throw new UnexpectedCaseException("No Configuration exists for this phase control.");
			}

			// Switches the stored configuration off directly, then unchecks under the mute. This
			// raises no event and leaves _onChanged unset, so this control does not go on to
			// uncheck its own partners.
			config.PhaseConfig.On = false;
			using (new Mute(_internalMute))
			{
				PhaseCheck.Checked = false;
				EnableControls(PhaseCheck.Checked);
			}
		}

		public bool ContainsScanVesselImages => true;

		public void UpdateFromConfig(DvEngineChannelConfigManager configManager)
		{
			var config = configManager.GetConfigurationForImageType(this._imageType) as DvEnginePhaseChannelConfiguration;
			if (config == null)
			{
				throw new UnexpectedCaseException("No Configuration exists for this phase control.");
			}

			// First() throws if the engine has no phase configurations. On the first call where
			// the first one is off, a brightfield single-plane control turns itself on. FirstLoad
			// is cleared only when that condition is met.
			if (configManager.PhaseConfigsForEngine.First().On == false && FirstLoad)
			{
				FirstLoad = false;
				if (_imageType is BrightFieldSinglePlaneImageType)
				{
					config.PhaseConfig.On = true;
				}
			}

			// Muted so that restoring stored values neither raises blend-changed events nor counts
			// as a user check.
			using (new Mute(_internalMute))
			{
				PhaseBrightness           = config.PhaseConfig.Brightness;
				PhaseContrast             = config.PhaseConfig.Contrast;
				PhaseCheck.Checked        = config.PhaseConfig.On;
				this.AccordionElement.Expanded = config.Expanded;
			}
		}

		public bool IsTool => false;

		protected override void Dispose(bool disposing)
		{
			// The designer container exists only when components were added to it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		protected override void InitializeComponent()
		{
			this._contrastLabel = new DevExpress.XtraEditors.LabelControl();
			this._brightnessLabel = new DevExpress.XtraEditors.LabelControl();
			this._phaseContrastTrackBar = new Solletra.Win.Controls.SnSimpleTrackBarControl();
			this._phaseBrightnessTrackBar = new Solletra.Win.Controls.SnSimpleTrackBarControl();
			this.SuspendLayout();
			// 
			// _contrastLabel
			// 
			this._contrastLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._contrastLabel.Appearance.ForeColor = System.Drawing.Color.LightGray;
			this._contrastLabel.Location = new System.Drawing.Point(3, 41);
			this._contrastLabel.Name = "_contrastLabel";
			this._contrastLabel.Size = new System.Drawing.Size(49, 16);
			this._contrastLabel.TabIndex = 5;
			this._contrastLabel.Text = "Contrast";
			// 
			// _brightnessLabel
			// 
			this._brightnessLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._brightnessLabel.Appearance.ForeColor = System.Drawing.Color.LightGray;
			this._brightnessLabel.Location = new System.Drawing.Point(3, 13);
			this._brightnessLabel.Name = "_brightnessLabel";
			this._brightnessLabel.Size = new System.Drawing.Size(62, 16);
			this._brightnessLabel.TabIndex = 4;
			this._brightnessLabel.Text = "Brightness";
			// 
			// _phaseContrastTrackBar
			// 
			this._phaseContrastTrackBar.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
			this._phaseContrastTrackBar.Font = new System.Drawing.Font("Arial", 9.75F);
			this._phaseContrastTrackBar.ForeColor = System.Drawing.Color.White;
			this._phaseContrastTrackBar.LargeChange = 3;
			this._phaseContrastTrackBar.LineColor = System.Drawing.Color.DarkGray;
			this._phaseContrastTrackBar.Location = new System.Drawing.Point(79, 36);
			this._phaseContrastTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this._phaseContrastTrackBar.Name = "_phaseContrastTrackBar";
			this._phaseContrastTrackBar.ShowValueInline = true;
			this._phaseContrastTrackBar.ShowValueToolTip = false;
			this._phaseContrastTrackBar.Size = new System.Drawing.Size(132, 30);
			this._phaseContrastTrackBar.SuperTip = null;
			this._phaseContrastTrackBar.TabIndex = 3;
			this._phaseContrastTrackBar.ThumbColor = System.Drawing.Color.White;
			this._phaseContrastTrackBar.TickFrequency = 1;
			this._phaseContrastTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this._phaseContrastTrackBar.ToolTipController = null;
			this._phaseContrastTrackBar.TrackBarMax = 20;
			this._phaseContrastTrackBar.TrackBarMin = 0;
			this._phaseContrastTrackBar.TrackbarThickness = 2;
			this._phaseContrastTrackBar.TrackbarThumbDiameter = 12;
			this._phaseContrastTrackBar.Value = 10;
			// 
			// _phaseBrightnessTrackBar
			// 
			this._phaseBrightnessTrackBar.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
			this._phaseBrightnessTrackBar.Font = new System.Drawing.Font("Arial", 9.75F);
			this._phaseBrightnessTrackBar.ForeColor = System.Drawing.Color.White;
			this._phaseBrightnessTrackBar.LargeChange = 3;
			this._phaseBrightnessTrackBar.LineColor = System.Drawing.Color.DarkGray;
			this._phaseBrightnessTrackBar.Location = new System.Drawing.Point(79, 8);
			this._phaseBrightnessTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this._phaseBrightnessTrackBar.Name = "_phaseBrightnessTrackBar";
			this._phaseBrightnessTrackBar.ShowValueInline = true;
			this._phaseBrightnessTrackBar.ShowValueToolTip = false;
			this._phaseBrightnessTrackBar.Size = new System.Drawing.Size(132, 30);
			this._phaseBrightnessTrackBar.SuperTip = null;
			this._phaseBrightnessTrackBar.TabIndex = 2;
			this._phaseBrightnessTrackBar.ThumbColor = System.Drawing.Color.WhiteSmoke;
			this._phaseBrightnessTrackBar.TickFrequency = 1;
			this._phaseBrightnessTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this._phaseBrightnessTrackBar.ToolTipController = null;
			this._phaseBrightnessTrackBar.TrackBarMax = 10;
			this._phaseBrightnessTrackBar.TrackBarMin = -10;
			this._phaseBrightnessTrackBar.TrackbarThickness = 2;
			this._phaseBrightnessTrackBar.TrackbarThumbDiameter = 12;
			this._phaseBrightnessTrackBar.Value = 0;
			// 
			// DvPhaseBlendControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
			this.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this.Appearance.ForeColor = System.Drawing.Color.LightGray;
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._contrastLabel);
			this.Controls.Add(this._brightnessLabel);
			this.Controls.Add(this._phaseContrastTrackBar);
			this.Controls.Add(this._phaseBrightnessTrackBar);
			this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.Name = "DvPhaseBlendControl";
			this.Size = new System.Drawing.Size(215, 66);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
