/*
 * Controls an outlined mask overlay for AngSkeletonMaskImageType or NtMaskImageType; any other
 * type throws in the constructor. The checked accordion element switches the mask on or off, and a
 * colour picker and a width track bar set how it looks. UpdateFromConfig copies the type's
 * DvEngineMaskChannelConfiguration into the editors under a mute, so loading raises no change
 * event. User edits raise BlendControlChanged. In DvBlendControlList that makes every listed
 * control call UpdateConfig, which writes the editor state back into the configuration, before
 * ConfigsUpdated.
 */
using DevExpress.Utils;
using Solletra.Drawing;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups;
using Solletra.IncuCyte.Win.Vessels.DeepViews;
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending
{
    public class DvOutlinedMaskBlendControl : DvBlendControlBase, IDvBlendControl
    {
        private IImageType _imageType;

        /// <summary>
        /// While muted, FireBlendControlChanged drops events; UpdateFromConfig holds the mute while
        /// writing values into the editors.
        /// </summary>
        private Solletra.FlowControl.Muteable _internalBindingMute = new FlowControl.Muteable();

        private const int OUTLINE_CHECKBOX_TABLE_HEIGHT = 22;
        private System.Drawing.Point _originalClrBtnLoc;

        private System.ComponentModel.IContainer components;
        private SnColorPicker _maskColorButton;
        private SnSimpleTrackBarControl _maskOutlineWidth;
        private DevExpress.XtraEditors.LabelControl _maskColorWidth;
        private DevExpress.XtraEditors.LabelControl _outlineWidthLabel;

        public DvOutlinedMaskBlendControl(IImageType imageType)
            : base()
        {
            // InitializeStyles and the lines below use editors created in InitializeComponent,
            // which this constructor does not call, so those editors must already exist.
            InitializeStyles();

            _imageType = imageType;

            SnAssert.NotNull(_imageType);

            // Tooltip text is produced on demand by OutlineWidthToolTip, giving the current width
            // as a string.
            _maskOutlineWidth.ToolTipController = new SnTrackBarToolTipController(OutlineWidthToolTip);

            _originalClrBtnLoc = _maskColorButton.Location;

            // Runs before the TextChanged handler is attached, so setting the name here raises no
            // BlendControlChanged.
            UpdateText();

            _maskOutlineWidth.ValueChanged += _maskOutlineWidth_ValueChanged;
            _maskColorButton.ColorChanged += _maskColorButton_ColorChanged;
            Mask.CheckedChanged += _mask_CheckedChanged;
            Mask.TextChanged += _mask_TextChanged;

            // The label switches from its designer text "Outline Width" to wording for the
            // specific type.
            if (imageType is AngSkeletonMaskImageType)
            {
                _outlineWidthLabel.Text = "Skeleton Width"; 
            }
            else if (imageType is NtMaskImageType)
            {
                _outlineWidthLabel.Text = "Neurite Width";
            }
            else
            {
                throw new UnexpectedCaseException("Unsupported outlined mask image type.");
            }

            _maskColorButton.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.MaskColor);

            RecursiveTooltipBinder.Bind(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.MaskOutlineWidth, _maskOutlineWidth);

            // The colour picker is shown in the accordion element's header rather than in the
            // body.
            AccordionElement.HeaderControl = _maskColorButton;
        }

        /// <summary>
        /// Updates the text.
        /// </summary>
        public void UpdateText()
        {
            // The name is the type's FriendlyName, or DisplayName when the type is a JobImageType.
            var text = _imageType.FriendlyName;

            // Could be of JobImageType? What? Since when?
            var jobImageType = _imageType as JobImageType;
            if (jobImageType != null)
            {
                text = jobImageType.DisplayName;
            }

            // After construction this fires TextChanged and so BlendControlChanged, unless the
            // mute is held.
            Mask.Text = text;
        }

        public override DvBlendControlGroup BlendControlGroup
        {
            get { return DvBlendControlGroup.Overlays; }
        }

        /// <summary>
        /// Initializes the styles.
        /// </summary>
        private void InitializeStyles()
        {
            _maskOutlineWidth.ValueLabelControl.Appearance.ForeColor = System.Drawing.Color.LightGray;
            _maskOutlineWidth.ValueLabelControl.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);

            _outlineWidthLabel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            _maskColorWidth.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
        }

        private void _maskColorButton_ColorChanged()
        {
            FireBlendControlChanged();
        }

        private Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups.IBlenderCheckedAccordionElement Mask
        {
            get { return CheckedAccordionElement; }
        }

        /// <summary>
        /// Handles the ValueChanged event of the _maskOutlineWidth control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void _maskOutlineWidth_ValueChanged(object sender, EventArgs e)
        {
            FireBlendControlChanged();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the _mask control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void _mask_CheckedChanged(object sender, EventArgs e)
        {
            // Enablement is brought in line with the new checked state before listeners are
            // notified.
            EnableSubControlsAppropriately();
            FireBlendControlChanged();
        }

        /// <summary>
        /// Handles the TextChanged event of the _mask control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void _mask_TextChanged(object sender, EventArgs e)
        {
            FireBlendControlChanged();
        }

        /// <summary>
        /// Outlines the width tool tip.
        /// </summary>
        /// <returns></returns>
        private string OutlineWidthToolTip()
        {
            return _maskOutlineWidth.Value.ToString();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Syncs enablement on load, which covers a checked state that was set before the
            // CheckedChanged handler existed.
            EnableControls(Mask.Checked);
        }

        private System.Drawing.Color MaskColor
        {
            get { return _maskColorButton.Color; }
            set { _maskColorButton.Color = value; }
        }

        #region IBrightnessContrastControl Members

        /// <summary>
        /// Sets this control to its error state.
        /// </summary>
        /// <param name="errorString">String to show as the channel name.</param>
        public void ErrorState(string errorString)
        {
            // StandardState re-enables the control but leaves this upper-cased text in place;
            // UpdateText rewrites the name.
            Mask.Text = errorString.ToUpper();
            EnableControls(false);
            Mask.Enabled = false;
            // These controls need to be showing.
            OnEnabledChanged(new EventArgs());
        }

        /// <summary>
        /// Brings this control back to standard state.
        /// </summary>
        public void StandardState()
        {
            Mask.Enabled = true;
            EnableControls(true);
        }

        /// <summary>
        /// Enables the sub controls appropriately.
        /// </summary>
        internal void EnableSubControlsAppropriately()
        {
            EnableControls(Mask.Checked);
        }

        /// <summary>
        /// Gets or sets whether or not the input area is enabled.
        /// </summary>
        public bool IsInputEnabled
        {
            // Setting goes through Mask.Checked, so the same CheckedChanged handling as a user
            // toggle applies.
            get
            {
                return Mask.Checked;
            }
            set
            {
                Mask.Checked = value;
            }
        }

        /// <summary>
        /// Fires the blend control changed.
        /// </summary>
        private void FireBlendControlChanged()
        {
            if (_internalBindingMute.IsMuted)
                return;

            RaiseBlendControlChanged();
        }

        #endregion

        #region IDvBlendControl Members

        /// <summary>
        /// Updates the config.
        /// </summary>
        /// <param name="configManager">The config manager.</param>
        public void UpdateConfig(DvEngineChannelConfigManager configManager, List<IDvBlendControl> controls)
        {
            // A missing or non-mask configuration for this image type throws instead of being
            // skipped.
            var config = configManager.GetConfigurationForImageType(_imageType) as DvEngineMaskChannelConfiguration;
            if (config == null)
            {
                throw new UnexpectedCaseException("No Configuration exists for this Mask control.");
            }

            config.MaskConfig.Color = MaskColor;
            config.MaskConfig.On = Mask.Checked;
            // The outline mode is always written as Complete; no editor offers a choice.
            config.MaskConfig.OutlineMode = OutlineModeCode.Complete;
            // The track bar value is cast to uint; for example, 3 is stored as 3u. The designer
            // range is 1–10.
            config.MaskConfig.OutlineWidth = (uint)_maskOutlineWidth.Value;
            config.Expanded = this.AccordionElement.Expanded;
        }

        /// <summary>
        /// Updates from config.
        /// </summary>
        /// <param name="configManager">The config manager.</param>
        public void UpdateFromConfig(DvEngineChannelConfigManager configManager)
        {
            var config = configManager.GetConfigurationForImageType(_imageType) as DvEngineMaskChannelConfiguration;
            if (config == null)
            {
                throw new UnexpectedCaseException("No Configuration exists for this Mask control.");
            }

            // The mute covers every write, so the handlers report no change. The CheckedChanged
            // enablement update still runs because it sits outside FireBlendControlChanged.
            using (new FlowControl.Mute(_internalBindingMute))
            {
                MaskColor = config.MaskConfig.Color;

                Mask.Checked = config.MaskConfig.On;
                // Convert.ToInt32 throws OverflowException for a stored width above int.MaxValue.
                _maskOutlineWidth.Value = Convert.ToInt32(config.MaskConfig.OutlineWidth);
                AccordionElement.Expanded = config.Expanded;
            }
        }

        /// <summary>
        /// Determines whether [contains top bottom partner] [the specified _image type].
        /// </summary>
        /// <param name="_imageType">Type of the _image.</param>
        /// <returns></returns>
        public bool ContainsTopBottomPartner(IImageType _imageType)
        {
            // A mask control has no top/bottom partner, so this is always false, and
            // UncheckTopBottomPartner throws if called.
            return false;
        }

        /// <summary>
        /// Uncheck this control's top/bottom partner.
        /// </summary>
        public void UncheckTopBottomPartner(DvEngineChannelConfigManager configManager)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// Convenience property to get whether this whether or not this contains a scan vessel images.
        /// </summary>
        public bool ContainsScanVesselImages
        {
            get { return false; }
        }

        public bool IsTool
        {
            get
            {
                return false;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the width track bar runs 1–10 and starts at 1, the colour picker starts
        /// red, and the labels sit at x=3, left of their editors.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._maskOutlineWidth = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this._maskColorButton = new Solletra.Win.Controls.SnColorPicker();
            this._maskColorWidth = new DevExpress.XtraEditors.LabelControl();
            this._outlineWidthLabel = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // _maskOutlineWidth
            // 
            this._maskOutlineWidth.AllowLabelAutoSize = false;
            this._maskOutlineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._maskOutlineWidth.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
            this._maskOutlineWidth.ForeColor = System.Drawing.Color.WhiteSmoke;
            this._maskOutlineWidth.InvertLayout = false;
            this._maskOutlineWidth.LargeChange = 5;
            this._maskOutlineWidth.LineColor = System.Drawing.Color.DarkGray;
            this._maskOutlineWidth.Location = new System.Drawing.Point(106, 1);
            this._maskOutlineWidth.Name = "_maskOutlineWidth";
            this._maskOutlineWidth.ShowValueInline = true;
            this._maskOutlineWidth.ShowValueToolTip = false;
            this._maskOutlineWidth.Size = new System.Drawing.Size(106, 30);
            this._maskOutlineWidth.SuperTip = null;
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
            this._maskColorButton.Location = new System.Drawing.Point(110, 34);
            this._maskColorButton.Name = "_maskColorButton";
            this._maskColorButton.Size = new System.Drawing.Size(20, 20);
            this._maskColorButton.TabIndex = 7;
            // 
            // _maskColorWidth
            // 
            this._maskColorWidth.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._maskColorWidth.Appearance.Options.UseFont = true;
            this._maskColorWidth.Location = new System.Drawing.Point(3, 36);
            this._maskColorWidth.Name = "_maskColorWidth";
            this._maskColorWidth.Size = new System.Drawing.Size(81, 18);
            this._maskColorWidth.TabIndex = 13;
            this._maskColorWidth.Text = "Mask Color";
            // 
            // _outlineWidthLabel
            // 
            this._outlineWidthLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._outlineWidthLabel.Appearance.Options.UseFont = true;
            this._outlineWidthLabel.Location = new System.Drawing.Point(3, 6);
            this._outlineWidthLabel.Name = "_outlineWidthLabel";
            this._outlineWidthLabel.Size = new System.Drawing.Size(92, 18);
            this._outlineWidthLabel.TabIndex = 12;
            this._outlineWidthLabel.Text = "Outline Width";
            // 
            // DvOutlinedMaskBlendControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
            this.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._maskColorWidth);
            this.Controls.Add(this._outlineWidthLabel);
            this.Controls.Add(this._maskOutlineWidth);
            this.Controls.Add(this._maskColorButton);
            this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Name = "DvOutlinedMaskBlendControl";
            this.Size = new System.Drawing.Size(215, 28);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
