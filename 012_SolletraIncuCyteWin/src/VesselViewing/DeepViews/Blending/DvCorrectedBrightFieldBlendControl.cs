/*
 * A blend panel for one bright-field channel that shows either the plain single-plane image type
 * or, when a job image type is supplied, the improved image type, picked with a round toggle. The
 * check box, the brightness and contrast track bars and the toggle all feed FireControlChanged,
 * which raises the base blend-changed event unless _internalMute is held. UpdateConfig writes the
 * slider values into the engine configuration for the current ImageType, turns off the other
 * type's configuration, and then asks sibling controls to uncheck any partner image.
 * UpdateFromConfig does the reverse under _internalMute, so loading settings is not reported back
 * as a user change. _onChanged links the two: a user check change sets it, and the next
 * UpdateConfig clears it.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups;
using Solletra.IncuCyte.Win.Vessels.DeepViews;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.Win.Controls;
using Solletra.FlowControl;
using Solletra.Drawing;
using System.ComponentModel;



namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending
{
  using System.Drawing;
  using System.Windows.Forms;
  using DevExpress.XtraEditors;



  /// <summary>
  /// ImageType switches between _cType and _jType; Other always names the one not shown, or null
  /// when there is no job type.
  /// </summary>
  public class DvCorrectedBrightFieldBlendControl : DvBlendControlBase, IDvBlendControl
  {
    #region Constructors and Destructors

    public DvCorrectedBrightFieldBlendControl(
      BrightFieldSinglePlaneImageType iType, JobImageType jType, string improvedTerminology, DvEngineChannelConfigManager configManager, bool isPlate, bool isPreview)
      : base()
    {
      InitializeStyles();
      _phaseContrastTrackBar.SetDisplayTextDelegate(PhaseContrastControlLabelValue);


      PhaseCheck.TextChanged += _phaseCheck_TextChanged;
      PhaseCheck.CheckedChanged += PhaseCheck_CheckedChanged;
      _phaseContrastTrackBar.ValueChanged += _phaseContrastTrackBar_ValueChanged;
      _phaseBrightnessTrackBar.ValueChanged += _phaseBrightnessTrackBar_ValueChanged;


      // Both types must be stored before StandardState, which reads _cType.FriendlyName for the
      // check box text.
      _cType = iType;
      _jType = jType;
      StandardState();

      //Tooltips
      
      RecursiveTooltipBinder.Bind(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.PhaseBrightness, _phaseBrightnessTrackBar);
      RecursiveTooltipBinder.Bind(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.PhaseContrast, _phaseContrastTrackBar);

      _correctedToggle.UpdatePalette(SnRoundTogglePresetColorPalettes.SnRoundToggleOnOffPalette);
      _configManager = configManager;

      SnAssert.NotNull(_cType);

      // A job type means the improved image is available, so it becomes the starting ImageType.
      // Otherwise only the plain bright-field type can be shown.
      if (_jType != null) // By default this is the Improved Brightfield
      {
        ImageType = _jType;
        _improvedOn = true;
      }
      else
      {
        ImageType = _cType;
        _improvedOn = false;
      }

      _correctedToggle.CheckedChanged += _correctedToggle_CheckedChanged;
      RecursiveTooltipBinder.Bind("When On, the improved brightfield image created by the Analysis is displayed.", _correctedToggle);
      // The toggle is cancelled before it changes whenever no job type exists, so ImageType can
      // never become null through the toggle.
      _correctedToggle.BeforeCheckChanged += _correctedToggle_BeforeCheckChanged;
    }

    #endregion
    #region Public Properties

    #endregion
    #region Public Methods and Operators

    #endregion

    #region Methods

    /// <summary>
    /// The contrast bar runs from 0 to 20 but is labelled from -10 to 10. For example, 0 shows
    /// "-10", 10 shows "0" and 20 shows "10".
    /// </summary>
    private static string PhaseContrastControlLabelValue(int val)
    {
      return (val - 10).ToString();
    }
    
    private void _phaseBrightnessTrackBar_ValueChanged(object sender, EventArgs e)
    {
      FireControlChanged();
    }

    private void _phaseCheck_TextChanged(object sender,
      EventArgs e)
    {
    }

    private void _phaseWeight_ValueChanged(
      object sender,
      EventArgs e)
    {
      FireControlChanged();
    }



    private void _phaseContrastTrackBar_ValueChanged(
      object sender,
      EventArgs e)
    {
      FireControlChanged();
    }

    /// <summary>
    /// The brightness bar runs from -10 to 10, so the engine value ranges from -0.4 to 0.4. For
    /// example, bar value 5 gives 0.2, and setting 0.2 gives back 5 through Convert.ToInt32
    /// rounding.
    /// </summary>
    private float PhaseBrightness
    {
      get
      {
        return _phaseBrightnessTrackBar.Value / 25.0f;
      }
      set
      {
        _phaseBrightnessTrackBar.Value = Convert.ToInt32(value * 25.0f);
      }
    }


    /// <summary>
    /// The conversion in both directions belongs to PhaseContrastImageType. The cast throws
    /// InvalidCastException unless _cType is also that type at runtime.
    /// </summary>
    private float PhaseContrast
    {
      get
      {
        return ((PhaseContrastImageType) _cType).ContrastToBlendEngineValue( _phaseContrastTrackBar.Value);
      }
      set
      {
        _phaseContrastTrackBar.Value =
          Convert.ToInt32(((PhaseContrastImageType) _cType).ContrastFromBlendEngineValue(value));
      }
    }

    private float PhaseWeightValue => 1.0f;

    #region IDvBlendControl Members

    /// <summary>
    /// Programmatic changes made under _internalMute do not set _onChanged. Without this guard,
    /// loading a configuration or being unchecked by a partner would later uncheck other controls.
    /// </summary>
    private void PhaseCheck_CheckedChanged(
      object sender,
      EventArgs e)
    {
      EnableControls(PhaseCheck.Checked);
      if (!_internalMute.IsMuted)
        _onChanged = true;
      
      FireControlChanged();
    }

    /// <summary>
    /// Shows the error in upper case after the type name and disables the whole element until
    /// StandardState is called.
    /// </summary>
    public void ErrorState(
      string errorString)
    {
      PhaseCheck.Text = _cType.FriendlyName + " : " + errorString.ToUpper();
      EnableControls(false);
      PhaseCheck.Enabled = false;
      base.OnEnabledChanged(new EventArgs());
    }

    public void StandardState()
    {
      PhaseCheck.Text = _cType.FriendlyName;
      PhaseCheck.Enabled = true;
    }

    #endregion

    private string PhaseContrastToolTipValue()
    {
      return PhaseContrastControlLabelValue(_phaseContrastTrackBar.Value);
    }

    
    /// <summary>
    /// Runs before the toggle changes; setting Cancel keeps the current state.
    /// </summary>
    private void _correctedToggle_BeforeCheckChanged
      (CancelEventArgs cancelArgs)
    {
      if (_jType == null) //prevent from toggling to Improved.
        cancelArgs.Cancel = true;
    }

    
    #endregion
    
    #region Private

    /// <summary>
    /// Gives the value labels and field labels a mid-gray colour when their controls are disabled.
    /// </summary>
    private void
      InitializeStyles()
    {
      _phaseBrightnessTrackBar.ValueLabelControl.Appearance.ForeColor = Color.LightGray;
      _phaseBrightnessTrackBar.ValueLabelControl.AppearanceDisabled.ForeColor =Color.FromArgb(127, 127, 127);
      _brightnessLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
      
      _phaseContrastTrackBar.ValueLabelControl.Appearance.ForeColor = Color.LightGray;
      _phaseContrastTrackBar.ValueLabelControl.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
      _contrastLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
    }

    
    /// <summary>
    /// Swaps ImageType to match the toggle and keeps _improvedOn in step with it.
    /// </summary>
    private void _correctedToggle_CheckedChanged()
    {
      using (new Mute(_improvedChangingMute))
      {
        if (_correctedToggle.Checked)
        {
          ImageType = _jType;
        }
        else
        {
          ImageType = _cType;
        }

        _improvedOn = _correctedToggle.Checked;

        // The change is raised only when the toggle or one of its children has focus, so a Checked
        // value set in code, as in UpdateFromConfig, does not raise a blend change.
        if (IsActiveControl(_correctedToggle))
          FireControlChanged();
      }
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Brings the enabled state of the sliders in line with the check box once the control is
      // loaded.
      EnableControls(PhaseCheck.Checked);
    }

    

    private void FireControlChanged()
    {
      if (_internalMute.IsMuted) { return; }

      RaiseBlendControlChanged();
    }

    /// <summary>
    /// Walks the child controls of c depth-first and returns true if any of them is this control's
    /// ActiveControl.
    /// </summary>
    private bool IsActiveControl(Control c)
    {
      if (c == ActiveControl) { return true; }

      foreach (Control innerC in c.Controls)
      {
        if (IsActiveControl(innerC)) { return true; }
      }
      return false;
    }

    #endregion
    #region Data

    public override DvBlendControlGroup BlendControlGroup {get{return DvBlendControlGroup.Workflow;}}

    /// <summary>
    /// Set by a user check change and cleared in HandleUpdatePartner, so partner unchecking happens
    /// once per change.
    /// </summary>
    public bool _onChanged;

    /// <summary>
    /// Held while the control is updated from code, so that change events stay silent.
    /// </summary>
    private readonly Muteable _internalMute = new Muteable();
    private readonly Muteable _improvedChangingMute = new Muteable();
    private SnSimpleTrackBarControl _phaseBrightnessTrackBar;
    private SnSimpleTrackBarControl _phaseContrastTrackBar;
    private LabelControl _brightnessLabel;
    private LabelControl _contrastLabel;
    private SnRoundToggleSwitchControl _correctedToggle;
    private JobImageType _jType;
    private BrightFieldSinglePlaneImageType _cType;
    
    private bool _improvedOn;
    
    /// <summary>
    /// Static, so UpdateFromConfig calls on every instance of this class are serialized against
    /// each other.
    /// </summary>
    private static readonly object _lockObj = new object();

    private DvEngineChannelConfigManager _configManager;
    
    private IImageType ImageType { get; set; }

    private IImageType Other
    {
      get
      {
        if (ImageType == _jType)
          return _cType;
        return _jType;
      }
    }

    private IBlenderCheckedAccordionElement PhaseCheck => CheckedAccordionElement;

    #endregion

    #region IDvBlendControl Members

    /// <summary>
    /// Throws if the current ImageType has no phase configuration. The other type's channel is
    /// switched off, so only one of the pair is shown.
    /// </summary>
    public void UpdateConfig(DvEngineChannelConfigManager configManager, List<IDvBlendControl> controls)
    {
      _configManager = configManager;
      var config = configManager.GetConfigurationForImageType(ImageType) as DvEnginePhaseChannelConfiguration;
      if (config == null)
        throw new UnexpectedCaseException("No Configuration exists for this control.");
      var otherConfig = configManager.GetConfigurationForImageType(Other) as DvEnginePhaseChannelConfiguration;
      if (otherConfig != null)
                otherConfig.On = false;

      // phase plane and corrected checkboxes ONLY share the same setting
      config.PhaseConfig.Brightness = PhaseBrightness;
      config.PhaseConfig.Contrast = PhaseContrast;
      // Gamma and display mode are fixed values; only brightness, contrast and the on state come
      // from the UI.
      config.PhaseConfig.Gamma = 0.0f;
      config.PhaseConfig.Mode = PhaseDisplayMode.Gradient;
      config.PhaseConfig.On = PhaseCheck.Checked;
      config.PhaseConfig.Weight = PhaseWeightValue;
      config.Expanded = AccordionElement.Expanded;
      // Partners are handled last, after this control's own configuration is complete.
      HandleUpdatePartner(configManager, controls);
    }

    public bool ContainsScanVesselImages { get { return true; } }

    /// <summary>
    /// Reads and clears the flag first, so a later call does nothing unless the user changes the
    /// check again. Partners are unchecked only when the user has just turned this channel on.
    /// </summary>
    private void HandleUpdatePartner(
      DvEngineChannelConfigManager configManager, List<IDvBlendControl> controls)
    {
      bool onChanged = _onChanged;
      _onChanged = false;

      if (!onChanged || !PhaseCheck.Checked)
        return;

      foreach (var ctrl in controls)
      {
        if (ctrl.ContainsTopBottomPartner(ImageType))
          ctrl.UncheckTopBottomPartner(configManager);
      }
    }

    public bool ContainsTopBottomPartner(IImageType partner)
    {
      if (!(partner is ImageType))
        return false;

      // True when the two images lie on opposite planes, with one top and the other bottom.
      var topBottomPartner = (partner.IsTop && ImageType.IsBottom) ||
                             (partner.IsBottom && ImageType.IsTop);
      // True for the listed phase, bright-field and corrected bright-field pairings. Either kind
      // of match makes the partner visible only one at a time.
      var phaseBrightfieldPartner = (partner is BrightFieldSinglePlaneImageType && ImageType is PhaseSinglePlaneImageType) ||
                                    (partner is PhaseSinglePlaneImageType && ImageType is BrightFieldSinglePlaneImageType) ||
                                    (partner is PhaseSinglePlaneImageType && ImageType is CorrectedBrightFieldImageType) ||
                                    (partner is BrightFieldSinglePlaneImageType && ImageType is CorrectedBrightFieldImageType);
      return topBottomPartner || phaseBrightfieldPartner;
    }

    /// <summary>
    /// Throws if this ImageType has no configuration. Otherwise it turns the engine channel off
    /// first, then clears the check box under the mute so no change event is raised and _onChanged
    /// stays unset.
    /// </summary>
    public void UncheckTopBottomPartner(DvEngineChannelConfigManager configManager)
    {
      var myConfig = configManager.GetConfigurationForImageType(ImageType) as DvEnginePhaseChannelConfiguration;
      if (myConfig == null)
        throw new UnexpectedCaseException("No Configuration exists for this phase control.");

      myConfig.PhaseConfig.On = false;

      using (new Mute(_internalMute))
      {
        PhaseCheck.Checked = false;
        EnableControls(PhaseCheck.Checked);
      }
    }

    public void UpdateFromConfig(DvEngineChannelConfigManager configManager)
    {
      lock (_lockObj)
      {
        using (new Mute(_internalMute))
        {
          var thisConfig = configManager.GetConfigurationForImageType(ImageType) as DvEnginePhaseChannelConfiguration;
          if (thisConfig == null)
            throw new UnexpectedCaseException("No Configuration exists for this control.");
          var otherConfig = configManager.GetConfigurationForImageType(Other) as DvEnginePhaseChannelConfiguration;
          // A missing Other configuration is an error only when a job type exists; with no job
          // type, Other is null.
          if (otherConfig == null && _jType != null)
            throw new UnexpectedCaseException("No Configuration exists for this control.");
          // If both channels are on, the other one is switched off.
          if (otherConfig != null && thisConfig.On && otherConfig.On)
            otherConfig.On = false;

          DvEnginePhaseChannelConfiguration config = null;
          config = thisConfig;
          // The other configuration wins when its phase layer is on. For example, if ImageType is
          // the job type but only the plain bright-field phase is on, the toggle and sliders show
          // the plain settings.
          if (otherConfig != null && otherConfig.PhaseConfig.On) config = otherConfig;
          _correctedToggle.Checked = UpdateFromConfigCorrectedToggle(config);
          PhaseBrightness = config.PhaseConfig.Brightness;
          PhaseContrast = config.PhaseConfig.Contrast;
          PhaseCheck.Checked = config.PhaseConfig.On;
          AccordionElement.Expanded = config.Expanded;
        }
      }
    }

    /// <summary>
    /// True only for a CorrectedBrightFieldImageType, so the toggle shows "Corrected" just for that
    /// configuration.
    /// </summary>
    private bool UpdateFromConfigCorrectedToggle(DvEnginePhaseChannelConfiguration config)
    {
      if (config.ImageType is CorrectedBrightFieldImageType)
      {
        return true;
      }
      return false;
    }

    public bool IsTool => false;

    #endregion
    #region Designer

    /// <summary>
    /// Brightness runs from -10 to 10 and starts at -10; contrast runs from 0 to 20 and starts at
    /// 10, which is labelled 0.
    /// </summary>
    protected override void InitializeComponent()
    {
      this._correctedToggle = new Solletra.Win.Controls.SnRoundToggleSwitchControl();
      this._phaseBrightnessTrackBar = new Solletra.Win.Controls.SnSimpleTrackBarControl();
      this._phaseContrastTrackBar = new Solletra.Win.Controls.SnSimpleTrackBarControl();
      this._brightnessLabel = new DevExpress.XtraEditors.LabelControl();
      this._contrastLabel = new DevExpress.XtraEditors.LabelControl();
      this.SuspendLayout();
      // 
      // _correctedToggle
      // 
      this._correctedToggle.AutoSize = true;
      this._correctedToggle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
      this._correctedToggle.Checked = false;
      this._correctedToggle.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
      this._correctedToggle.CheckedText = "Corrected";
      this._correctedToggle.ForeColor = System.Drawing.Color.White;
      this._correctedToggle.LabelFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._correctedToggle.Location = new System.Drawing.Point(18, 3);
      this._correctedToggle.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
      this._correctedToggle.Name = "_correctedToggle";
      this._correctedToggle.Size = new System.Drawing.Size(185, 45);
      this._correctedToggle.TabIndex = 16;
      this._correctedToggle.ToggleColor = System.Drawing.Color.Silver;
      this._correctedToggle.UncheckedColor = System.Drawing.Color.Black;
      this._correctedToggle.UncheckedText = "Uncorrected";
      // 
      // _phaseBrightnessTrackBar
      // 
      this._phaseBrightnessTrackBar.AllowLabelAutoSize = false;
      this._phaseBrightnessTrackBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
      this._phaseBrightnessTrackBar.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._phaseBrightnessTrackBar.ForeColor = System.Drawing.Color.White;
      this._phaseBrightnessTrackBar.InvertLayout = false;
      this._phaseBrightnessTrackBar.LargeChange = 3;
      this._phaseBrightnessTrackBar.LineColor = System.Drawing.Color.DarkGray;
      this._phaseBrightnessTrackBar.Location = new System.Drawing.Point(85, 43);
      this._phaseBrightnessTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this._phaseBrightnessTrackBar.Name = "_phaseBrightnessTrackBar";
      this._phaseBrightnessTrackBar.ShowValueInline = true;
      this._phaseBrightnessTrackBar.ShowValueToolTip = false;
      this._phaseBrightnessTrackBar.Size = new System.Drawing.Size(132, 30);
      this._phaseBrightnessTrackBar.SuperTip = null;
      this._phaseBrightnessTrackBar.TabIndex = 12;
      this._phaseBrightnessTrackBar.ThumbColor = System.Drawing.Color.WhiteSmoke;
      this._phaseBrightnessTrackBar.TickFrequency = 1;
      this._phaseBrightnessTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
      this._phaseBrightnessTrackBar.ToolTipController = null;
      this._phaseBrightnessTrackBar.TrackBarMax = 10;
      this._phaseBrightnessTrackBar.TrackBarMin = -10;
      this._phaseBrightnessTrackBar.TrackbarThickness = 2;
      this._phaseBrightnessTrackBar.TrackbarThumbDiameter = 12;
      this._phaseBrightnessTrackBar.Value = -10;
      // 
      // _phaseContrastTrackBar
      // 
      this._phaseContrastTrackBar.AllowLabelAutoSize = false;
      this._phaseContrastTrackBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
      this._phaseContrastTrackBar.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._phaseContrastTrackBar.ForeColor = System.Drawing.Color.White;
      this._phaseContrastTrackBar.InvertLayout = false;
      this._phaseContrastTrackBar.LargeChange = 3;
      this._phaseContrastTrackBar.LineColor = System.Drawing.Color.DarkGray;
      this._phaseContrastTrackBar.Location = new System.Drawing.Point(85, 73);
      this._phaseContrastTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this._phaseContrastTrackBar.Name = "_phaseContrastTrackBar";
      this._phaseContrastTrackBar.ShowValueInline = true;
      this._phaseContrastTrackBar.ShowValueToolTip = false;
      this._phaseContrastTrackBar.Size = new System.Drawing.Size(132, 30);
      this._phaseContrastTrackBar.SuperTip = null;
      this._phaseContrastTrackBar.TabIndex = 13;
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
      // _brightnessLabel
      // 
      this._brightnessLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._brightnessLabel.Appearance.ForeColor = System.Drawing.Color.LightGray;
      this._brightnessLabel.Appearance.Options.UseFont = true;
      this._brightnessLabel.Appearance.Options.UseForeColor = true;
      this._brightnessLabel.Location = new System.Drawing.Point(3, 48);
      this._brightnessLabel.Name = "_brightnessLabel";
      this._brightnessLabel.Size = new System.Drawing.Size(62, 16);
      this._brightnessLabel.TabIndex = 14;
      this._brightnessLabel.Text = "Brightness";
      // 
      // _contrastLabel
      // 
      this._contrastLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._contrastLabel.Appearance.ForeColor = System.Drawing.Color.LightGray;
      this._contrastLabel.Appearance.Options.UseFont = true;
      this._contrastLabel.Appearance.Options.UseForeColor = true;
      this._contrastLabel.Location = new System.Drawing.Point(3, 77);
      this._contrastLabel.Name = "_contrastLabel";
      this._contrastLabel.Size = new System.Drawing.Size(49, 16);
      this._contrastLabel.TabIndex = 15;
      this._contrastLabel.Text = "Contrast";
      // 
      // DvCorrectedBrightFieldBlendControl
      // 
      this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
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
      this.Controls.Add(this._correctedToggle);
      this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
      this.Name = "DvCorrectedBrightFieldBlendControl";
      this.Size = new System.Drawing.Size(222, 112);
      this.ResumeLayout(false);
      this.PerformLayout();

    }


    #endregion
  }
}
