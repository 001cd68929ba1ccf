/*
 * Configures how one mask image type is drawn in the deep-view blender: whether it is shown,
 * outline on or off, outline width (1 to 10 from the designer), and mask color. The constructor
 * wires the outline toggle, width slider, color picker and the accordion element's check and text
 * events into FireBlendControlChanged, which raises the base change event unless
 * _internalBindingMute is muted. UpdateConfig copies the control state into the matching
 * DvEngineMaskChannelConfiguration, and UpdateFromConfig reads it back under a mute before
 * recomputing which sub-controls are enabled. The width slider is enabled only while both the mask
 * and its outlines are checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using Solletra;
using Solletra.Drawing;
using Solletra.FlowControl;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups;
using Solletra.IncuCyte.Win.Vessels.DeepViews;
using Solletra.Win.Controls;
using Pair = System.Collections.Generic.KeyValuePair<int,int>;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending
{
    public partial class DvMaskBlendControl : DvBlendControlBase, IDvBlendControl
    {
        private IImageType _imageType;
        private Muteable _internalBindingMute = new Muteable();
        private const int OUTLINE_CHECKBOX_TABLE_HEIGHT = 22;
        private Point _originalClrBtnLoc;

        public DvMaskBlendControl(IImageType imageType, ProcDef pdef, bool isPreview, DvBlendControlGroup blendGroup)
            : base()
        {
            // Touches designer controls, so they must already exist when this constructor body
            // runs.
            InitializeStyles();

            _imageType = imageType;
            SnAssert.NotNull(_imageType);


            _maskOutlines.UpdatePalette(SnRoundTogglePresetColorPalettes.SnRoundToggleOnOffPalette);
            _originalClrBtnLoc = _maskColorButton.Location;

            // Check to see if we need to provide the tooltip for mask explanation.
            var jit = _imageType as JobImageType;
            // The explanation tooltip is added only for a preview whose ProcDef offers mask
            // explanations and whose image type is a JobImageType.
            if(isPreview && pdef.OffersPreviewMaskExplainations && jit != null)
            {
                var sToolTip = new SuperToolTip();
                sToolTip.Items.Add(jit.PreviewDescription);
                CheckedAccordionElement.SuperTip = sToolTip;
            }
            // BlendControlGroup is getter-only, so it can be set only here in the constructor.
            BlendControlGroup = blendGroup;

            Mask.Image = _imageType.GetIcon(pdef);
            // The cast picks the name-context overload of UpdateText. Text and icon are set before
            // TextChanged is subscribed below, so this initial naming raises no blend change.
            UpdateText((IProcDefObjectNameContext)pdef);

            // Bind events.
            _maskOutlineWidth.ValueChanged += (o, e) => this._maskOutlineWidth_ValueChanged(o, e);
            _maskOutlines.CheckedChanged += () => this._maskOutlines_CheckedChanged();
            _maskColorButton.ColorChanged += () => this._maskColorButton_ColorChanged();
            Mask.CheckedChanged += this._mask_CheckedChanged;
            Mask.TextChanged += this._mask_TextChanged;

            
            // Tooltips.
            RecursiveTooltipBinder.Bind(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.MaskOutlines, _maskOutlines);
            _maskColorButton.SetSuperTip(
                IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.MaskColor
            );
            RecursiveTooltipBinder.Bind(
                IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.MaskOutlineWidth,
                _maskOutlineWidth
            );

            // The color picker sits in the accordion header, so the color stays reachable while
            // the element is collapsed.
            AccordionElement.HeaderControl = _maskColorButton;
       }

        public override DvBlendControlGroup BlendControlGroup { get; }

        /// <summary>
        /// The disabled gray (127,127,127) makes the labels and slider value dim whenever their
        /// controls are disabled.
        /// </summary>
        private void InitializeStyles()
        {
            _maskOutlineWidth.ValueLabelControl.Appearance.ForeColor = Color.LightGray;
            _maskOutlineWidth.ValueLabelControl.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
			_outlinesLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
			_outlineWidthLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
			_maskColorLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);

        }

        private void _maskColorButton_ColorChanged()
        {
			FireBlendControlChanged();
        }

        /// <summary>
        /// Short alias for the base's checked accordion element, which carries the mask's on/off
        /// state, text and icon.
        /// </summary>
        private IBlenderCheckedAccordionElement Mask
        {
            get { return this.CheckedAccordionElement; }
        }
        /// <summary>
        /// Falls back to the image type's FriendlyName. A JobImageType instead resolves its name
        /// against the given context.
        /// </summary>
        public void UpdateText(IProcDefObjectNameContext objectNameContext)
        {
            string name = _imageType.FriendlyName;

            var jit = _imageType as JobImageType;
            if(jit != null)
            {
                name = jit.ResolveObjectNameWithProcDef(objectNameContext);
            }

            Mask.Text = name;
        }

        public void UpdateText(SubPopGatingProcDef procDef)
        {
            if (procDef == null)
            {
                throw new ArgumentNullException("procDef");
            }

            string name = _imageType.FriendlyName;

            var jit = _imageType as SubPopGatingDisplayMaskImageType;
            if (jit != null)
            {
                var str = new SubPopGatingAlysType();
                Dictionary<MetricClassification,string> names = new Dictionary<MetricClassification,string>();
                // With two gates the names come from both gates' combinations, and with one gate
                // from that gate alone. Keys are each combination's Item2 classification and
                // values its Item1 name. A repeated classification makes ToDictionary throw
                // ArgumentException.
                if(procDef.AllGates.Count == 2)
                {
                    names = str.GetCombinations(procDef.AllGates[0],
                                procDef.AllGates[1]).Values.ToDictionary(key => key.Item2, v => v.Item1);

                }
                else if(procDef.AllGates.Count == 1)
                {
                    names = str.GetCombinations(procDef.AllGates[0]).Values.ToDictionary(key => key.Item2, v => v.Item1);
                }
                // Throws KeyNotFoundException when the classification is absent. This includes any
                // gate count other than 1 or 2, because the dictionary is then left empty.
                name = names[jit.Classification];
            }
            Mask.Text = name;
        }

        private void _maskOutlineWidth_ValueChanged(object sender, EventArgs e)
        {
            FireBlendControlChanged();
        }

        private void _maskOutlines_CheckedChanged()
        {
            // The outline width can only be edited while the mask and outlines are on.
            _maskOutlineWidth.Enabled = Mask.Checked && _maskOutlines.Checked;
            FireBlendControlChanged();
        }

        /// <summary>
        /// Re-derives every sub-control's enabled state from the new check state, then reports the
        /// change.
        /// </summary>
        private void _mask_CheckedChanged(object sender, EventArgs e)
        {
            _maskOutlines.Enabled = Mask.Enabled;
            EnableSubControlsAppropriately();
            FireBlendControlChanged();
        }

        private void _mask_TextChanged(object sender, EventArgs e)
        {
            FireBlendControlChanged();
        }

        private string OutlineWidthToolTip()
        {
            return _maskOutlineWidth.Value.ToString();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Enabled states are applied once on load, so the designer's default check states show
            // correctly from the start.
            base.OnLoad(e);

            
            EnableSubControlsAppropriately();
        }

        private Color MaskColor
        {
            get { return _maskColorButton.Color; }

            set { _maskColorButton.Color = value; }
        }

        public void ErrorState(string errorString)
        {
            // A null errorString throws here. StandardState re-enables the controls but does not
            // restore this text.
            Mask.Text = errorString.ToUpper();
            EnableControls(false);
            Mask.Enabled = false;
            // Disabling the mask element keeps the user from switching on a mask that is in error.
            base.OnEnabledChanged(new EventArgs());
        }

        public void StandardState()
        {
            Mask.Enabled = true;
            EnableControls(true);
        }

        private void EnableSubControlsAppropriately()
        {
            EnableControls(Mask.Checked);
            // This runs after EnableControls, so the width slider stays disabled while the mask or
            // outlines are off.
            _maskOutlineWidth.Enabled = Mask.Checked && _maskOutlines.Checked;
        }

        /// <summary>
        /// Reads and writes the mask's checked state; there is no separate backing value.
        /// </summary>
        public bool IsInputEnabled
        {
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
        /// The single gate for every change notification, so muting suppresses all of them
        /// together.
        /// </summary>
        private void FireBlendControlChanged()
        {
            if(_internalBindingMute.IsMuted)
            {
                return;
            }
            RaiseBlendControlChanged();
        }

        public void UpdateConfig(DvEngineChannelConfigManager configManager, List<IDvBlendControl> controls)
        {
            // The as-cast gives null when the configuration is missing or is not a mask
            // configuration, and both cases throw.
            var mconfig = configManager.GetConfigurationForImageType(_imageType) as DvEngineMaskChannelConfiguration;

            if(mconfig == null)
            {
                throw new UnexpectedCaseException("No Configuration exists for this Mask control.");
            }

            mconfig.MaskConfig.Color = this.MaskColor;
            mconfig.MaskConfig.On = Mask.Checked;
            mconfig.MaskConfig.OutlineMode = _maskOutlines.Checked ? OutlineModeCode.On : OutlineModeCode.Off;
            // The cast to uint relies on the slider staying within its non-negative 1 to 10 range.
            mconfig.MaskConfig.OutlineWidth = (uint)_maskOutlineWidth.Value;
            mconfig.Expanded = AccordionElement.Expanded;
        }

        public void UpdateFromConfig(DvEngineChannelConfigManager configManager)
        {
            // Get Configurations 
            var mconfig = configManager.GetConfigurationForImageType(_imageType) as DvEngineMaskChannelConfiguration;

            if (mconfig == null)
            {
                throw new UnexpectedCaseException("No Configuration exists for this mask control.");
            }

            // Without the mute, each of these assignments could raise its own blend change while a
            // single saved state is being loaded. Disposing the Mute at the end of the using block
            // ends the suppression.
            using(new Solletra.FlowControl.Mute(_internalBindingMute))
            {
                MaskColor = mconfig.MaskConfig.Color;
                Mask.Checked = mconfig.MaskConfig.On;
                _maskOutlines.Checked = (mconfig.MaskConfig.OutlineMode == OutlineModeCode.On);
                // Convert.ToInt32 throws OverflowException if the stored width exceeds
                // int.MaxValue.
                _maskOutlineWidth.Value = Convert.ToInt32(mconfig.MaskConfig.OutlineWidth);
                AccordionElement.Expanded = mconfig.Expanded;
            }
            // Setting Mask.Checked raises no CheckedChanged, so the enabled states follow it here
            // (the preview's defaults switch a mask on after the control has loaded).
            EnableSubControlsAppropriately();
        }

        /// <summary>
        /// A mask control never has a top/bottom partner, whatever image type is passed.
        /// </summary>
        public bool ContainsTopBottomPartner(IImageType _imageType)
        {
            return false;
        }

        /// <summary>
        /// Throws on every call, since ContainsTopBottomPartner is always false for this control.
        /// </summary>
        public void UncheckTopBottomPartner(DvEngineChannelConfigManager configManager)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// Fixed to false for mask controls.
        /// </summary>
        public bool ContainsScanVesselImages
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Fixed to false, so this control is never treated as a tool.
        /// </summary>
        public bool IsTool
        {
            get
            {
                return false;
            }
        }

    }
}
