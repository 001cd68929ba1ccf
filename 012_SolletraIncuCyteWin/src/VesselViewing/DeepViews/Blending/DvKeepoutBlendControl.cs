/*
 * Provides a panel that switches a keep-out mask overlay on or off, picks its color, and chooses
 * between filled and outlined drawing with an outline width. User edits flow through the handlers
 * into FireControlChanged, which raises the blend-changed event unless the internal mute is
 * active. UpdateConfig copies the widget state into the mask channel configuration found for the
 * image type given at construction. UpdateFromConfig does the reverse inside a mute scope, so
 * restoring saved settings triggers none of this control's change notifications. Enabling of
 * sub-controls follows the Mask check, and for the width slider also the outline toggle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.FlowControl;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending
{
    public class DvKeepoutBlendControl : DvBlendControlBase, IDvBlendControl
    {
        #region [Fields And Properties]

        private AllWellKeepoutMaskImageType _imageType;
        private IContainer components;

        /// <summary>
        /// While muted, FireControlChanged skips RaiseBlendControlChanged; the mute is only entered
        /// in UpdateFromConfig.
        /// </summary>
        private readonly Muteable _internalMute = new Muteable();

        private SnColorPicker _maskColorButton;
        private SnRoundToggleSwitchControl _maskOutlines;
        private SnSimpleTrackBarControl _maskOutlineWidth;
        private LabelControl _outlinesLabel;
        private LabelControl _outlineWidthLabel;
        private LabelControl _maskColorLabel;
        #endregion [Fields And Properties]

        #region [Construction]

        /// <summary>
        /// The body uses the child controls without creating them, so it relies on
        /// InitializeComponent having run before it.
        /// </summary>
        public DvKeepoutBlendControl(AllWellKeepoutMaskImageType imageType)
        {
            InitializeStyles();

            // The slider's tooltip text comes from OutlineWidthTip, so it shows the current width
            // value.
            _maskOutlineWidth.ToolTipController = new SnTrackBarToolTipController(OutlineWidthTip);
            _maskOutlines.UpdatePalette(SnRoundTogglePresetColorPalettes.SnRoundToggleOnOffPalette);
			Mask.CheckedChanged += _mask_CheckedChanged;
            _maskColorButton.ColorChanged += _maskColorButton_ColorChanged;
            _maskOutlines.CheckedChanged += _maskOutlines_CheckedChanged;
            _maskOutlineWidth.ValueChanged += _maskOutlineWidth_ValueChanged;

			_imageType = imageType;

            Mask.Text = "Keep-out";
            // The color picker becomes the accordion header, so the mask color can be chosen while
            // the element is collapsed.
            AccordionElement.HeaderControl = _maskColorButton;
        }

        public override DvBlendControlGroup BlendControlGroup
        {
            get { return DvBlendControlGroup.Keepout; }
        }

        private void InitializeStyles()
        {
            _maskOutlineWidth.ValueLabelControl.Appearance.ForeColor = Color.LightGray;
            // Disabled labels share one mid-gray (127,127,127) so the whole panel dims uniformly.
            _maskOutlineWidth.ValueLabelControl.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
            _outlinesLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
            _outlineWidthLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
            _maskColorLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
        }

        private void _maskColorButton_ColorChanged()
        {
            FireControlChanged();
        }

        #endregion

        public IBlenderCheckedAccordionElement Mask { get { return CheckedAccordionElement; } }

        #region -Components-

        private void _maskOutlineWidth_ValueChanged(object sender, EventArgs e)
        {
            FireControlChanged();
        }

        #endregion [Components]

		/// <summary>
		/// Setting Mask.Checked here runs _mask_CheckedChanged unmuted, so Init can raise a change
		/// event when the value actually changes. The width resets to TrackBarMin, which the
		/// designer sets to 1.
		/// </summary>
		public void Init()
		{
			Enabled = false;
			Mask.Checked = false;
			_maskOutlines.Checked = false;
            _maskColorButton.Color = Color.Transparent;
			_maskOutlineWidth.Value = _maskOutlineWidth.TrackBarMin;
		}

        #region -Event Handling-

		private string OutlineWidthTip()
		{
			return _maskOutlineWidth.Value.ToString();
		}

		/// <summary>
		/// Sub-controls are re-enabled before listeners are notified, so they see a consistent
		/// panel.
		/// </summary>
		private void _mask_CheckedChanged(object sender, EventArgs e)
	    {
			EnableSubControlsAppropriately();
			FireControlChanged();
	    }

	    protected override void OnLoad(EventArgs e)
	    {
	        base.OnLoad(e);
	        EnableSubControlsAppropriately();
	    }

	    /// <summary>
	    /// The width slider only matters for outlines: with Mask on and Outlines off it stays
	    /// disabled.
	    /// </summary>
	    private void _maskOutlines_CheckedChanged()
        {
			_maskOutlineWidth.Enabled = Mask.Checked && _maskOutlines.Checked;
			FireControlChanged();
		}

        #endregion [Event Handling]

        #region [IDvBlendControl]

        /// <summary>
        /// A null errorString throws here. EnabledChanged is raised by hand so listeners react to
        /// the disabled state.
        /// </summary>
        public void ErrorState(string errorString)
        {
            Mask.Text = errorString.ToUpper();
            EnableControls(false);
            Mask.Enabled = false;

            OnEnabledChanged(new EventArgs());
        }

        public void StandardState()
        {
            Mask.Enabled = true;
            EnableControls(true);
        }

        /// <summary>
        /// Setting this goes through Mask.Checked, so it runs the same handler as a user click.
        /// </summary>
        public bool IsInputEnabled
        {
            get { return Mask.Checked; }
            set
            {
                Mask.Checked = value;
            }
        }

        /// <summary>
        /// The slider rule is applied after EnableControls so it overrides the blanket enable state
        /// for that one control.
        /// </summary>
        public void EnableSubControlsAppropriately()
        {
			EnableControls(Mask.Checked);
			_maskOutlineWidth.Enabled = Mask.Checked && _maskOutlines.Checked;
        }

        private void FireControlChanged()
        {
            if (!_internalMute.IsMuted)
            {
                RaiseBlendControlChanged();
            }
        }

        /// <summary>
        /// Throws UnexpectedCaseException when the manager has no configuration for the image type
        /// or it is not a mask configuration.
        /// </summary>
        public void UpdateConfig(DvEngineChannelConfigManager configManager, List<IDvBlendControl> controls)
        {
            var config = configManager.GetConfigurationForImageType(_imageType) as DvEngineMaskChannelConfiguration;

            if (config == null)
            {
                throw new UnexpectedCaseException("No Configuration exists for this Mask control.");
            }

            config.MaskConfig.Color = _maskColorButton.Color;
            config.MaskConfig.On = Mask.Checked;
            // Toggle on maps to Outlines; toggle off maps to Fill.
            config.MaskConfig.OutlineMode = _maskOutlines.Checked ? Solletra.Drawing.OutlineModeCode.Outlines : Solletra.Drawing.OutlineModeCode.Fill;
            // The slider range is 1 to 10 from the designer, so the cast to UInt32 never sees a
            // negative value.
            config.MaskConfig.OutlineWidth = (UInt32)_maskOutlineWidth.Value;
            config.Expanded = this.AccordionElement.Expanded;
        }

        public void UpdateFromConfig(DvEngineChannelConfigManager configManager)
        {
            var config = configManager.GetConfigurationForImageType(_imageType) as DvEngineMaskChannelConfiguration;

            if (config == null)
            {
                throw new UnexpectedCaseException("No Configuration exists for this keepout control.");
            }

            // Every assignment below would otherwise fire a change event, one per field.
            using (new Mute(_internalMute))
            {
                _maskColorButton.Color = config.MaskConfig.Color;
                Mask.Checked = config.MaskConfig.On;
                _maskOutlines.Checked = config.MaskConfig.OutlineMode == Solletra.Drawing.OutlineModeCode.Outlines;
                // A stored width above Int32.MaxValue makes Convert.ToInt32 throw
                // OverflowException.
                _maskOutlineWidth.Value = Convert.ToInt32(config.MaskConfig.OutlineWidth);
                AccordionElement.Expanded = config.Expanded;
            }
        }

        /// <summary>
        /// A keep-out mask has no top/bottom partner, so this always returns false and the
        /// parameter is ignored.
        /// </summary>
        public bool ContainsTopBottomPartner(IImageType _imageType)
        {
            return false;
        }
 
        /// <summary>
        /// Since ContainsTopBottomPartner is always false, callers are not expected to reach this;
        /// it always throws.
        /// </summary>
        public void UncheckTopBottomPartner(DvEngineChannelConfigManager configManager)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public bool ContainsScanVesselImages { get { return false; } }
        public bool IsTool { get { return false; } }

        #endregion [IDvBlendControl]

        #region [Designer]

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Child controls added to Controls are disposed by the base; components holds any
            // extra designer components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: outlines start on, width range is 1 to 10 starting at 1, and the mask
        /// color starts as red.
        /// </summary>
        protected override void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            this._maskOutlines = new Solletra.Win.Controls.SnRoundToggleSwitchControl();
            this._maskOutlineWidth = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this._maskColorButton = new Solletra.Win.Controls.SnColorPicker();
            this._outlinesLabel = new DevExpress.XtraEditors.LabelControl();
            this._outlineWidthLabel = new DevExpress.XtraEditors.LabelControl();
            this._maskColorLabel = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // _maskOutlines
            // 
            this._maskOutlines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._maskOutlines.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._maskOutlines.Checked = true;
            this._maskOutlines.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._maskOutlines.CheckedText = "ON";
            this._maskOutlines.ForeColor = System.Drawing.Color.White;
            this._maskOutlines.LabelFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._maskOutlines.Location = new System.Drawing.Point(104, 3);
            this._maskOutlines.Name = "_maskOutlines";
            this._maskOutlines.Size = new System.Drawing.Size(102, 35);
            this._maskOutlines.TabIndex = 6;
            this._maskOutlines.ToggleColor = System.Drawing.Color.Silver;
            this._maskOutlines.UncheckedColor = System.Drawing.Color.Black;
            this._maskOutlines.UncheckedText = "OFF";
            // 
            // _maskOutlineWidth
            // 
            this._maskOutlineWidth.AllowLabelAutoSize = false;
            this._maskOutlineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._maskOutlineWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._maskOutlineWidth.ForeColor = System.Drawing.Color.WhiteSmoke;
            this._maskOutlineWidth.InvertLayout = false;
            this._maskOutlineWidth.LargeChange = 5;
            this._maskOutlineWidth.LineColor = System.Drawing.Color.DarkGray;
            this._maskOutlineWidth.Location = new System.Drawing.Point(99, 38);
            this._maskOutlineWidth.Name = "_maskOutlineWidth";
            this._maskOutlineWidth.ShowValueInline = true;
            this._maskOutlineWidth.ShowValueToolTip = true;
            this._maskOutlineWidth.Size = new System.Drawing.Size(111, 30);
            toolTipTitleItem1.Text = "Outline Width:";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this._maskOutlineWidth.SuperTip = superToolTip1;
            this._maskOutlineWidth.TabIndex = 1;
            this._maskOutlineWidth.ThumbColor = System.Drawing.Color.WhiteSmoke;
            this._maskOutlineWidth.TickFrequency = 1;
            this._maskOutlineWidth.TickStyle = System.Windows.Forms.TickStyle.None;
            this._maskOutlineWidth.ToolTipController = null;
            this._maskOutlineWidth.TrackBarMax = 10;
            this._maskOutlineWidth.TrackBarMin = 1;
            this._maskOutlineWidth.TrackbarThickness = 2;
            this._maskOutlineWidth.TrackbarThumbDiameter = 12;
            this._maskOutlineWidth.Value = 1;
            // 
            // _maskColorButton
            // 
            this._maskColorButton.BackColor = System.Drawing.Color.Transparent;
            this._maskColorButton.Color = System.Drawing.Color.Red;
            this._maskColorButton.Location = new System.Drawing.Point(102, 71);
            this._maskColorButton.Name = "_maskColorButton";
            this._maskColorButton.Size = new System.Drawing.Size(20, 20);
            this._maskColorButton.TabIndex = 7;
            // 
            // _outlinesLabel
            // 
            this._outlinesLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._outlinesLabel.Appearance.Options.UseFont = true;
            this._outlinesLabel.Location = new System.Drawing.Point(3, 10);
            this._outlinesLabel.Name = "_outlinesLabel";
            this._outlinesLabel.Size = new System.Drawing.Size(56, 18);
            this._outlinesLabel.TabIndex = 8;
            this._outlinesLabel.Text = "Outlines";
            // 
            // _outlineWidthLabel
            // 
            this._outlineWidthLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._outlineWidthLabel.Appearance.Options.UseFont = true;
            this._outlineWidthLabel.Location = new System.Drawing.Point(3, 43);
            this._outlineWidthLabel.Name = "_outlineWidthLabel";
            this._outlineWidthLabel.Size = new System.Drawing.Size(92, 18);
            this._outlineWidthLabel.TabIndex = 9;
            this._outlineWidthLabel.Text = "Outline Width";
            // 
            // _maskColorLabel
            // 
            this._maskColorLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._maskColorLabel.Appearance.Options.UseFont = true;
            this._maskColorLabel.Location = new System.Drawing.Point(3, 73);
            this._maskColorLabel.Name = "_maskColorLabel";
            this._maskColorLabel.Size = new System.Drawing.Size(81, 18);
            this._maskColorLabel.TabIndex = 10;
            this._maskColorLabel.Text = "Mask Color";
            // 
            // DvKeepoutBlendControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._maskColorLabel);
            this.Controls.Add(this._outlineWidthLabel);
            this.Controls.Add(this._outlinesLabel);
            this.Controls.Add(this._maskOutlineWidth);
            this.Controls.Add(this._maskOutlines);
            this.Controls.Add(this._maskColorButton);
            this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Name = "DvKeepoutBlendControl";
            this.Size = new System.Drawing.Size(218, 65);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
