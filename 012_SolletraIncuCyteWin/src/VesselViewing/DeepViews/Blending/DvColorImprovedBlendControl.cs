/*
 * A WinForms blend-panel control for one color channel that can show either a plain color image
 * type or a processed job image type, switched by the back-subtraction toggle. Changes made here
 * are written into a DvEngineChannelConfigManager by UpdateConfig, and UpdateFromConfig loads them
 * back into the editors. Two Muteable objects stop the control's own handlers from raising change
 * or manual-scale events while state is set in code. When the user turns the channel on, matching
 * top/bottom partner controls in the same list are switched off. The autoscale toggle and the
 * min/max spin edits decide whether a stored manual range or autoscaling is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Solletra.FlowControl;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending
{
    public class DvColorImprovedBlendControl : DvBlendControlBase, IDvBlendControl
    {
        /// <summary>
        /// Used only by AlignAutoscale; UpdateConfig, UpdateFromConfig and UncheckTopBottomPartner
        /// use the manager passed to them instead.
        /// </summary>
        private DvEngineChannelConfigManager _configManager;


        #region Events
        /// <summary>
        /// Raised only when the user turns autoscale off, and only one of the three per change.
        /// Each starts with an empty handler, so raising needs no null check.
        /// </summary>
        public event Action<IImageType> BsManualScaleSelected = _ => { };
        public event Action<IImageType> ManualScaleSelected = _ => { };
        public event Action<IImageType> ScaledManualScaleSelected = _ => { };
        #endregion

        #region Initialization
        /// <summary>
        /// jType may be null; then the color type is shown and the back-sub toggle cannot be
        /// switched on.
        /// </summary>
        public DvColorImprovedBlendControl(IDvColorImageImageType iType,
                                           string cubeColorName,
                                           JobImageType jType,
                                           string improvedTerminology,
                                           DvEngineChannelConfigManager configManager, bool isPlate, bool isPreview)
        {

            
 
            InitializeStyles ();
            _improvedTerminologyLabel.Text = improvedTerminology;

            _autoScaleToggle.UpdatePalette(SnRoundTogglePresetColorPalettes.SnRoundToggleOnOffPalette);

            _backSubToggle.UpdatePalette(SnRoundTogglePresetColorPalettes.SnRoundToggleOnOffPalette);

            // Matches the non-negative mode; AllowNegatives(true) lowers it to .01.
            IncrementLowerBoundClamp = .1f;
            _configManager = configManager;
            _cType = iType;
            _jType = jType;
            SnAssert.NotNull(_cType);
            // With a job type the control starts on it, even though the back-sub toggle starts
            // unchecked; UpdateFromConfig later sets the toggle from configuration.
            if (_jType != null)
            {
                ImageType = _jType;
                this._improvedOn = true ;
                
            }
            else
            {
                this.ImageType = _cType;
                
                this._improvedOn = false;
            }
                
            
            ColorOn.CheckedChanged += _colorOn_CheckedChanged;
            ColorOn.Text = cubeColorName;
            _autoScaleToggle.CheckedChanged += _autoScaleToggle_CheckedChanged;
            _backSubToggle.CheckedChanged += _backSubToggle_CheckedChanged;



            // Preview controls get no autoscale tooltip; the text differs for plates and other
            // vessels.
            if(!isPreview)
            {
                if (isPlate)
                {
                    Vessels.DeepViews.RecursiveTooltipBinder.Bind("When On, color images at each scan time are autoscaled based on the Well /Vessel setting above.", _autoScaleToggle);
                }
                else
                {
                    Vessels.DeepViews.RecursiveTooltipBinder.Bind("When On, color images at each scan time are autoscaled based on the full set acquired in the vessel.", _autoScaleToggle);
                }
            }

            Vessels.DeepViews.RecursiveTooltipBinder.Bind("When On, the background-subtracted image created by the Analysis is displayed.", _backSubToggle);
            ControlExtensions.SetSuperTip(_minLabel, IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ColorMinMax);

            ControlExtensions.SetSuperTip(_maxLabel, IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ColorMinMax);
            Vessels.DeepViews.RecursiveTooltipBinder.Bind(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ColorMinMax, _colorMin);
            Vessels.DeepViews.RecursiveTooltipBinder.Bind(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ColorMinMax, _colorMax);
            // These handlers show "Auto" in place of the number; see Min_CustomDisplayText.
            _colorMin.CustomDisplayText += Min_CustomDisplayText;
            _colorMax.CustomDisplayText += Max_CustomDisplayText;

            // Without this, switching on with no job type would set ImageType to null in
            // _backSubToggle_CheckedChanged.
            _backSubToggle.BeforeCheckChanged += _backSubToggle_BeforeCheckChanged;
            // Runs last so its ATP-specific label text, tooltip and value ranges follow the
            // general setup above.
            DoSpecialInitialize ();
        }

        public override DvBlendControlGroup BlendControlGroup
        {
            get { return DvBlendControlGroup.ProcessedImage; }
        }

        

        void _backSubToggle_BeforeCheckChanged(CancelEventArgs cancelArgs)
        {
            if (_jType == null)
                cancelArgs.Cancel = true;
        }

        /// <summary>
        /// Only ATP ratio channels are changed here: the toggle reads Corrected/Uncorrected,
        /// negative values are allowed, and with no job type the "Corrected" side is marked
        /// unavailable.
        /// </summary>
        private void DoSpecialInitialize()
        {
            if (!(_cType is AtpRatioImageType)) return;
            this._improvedTerminologyLabel.Visible = false;
            _backSubToggle.CheckedText = "Corrected";
            _backSubToggle.UncheckedText = "Uncorrected";
            ColorOn.Text =  ((IImageType)_cType).FriendlyName;
            // Moves the toggle left to the label's x position, since the terminology label is
            // hidden.
            _backSubToggle.Left = this._autoscaleLabel.Left;
            Vessels.DeepViews.RecursiveTooltipBinder.Bind("Select \"Corrected\" to utilize control sensor compensation.<br><br>The control sensor does not bind to ATP and is used to provide a reference measurement for fluorescence correction.", _backSubToggle);

            AllowNegatives = true;
            if(_jType == null)
            {
                this._backSubToggle.CheckedText = "Corrected<br><color=Red>(Unavailable)</color>";
                this._backSubToggle.UpdateForHtml();
                this._backSubToggle.UpdateForLargeText();
                Vessels.DeepViews.RecursiveTooltipBinder.Bind("The plate map must be updated to designate at least one each of corresponding ATP and Control indicator wells.", _backSubToggle);
            }
        }

        /// <summary>
        /// Disabled labels and spin edits share one grey (127,127,127).
        /// </summary>
        private void InitializeStyles()
        {
            _improvedTerminologyLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127); 
            _minLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
            _maxLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
            _autoscaleLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);

            this._colorMin.Properties.Appearance.BorderColor = Color.Transparent;
            this._colorMin.Properties.Appearance.ForeColor =    Color.White;
            
            this._colorMin.Properties.AppearanceDisabled.BorderColor = Color.FromArgb(127, 127, 127);
            this._colorMin.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);

            this._colorMax.Properties.Appearance.BorderColor = Color.Transparent;
            this._colorMax.Properties.Appearance.ForeColor = Color.White;
            
            this._colorMax.Properties.AppearanceDisabled.BorderColor = Color.FromArgb(127, 127, 127);
            this._colorMax.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
            
        }

        /// <summary>
        /// The int cast truncates, so any value whose whole-number part equals the default minimum
        /// constant also shows "Auto".
        /// </summary>
        private void Min_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (_autoScaleToggle.Checked || ((int)_colorMin.Value) == IncuCyteConstants.DeepView.ColorAutoscaleRangeDefaultMin) e.DisplayText = "Auto";

        }

        private void Max_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (_autoScaleToggle.Checked || ((int)_colorMax.Value) == IncuCyteConstants.DeepView.ColorAutoscaleRangeDefaultMax) e.DisplayText = "Auto";

        }

        #endregion

        #region Toggled on and off
        /// <summary>
        /// Swaps the shown image type. _improvedChangingMute stays open so the autoscale handler,
        /// if AlignAutoscale changes the toggle, raises no manual-scale event for the swap.
        /// </summary>
        void _backSubToggle_CheckedChanged()
        {
            using (new Mute(_improvedChangingMute))
            {
                if (_backSubToggle.Checked)
                    ImageType = _jType;
                else
                    ImageType = _cType;
                this._improvedOn = _backSubToggle.Checked;
                AlignAutoscale();
                // Raises a change only when the toggle has focus, so a toggle set from
                // UpdateFromConfig does not raise it here.
                if (IsActiveControl(_backSubToggle))
                    this.FireControlChanged();
            }
        }

        /// <summary>
        /// Sets the autoscale toggle to match the stored mode of the newly shown type.
        /// _internalMute keeps this from counting as a user change. If no color configuration
        /// exists, the toggle is left as it was.
        /// </summary>
        private void AlignAutoscale()
        {
            using (new Mute(_internalMute))
            {
                
                var img = _configManager.GetConfigurationForImageType(ImageType) as IDvEngineColorChannelConfiguration;
                if (img != null)
                    _autoScaleToggle.Checked = img.DvAutoScaleMode != DvAutoScaleModeCode.ManualScale;
            }
        }

       

        /// <summary>
        /// The first two lines always run, even when muted, so _autoScaleModeChangedImageType
        /// records the last type whose toggle changed by any route; UpdateConfig compares it with
        /// ImageType.
        /// </summary>
        private void _autoScaleToggle_CheckedChanged()
        {
            _colorMin.Enabled = _colorMax.Enabled = ! _autoScaleToggle.Checked;
            _autoScaleModeChangedImageType = this.ImageType;
          if (!_internalMute.IsMuted)
          {
              if (!_autoScaleToggle.Checked) //It is no longer checked and they did it
              {
                  _userUncheckedAutoScale = true;  //so we will be certain to fire whether or not the values are changed.
                  if (!_improvedChangingMute.IsMuted)
                  {
                      // Picks the event from the job type's kind: background type gives
                      // BsManualScaleSelected, scaled color type gives ScaledManualScaleSelected,
                      // anything else ManualScaleSelected. With back-sub off the color type is
                      // passed instead.
                      if (_backSubToggle.Checked)
                      {
                          var bkgrndImg = _jType as ColorBackgroundImageType;
                          if (bkgrndImg != null)
                              this.BsManualScaleSelected(_jType);
                          else if (_jType is IDvScaledColorImageType)
                              this.ScaledManualScaleSelected(_jType);
                          else this.ManualScaleSelected(_jType);
                      }
                      else this.ManualScaleSelected(_cType);
                  }
              }
            else
              {
                // Turning autoscale on raises a change at once. Turning it off does not;
                // UpdateFromConfig raises it later through _userUncheckedAutoScale.
                _userUncheckedAutoScale = false;
                this.FireControlChanged();
              }
                  
            
          }
        }

        private IBlenderCheckedAccordionElement ColorOn
        {
            get { return this.CheckedAccordionElement; }
        }

        /// <summary>
        /// _onChanged records only user changes; HandleUpdatePartner reads and clears it to switch
        /// partner channels off.
        /// </summary>
        private void _colorOn_CheckedChanged(object sender, EventArgs e)
        {
            if (!_internalMute.IsMuted) _onChanged = true;
            HandleEnabledState();
            this.FireControlChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            HandleEnabledState();
        }
        
        
        #endregion

        #region Weight
        /// <summary>
        /// The weight itself is fixed by ColorWeight, so a change only raises the blend event.
        /// </summary>
        private void _colorWeight_ValueChanged(object sender, EventArgs e)
        {
                this.FireControlChanged();
 
        }

        /// <summary>
        /// Every change notification passes through here, so all are dropped while _internalMute is
        /// open.
        /// </summary>
        private void FireControlChanged()
        {
            if (!_internalMute.IsMuted) this.RaiseBlendControlChanged();
        }


        private string ColorWeightToolTip()
        {
            return ColorWeight.ToString();
        }

        /// <summary>
        /// Constant; UpdateConfig writes it into the channel configuration.
        /// </summary>
        private float ColorWeight
        {
            get { return 1; }
        }
        #endregion

        #region Value And Increment Logic
        /// <summary>
        /// The step is a share of the value that rises linearly from 7% at 10 to 12% at 750 and is
        /// clamped outside that range. It is then rounded to one decimal and raised to
        /// IncrementLowerBoundClamp. Example: 380 gives .12 - 370*.05/740 = .095, and .095*380 =
        /// 36.1. A value of 2 gives .07*2 = .14, which rounds to .1. Any zero or negative result
        /// becomes the clamp.
        /// </summary>
        private float CalculateIncrement(float currentVal)
        {
            //y = mx + b
            float m = (.12f - .07f);
            float x = (currentVal-750);
            double incPercentage = .12f + (x * m) / 740;

            if (incPercentage < .07f) incPercentage = .07f;
            else if (incPercentage > .12f) incPercentage = .12f;

            
            double increment = incPercentage * currentVal;
            increment = increment = (int) (10 * increment + (.5)) / (10.0f);
            if (increment < IncrementLowerBoundClamp) increment = IncrementLowerBoundClamp;
            return (float)increment;

            
        }

        /// <summary>
        /// _minMaxValUserChanged is overwritten on every value change, so it reflects only the
        /// latest one. It is true only when the edit has focus.
        /// </summary>
        void _colorMax_ValueChanged(object sender, EventArgs e)
        {
            IncuCyteWinHelper.HandleMaxSet(_colorMin, _colorMax, true);

            _minMaxValUserChanged = IsActiveControl(_colorMax);
            HandleValueChanged(_colorMax);
        }

        /// <summary>
        /// Blocks the calling thread for 300 ms before the new increment is applied and the change
        /// is raised.
        /// </summary>
        private void HandleValueChanged(SpinEdit nud)
        {
            float newIncrement = CalculateIncrement((float)nud.Value);
            Thread.Sleep(300);
            nud.Properties.Increment = (decimal)newIncrement;
            this.FireControlChanged();
        }

        void _colorMin_ValueChanged(object sender, EventArgs e)
        {
            IncuCyteWinHelper.HandleMinSet(_colorMin, _colorMax, true);
            _minMaxValUserChanged = IsActiveControl(_colorMin);
            HandleValueChanged(_colorMin);
        }
        #endregion

       

        /// <summary>
        /// Searches c and all its child controls, because focus may sit on an inner editor of a
        /// spin edit or toggle.
        /// </summary>
        private bool IsActiveControl(Control c)
        {
            if (c == this.ActiveControl) return true;
            foreach(Control sub in c.Controls)
            {
                if (IsActiveControl(sub)) return true;
            }
            return false;
        }

        /// <summary>
        /// True opens both edits to the full int range with 0.01 steps and two-digit masks. False
        /// resets only the minimum to 0 and the masks; maximum and increment stay as they are.
        /// </summary>
        public bool AllowNegatives
        {
            set
            {
                if(value)
                {
                    IncrementLowerBoundClamp = .01f;
                    _colorMin.Properties.MinValue = int.MinValue;
                    _colorMax.Properties.MinValue = int.MinValue;
                    _colorMin.Properties.MaxValue = int.MaxValue;
                    _colorMax.Properties.MaxValue = int.MaxValue;
                    _colorMin.Properties.Increment = 0.01m;
                    _colorMax.Properties.Increment = 0.01m;
                    _colorMin.Properties.Mask.EditMask = "G2";
                    _colorMax.Properties.Mask.EditMask = "G2";
                }
                else
                {
                    IncrementLowerBoundClamp = .1f;
                    _colorMin.Properties.MinValue = 0;
                    _colorMax.Properties.MinValue = 0;
                    _colorMin.Properties.Mask.EditMask = "G1";
                    _colorMax.Properties.Mask.EditMask = "G1";

                }
            }

            
        }

        

        /// <summary>
        /// Set to _jType while back-sub is on and to _cType otherwise.
        /// </summary>
        private IImageType ImageType { get; set; }

        /// <summary>
        /// Returns the member of the pair that is not shown, so with no job type and the color type
        /// shown it is null.
        /// </summary>
        private IImageType Other
        {
            get
            {
                if (ImageType == _jType) return _cType;
                return _jType;
            }
        }

        /// <summary>
        /// Writes the control's state into the shown type's configuration and turns the other type
        /// off. Throws if the shown type has no color configuration.
        /// </summary>
        public void UpdateConfig(DvEngineChannelConfigManager configManager, 
                                 List<IDvBlendControl> controls)
        {
            var img =  configManager.GetConfigurationForImageType(ImageType) as IDvEngineColorChannelConfiguration;
            if (img == null) throw new UnexpectedCaseException("No Configuration exists for this color control.");
            // True when the toggle and the stored mode disagree. Example: toggle off with stored
            // ManualScale gives false == true, so false.
            var origAutoState = _autoScaleToggle.Checked == (img.DvAutoScaleMode == DvAutoScaleModeCode.ManualScale);
            // Autoscale uses the manager's ColorChannelAutoscale mode; otherwise the mode is
            // ManualScale.
            img.DvAutoScaleMode = this._autoScaleToggle.Checked ? configManager.ColorChannelAutoscale : DvAutoScaleModeCode.ManualScale;
            if (_autoScaleModeChangedImageType != null && _autoScaleModeChangedImageType.Equals(ImageType))
            {
                // Saves the edits as the range only if the user typed them while the stored mode
                // was already manual. After a fresh switch to manual, the edits are refilled from
                // the stored range.
                if (_minMaxValUserChanged && img.DvAutoScaleMode == DvAutoScaleModeCode.ManualScale && !origAutoState)
                {
                    img.ColorConfig.Range = new DvColorRange(Convert.ToSingle(_colorMin.Value), Convert.ToSingle(_colorMax.Value));
                }
                else
                {
                    _colorMin.Value = Convert.ToDecimal(img.ColorConfig.Range.Min);
                    _colorMax.Value = Convert.ToDecimal(img.ColorConfig.Range.Max);
                }
            }
            else //for any id unmatches, OR autoscale
            {
                // The last autoscale change was on the other type, so the toggle is reset to this
                // type's stored mode.
                _autoScaleToggle.Checked = img.DvAutoScaleMode != DvAutoScaleModeCode.ManualScale;

                if (!_autoScaleToggle.Checked)
                {
                    
                    _colorMin.Value = Convert.ToDecimal(img.ColorConfig.Range.Min);
                    _colorMax.Value = Convert.ToDecimal(img.ColorConfig.Range.Max);
                }
            }
            img.ColorConfig.Color = _color;
            img.ColorConfig.Weight = ColorWeight;
            img.ColorConfig.On = ColorOn.Checked;

            // Only one of the pair may be on at a time; the other also mirrors the expanded state.
            // A missing other configuration is an error only when a job type exists.
            var otherImg = configManager.GetConfigurationForImageType(Other) as IDvEngineColorChannelConfiguration;
            if (otherImg != null)
            {
                otherImg.Expanded = this.AccordionElement.Expanded;
                otherImg.ColorConfig.On = false;
            }
            else
            {
                if (_jType != null ) 
                    throw new UnexpectedCaseException("No Configuration exists for this color control.");
            }
            img.Expanded = this.AccordionElement.Expanded;
            _minMaxValUserChanged = false;

            // The back-sub flag is stored on whichever of the pair is a JobImageType, whichever
            // one is shown.
            if (Other is JobImageType)
            {
                this.UpdateConfigBackSubToogle(otherImg);
            }
            else if (ImageType is JobImageType)
            {
                this.UpdateConfigBackSubToogle(img);
            }
            this.HandleUpdatePartner(configManager, controls);

        }

        


        /// <summary>
        /// Dispatches on the concrete configuration class; any other class is left unchanged.
        /// </summary>
        private void UpdateConfigBackSubToogle(IDvEngineColorChannelConfiguration imgConfig)
        {
            if (imgConfig is DvEngineColorChannelConfiguration)
            {
                UpdateConfigPreProcChannelToogle(imgConfig); 

            }
            else if (imgConfig is DvEngineBsChannelConfiguration)
            {
                UpdateConfigBackSubChannelToogle(imgConfig);
            }
        }

        private void UpdateConfigBackSubChannelToogle(IDvEngineColorChannelConfiguration img)
        {
            DvEngineBsChannelConfiguration timg = img as DvEngineBsChannelConfiguration;

            if (timg != null)
            {


                timg.BackSubOn = this._backSubToggle.Checked;
            }
        }

        private void UpdateConfigPreProcChannelToogle(IDvEngineColorChannelConfiguration img)
        {
            DvEngineColorChannelConfiguration timg = img as DvEngineColorChannelConfiguration;

            if (timg != null)
            {
                timg.BackSubOn = this._backSubToggle.Checked;
                
            }

        }

        public bool ContainsScanVesselImages
        {
            get { return true; }
        }

        /// <summary>
        /// Acts once per user change of the on box, because the flag is cleared first, and only
        /// when the channel is now on. Each control that reports a top/bottom partner for _cType is
        /// told to switch off.
        /// </summary>
        private void HandleUpdatePartner(DvEngineChannelConfigManager configManager, List<IDvBlendControl> controls)
        {
            var originiallyOn = this._onChanged;
            _onChanged = false;
            if (!originiallyOn) return;
            if (!this.ColorOn.Checked) return;
            foreach (IDvBlendControl control in controls)
            {
                if (control.ContainsTopBottomPartner(this._cType))
                {
                    control.UncheckTopBottomPartner(configManager);

                }
            }
        }

        /// <summary>
        /// Two color types match when they share a channel and one is top while the other is
        /// bottom. ATP ratio and color types match each other in either direction. Every other
        /// pairing returns false.
        /// </summary>
        public bool ContainsTopBottomPartner(IImageType partner)
        {
            var partnerColorType = partner as ColorImageType;
            if (partnerColorType != null)
            {
                if (this._cType is ColorImageType)
                {
                    var channelsMatch = partnerColorType.ChannelType.Equals(this._cType.ChannelType);
                    var topBottomBool = (partner.IsTop && _cType.IsBottom) || (partner.IsBottom && _cType.IsTop);
                    return channelsMatch && topBottomBool;
                }

                if (this._cType is AtpRatioImageType)
                    return true;

                return false;
                

            }
            else if((partner is AtpRatioImageType) && this._cType is ColorImageType)
            {
                return true;
            }
            return false;

        }


        /// <summary>
        /// Turns off both configurations and the on box. The internal mute stops
        /// _colorOn_CheckedChanged from setting _onChanged or raising a change, so partners are not
        /// switched off in turn.
        /// </summary>
        public void UncheckTopBottomPartner(DvEngineChannelConfigManager configManager)
        {
            var img = configManager.GetConfigurationForImageType(this.ImageType) as IDvEngineColorChannelConfiguration;
            if (img == null) throw new UnexpectedCaseException("No Configuration exists for this Color control.");
            var otherImg = configManager.GetConfigurationForImageType(Other) as IDvEngineColorChannelConfiguration;
            if (otherImg != null)
            {
                otherImg.ColorConfig.On = false;
            }
            else if (_jType != null) throw new UnexpectedCaseException("No Configuration exists for this color control.");
            img.ColorConfig.On = false;
            using (new Mute(_internalMute))
            {
                this.ColorOn.Checked = false;
                HandleEnabledState();
            }
        }
        

        /// <summary>
        /// Min/max can be edited only when the channel is on and autoscale is off.
        /// </summary>
        private void HandleEnabledState()
        {
            EnableControls(ColorOn.Checked);
            this._colorMin.Enabled = this._colorMax.Enabled = !_autoScaleToggle.Checked && ColorOn.Checked;

        }

        public void UpdateFromConfig(DvEngineChannelConfigManager configManager)
        {
           
            
            // _lockr is static, so these updates are serialized across all instances.
            lock (_lockr)
            {
                using (new Mute(_internalMute))
                {
                    var thisImg = configManager.GetConfigurationForImageType(ImageType) as IDvEngineColorChannelConfiguration;
                    if (thisImg == null) throw new UnexpectedCaseException("No Configuration exists for this Color control.");

                    var otherImg = configManager.GetConfigurationForImageType(Other) as IDvEngineColorChannelConfiguration;
                    if ((otherImg == null) && _jType != null) throw new UnexpectedCaseException("No Configuration exists for this Color control.");

                    // Setting the toggle may swap ImageType through its handler. The
                    // configurations were already fetched, and img below is chosen by which one is
                    // on, not by ImageType.
                    _backSubToggle.Checked = UpdateFromConfigBackSubToggled(thisImg, otherImg);;
                    
                    var img = null as IDvEngineColorChannelConfiguration;
                    img = thisImg;
                    if (otherImg != null && otherImg.ColorConfig.On) img = otherImg;
                    
                    this.AccordionElement.Expanded = img.Expanded;
                    if (!_autoScaleToggle.Checked || img.ColorConfig.AutoScaleMode == DvAutoScaleModeCode.ManualScale)
                    {
                        _colorMin.Value = Convert.ToDecimal(img.ColorConfig.Range.Min);
                        _colorMax.Value = Convert.ToDecimal(img.ColorConfig.Range.Max);
                    }
                    _color = img.ColorConfig.Color;
                    ColorOn.Checked = img.ColorConfig.On;
                    
                    // When the user has just turned autoscale off, that choice is kept until
                    // UpdateConfig stores ManualScale.
                    if(!this._userUncheckedAutoScale && img !=null)
                        _autoScaleToggle.Checked = img.ColorConfig.AutoScaleMode != DvAutoScaleModeCode.ManualScale;
                }

                // Raised after the mute closes so the event actually goes out.
                if (_userUncheckedAutoScale)
                    FireControlChanged();
                _userUncheckedAutoScale = false; 
            }
            
        }

        /// <summary>
        /// Reads the flag from the JobImageType side of the pair, as UpdateConfig writes it; false
        /// when neither side is one.
        /// </summary>
        private bool UpdateFromConfigBackSubToggled(IDvEngineColorChannelConfiguration img, IDvEngineColorChannelConfiguration other)
        {
            if (Other is JobImageType)
            {
                return IsBackgroundImageTypeToggledOn(other);
            }
            if (ImageType is JobImageType)
            {
                return IsBackgroundImageTypeToggledOn(img);
            }

            return false;
        }

        /// <summary>
        /// Null or any other configuration class gives false; a hidden configuration never counts
        /// as on.
        /// </summary>
        private static bool IsBackgroundImageTypeToggledOn(IDvEngineColorChannelConfiguration img)
        {
            var isBackgroundChannel = img is DvEngineBsChannelConfiguration;
            var isProcessedChannel = img is DvEngineColorChannelConfiguration;
            if (isBackgroundChannel)
            {
                var timg = img as DvEngineBsChannelConfiguration;
                return timg != null && !timg.Hidden && timg.BackSubOn;
            }
            if (isProcessedChannel)
            {
                var timg = img as DvEngineColorChannelConfiguration;
                return timg != null && !timg.Hidden && timg.BackSubOn;
            }
            
            return false;
        }

        public bool IsTool
        {
            get { return false; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this._backSubToggle = new Solletra.Win.Controls.SnRoundToggleSwitchControl();
            this._improvedTerminologyLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._colorMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorMax.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _autoscaleLabel
            // 
            this._autoscaleLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._autoscaleLabel.Appearance.Options.UseFont = true;
            this._autoscaleLabel.Location = new System.Drawing.Point(3, 44);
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
            this._autoScaleToggle.LabelFont = new System.Drawing.Font("Arial", 9F);
            this._autoScaleToggle.Location = new System.Drawing.Point(107, 36);
            this._autoScaleToggle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._autoScaleToggle.Name = "_autoScaleToggle";
            this._autoScaleToggle.Size = new System.Drawing.Size(98, 29);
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
            this._minLabel.Location = new System.Drawing.Point(3, 72);
            this._minLabel.Name = "_minLabel";
            this._minLabel.Size = new System.Drawing.Size(21, 16);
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
            this._colorMin.Location = new System.Drawing.Point(32, 68);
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
            this._maxLabel.Location = new System.Drawing.Point(109, 72);
            this._maxLabel.Name = "_maxLabel";
            this._maxLabel.Size = new System.Drawing.Size(25, 16);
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
            this._colorMax.Location = new System.Drawing.Point(144, 68);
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
            this._colorMax.Properties.LookAndFeel.SkinName = "DevExpress Dark Style";
            this._colorMax.Properties.Mask.EditMask = "G1";
            this._colorMax.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._colorMax.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._colorMax.Size = new System.Drawing.Size(66, 24);
            this._colorMax.TabIndex = 6;
            this._colorMax.ValueChanged += new System.EventHandler(this._colorMax_ValueChanged);
            // 
            // _backSubToggle
            // 
            this._backSubToggle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._backSubToggle.Checked = false;
            this._backSubToggle.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._backSubToggle.CheckedText = "ON";
            this._backSubToggle.ForeColor = System.Drawing.Color.White;
            this._backSubToggle.LabelFont = new System.Drawing.Font("Arial", 9F);
            this._backSubToggle.Location = new System.Drawing.Point(107, 1);
            this._backSubToggle.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this._backSubToggle.Name = "_backSubToggle";
            this._backSubToggle.Size = new System.Drawing.Size(98, 32);
            this._backSubToggle.TabIndex = 9;
            this._backSubToggle.ToggleColor = System.Drawing.Color.Silver;
            this._backSubToggle.UncheckedColor = System.Drawing.Color.Black;
            this._backSubToggle.UncheckedText = "OFF";
            // 
            // _improvedTerminologyLabel
            // 
            this._improvedTerminologyLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._improvedTerminologyLabel.Appearance.Options.UseFont = true;
            this._improvedTerminologyLabel.Appearance.Options.UseTextOptions = true;
            this._improvedTerminologyLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._improvedTerminologyLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._improvedTerminologyLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this._improvedTerminologyLabel.Location = new System.Drawing.Point(3, 1);
            this._improvedTerminologyLabel.Name = "_improvedTerminologyLabel";
            this._improvedTerminologyLabel.Size = new System.Drawing.Size(69, 32);
            this._improvedTerminologyLabel.TabIndex = 10;
            this._improvedTerminologyLabel.Text = "Subtract Background";
            // 
            // DvColorImprovedBlendControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._improvedTerminologyLabel);
            this.Controls.Add(this._backSubToggle);
            this.Controls.Add(this._autoscaleLabel);
            this.Controls.Add(this._minLabel);
            this.Controls.Add(this._colorMax);
            this.Controls.Add(this._colorMin);
            this.Controls.Add(this._maxLabel);
            this.Controls.Add(this._autoScaleToggle);
            this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Name = "DvColorImprovedBlendControl";
            this.Size = new System.Drawing.Size(214, 99);
            ((System.ComponentModel.ISupportInitialize)(this._colorMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorMax.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
        /// <summary>
        /// Shared by every instance of this control.
        /// </summary>
        private static Object _lockr = new Object();

        
        
        
        #region Fields and Properties
        
        /// <summary>
        /// Set by a user change of the on box; cleared by HandleUpdatePartner.
        /// </summary>
        public bool _onChanged;
        
        /// <summary>
        /// Smallest step CalculateIncrement may return.
        /// </summary>
        private float IncrementLowerBoundClamp;

        // reacts to control changes
        private readonly Muteable _internalMute = new Muteable();
        
        /// <summary>
        /// Open while back-sub switching swaps ImageType; suppresses manual-scale events.
        /// </summary>
        private readonly Muteable _improvedChangingMute = new Muteable();
       
        #endregion

        /// <summary>
        /// Loaded by UpdateFromConfig and written back unchanged by UpdateConfig.
        /// </summary>
        private Color _color;
        private JobImageType _jType;
        private IDvColorImageImageType _cType;
        private bool _improvedOn;
        /// <summary>
        /// True from the user turning autoscale off until the next UpdateFromConfig.
        /// </summary>
        private bool _userUncheckedAutoScale;
        /// <summary>
        /// Compared with ImageType in UpdateConfig to decide whether the toggle or the stored mode
        /// wins.
        /// </summary>
        private IImageType _autoScaleModeChangedImageType;
        private bool _minMaxValUserChanged;
        private IContainer components;
        private LabelControl _minLabel;
        private SpinEdit _colorMin;
        private LabelControl _maxLabel;
        private SpinEdit _colorMax;
        private SnRoundToggleSwitchControl _autoScaleToggle;
        private LabelControl _autoscaleLabel;
        private LabelControl _improvedTerminologyLabel;
        private SnRoundToggleSwitchControl _backSubToggle;
    }
}
