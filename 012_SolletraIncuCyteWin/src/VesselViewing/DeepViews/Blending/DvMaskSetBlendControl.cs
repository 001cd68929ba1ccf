/*
 * Shows a blend-mode toggle above a nested accordion that sorts incoming accordion elements by
 * their DvBlendControlGroup, creating one inner accordion per group the first time that group
 * appears. AddElement routes each element into its group, and SizeCorrectly then recomputes the
 * heights of every group container, the sub-accordion and the control itself; the same happens
 * whenever an inner accordion expands or collapses. UpdateConfig writes the toggle and each
 * group's expanded state into the mask-set configuration, and UpdateFromConfig reads them back
 * under a mute so restoring does not raise a change event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.FlowControl;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending.Layout;
using Solletra.IncuCyte.Win.Vessels.DeepViews;
using DevExpress.XtraBars.Navigation;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending
{
    public class DvMaskSetBlendControl : DvExpandedBlendControl, IProvidesAccordionElement, IDvBlendControl
    {
        #region Private Fields

        private IContainer components = null;
        private LabelControl _blendModeLabel;
        private SnRoundToggleSwitchControl _blendModeToggle;
        private BlenderAccordionControl _subAccordion;

        /// <summary>
        /// Maps each group to its header element inside _subAccordion and the inner accordion that
        /// holds that group's elements; keys are only added by CreateNewAccordionControl, so each
        /// group has exactly one pair.
        /// </summary>
        private Dictionary<DvBlendControlGroup, Tuple<AccordionControlElement, BlenderAccordionControl>> _accordionElements =
            new Dictionary<DvBlendControlGroup, Tuple<AccordionControlElement, BlenderAccordionControl>>();

        /// <summary>
        /// Checked by both the toggle handler and FireControlChanged, so changes made while it is
        /// muted never reach RaiseBlendControlChanged.
        /// </summary>
        private Muteable _internalMute = new Muteable();

        #endregion Private Fields

        #region Public Constructors

        public DvMaskSetBlendControl():base(false)
        {
            // Uses _blendModeLabel and _blendModeToggle, so both must already be created by
            // InitializeComponent before this body runs.
            InitializeStyles();
            _blendModeToggle.UpdatePalette(SnRoundTogglePresetColorPalettes.SnRoundToggleSwitchPalette);
            AccordionElement.Text = "Analysis Masks";
            _blendModeToggle.CheckedChanged += _blendModeToggle_CheckedChanged;
            RecursiveTooltipBinder.Bind(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.BlendMode, _blendModeToggle);
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Custom-draws only the NonChangeableAccordionElement header, drawing just its background
        /// and text; setting Handled skips default drawing, and every other element returns early
        /// and draws normally.
        /// </summary>
        public override void CustomDrawElement(CustomDrawElementEventArgs e)
        {
            if(!e.ObjectInfo.Element.Equals(NonChangeableAccordionElement))
                return;
            e.DrawHeaderBackground();
            e.DrawText();
            e.Handled = true;
        }

        #endregion Public Methods

        #region Private Methods

        private void AccordionExpandStateChanged(object sender, ExpandStateChangedEventArgs e)
        {
            SizeCorrectly();
        }

        /// <summary>
        /// For each group, the base overload measures the inner accordion's elements, and that
        /// height is pinned on the group's content container and on the inner accordion; the
        /// sub-accordion and the control then take the summed GetHeightFor values. Example: header
        /// 40, two groups with GetHeightFor of 40 and 120 give a sub-accordion of 160 and a control
        /// height of 200.
        /// </summary>
        protected override void SizeCorrectly()
        {
            int SubAccordionSize = 0;
            int MasterAccordionSize = 0;
            foreach(var elementComponent in _accordionElements.Values)
            {
                var accordionElement = elementComponent.Item1;
                var accordion = elementComponent.Item2;

                int accordionSubElementHeight = SizeCorrectly(accordion.Elements, 0);
                accordionElement.ContentContainer.MaximumSize = new Size(_subAccordion.Width, accordionSubElementHeight);
                // Setting minimum equal to maximum locks the container at the measured height so
                // layout cannot stretch or shrink it.
                accordionElement.ContentContainer.MinimumSize = accordionElement.ContentContainer.MaximumSize;
                accordionElement.ContentContainer.Height = accordionSubElementHeight;
                accordion.Height = accordionSubElementHeight;
                SubAccordionSize += accordionSubElementHeight;
                MasterAccordionSize += GetHeightFor(accordionElement);
            }

            SubAccordion.MinimumSize = new Size(SubAccordion.Width, MasterAccordionSize);
            SubAccordion.Height = MasterAccordionSize;
            Height = NonChangeableAccordionElement.Height + MasterAccordionSize;
        }

        /// <summary>
        /// Adds the header height, its content height only while expanded, and each inner
        /// accordion's height. Example: header 40 expanded with 50 of content, plus inner
        /// accordions of 80 and 30, gives 200.
        /// </summary>
        public override int CurrentHeight
        {
            get
            {
                var buttonHeight = NonChangeableAccordionElement.Height;
                if(NonChangeableAccordionElement.Expanded)
                    buttonHeight += NonChangeableAccordionElement.ContentContainer.Height;

                foreach(var accordion in _accordionElements.Values)
                {
                    buttonHeight += accordion.Item2.Height;
                }
                return buttonHeight;
            }
        }

        public override BlenderAccordionControl SubAccordion
        {
            get
            {
                return _subAccordion;
            }
        }

        public override void SizeForContents()
        {
            SizeCorrectly();
        }

        /// <summary>
        /// The first element of an unseen group creates that group's accordion; later elements of
        /// the same group are appended to it, and every addition triggers a resize.
        /// </summary>
        public void AddElement(IProvidesAccordionElement element)
        {
            if(!_accordionElements.ContainsKey(element.BlendControlGroup))
            {
                CreateNewAccordionControl(element);
            }
            _accordionElements[element.BlendControlGroup].Item2.Elements.Add(element.AccordionElement);
            element.AccordionElement.ApplyDeepViewLookAndFeel();
            SizeCorrectly();
        }

        private void CreateNewAccordionControl(IProvidesAccordionElement element)
        {
            var accordion = new BlenderAccordionControl();
            accordion.ApplyDeepViewLookAndFeel();
            accordion.DistanceBetweenRootGroups = 0;
            // Single mode lets only one element per inner accordion be expanded at a time, and no
            // animation means heights are final when ExpandStateChanged fires.
            accordion.ExpandElementMode = DevExpress.XtraBars.Navigation.ExpandElementMode.Single;
            accordion.AnimationType = AnimationType.None;

            var accordionElement = new AccordionControlElement();
            accordionElement.Text = element.BlendControlGroup.FriendlyName();
            accordionElement.Style = ElementStyle.Group;
            accordionElement.Expanded = element.BlendControlGroup.ExpandedByDefault();
            accordionElement.ApplyDeepViewLookAndFeel();

            var lComponent = new Tuple<AccordionControlElement, BlenderAccordionControl>(accordionElement, accordion);

            _accordionElements.Add(element.BlendControlGroup, lComponent);
            _subAccordion.Elements.Add(accordionElement);
            accordionElement.ContentContainer = new AccordionContentContainer();
            accordionElement.ContentContainer.Controls.Add(accordion);
            accordion.Dock = DockStyle.Fill;
            // Subscribing here ties expanding or collapsing inside any group to a full resize
            // through SizeCorrectly.
            accordion.ExpandStateChanged += AccordionExpandStateChanged;
        }

        private void InitializeStyles()
        {
            _blendModeLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127,127,127);
        }

        /// <summary>
        /// Checks the mute here as well as in FireControlChanged, so either route stays silent
        /// during UpdateFromConfig.
        /// </summary>
        private void _blendModeToggle_CheckedChanged()
        {
            if(!_internalMute.IsMuted)
            {
                FireControlChanged();
            }
        }

        private void FireControlChanged()
        {
            if(!_internalMute.IsMuted)
            {
                RaiseBlendControlChanged();
            }
        }

        public void UpdateConfig(DvEngineChannelConfigManager _configManager, List<IDvBlendControl> controls = null)
        {
            // Blend weight is always forced to 1; the checked toggle maps to Multiply and
            // unchecked to Normal.
            _configManager.MaskSetConfiguration.BlendWeight = 1f;
            _configManager.MaskSetConfiguration.BlendMode = this._blendModeToggle.Checked ? BlendModeCode.Multiply : BlendModeCode.Normal;
            foreach(var acc in _accordionElements)
            {
                // Adds a missing key before assigning, so afterwards the map holds the current
                // expanded state of every group in this control; keys for other groups are left
                // untouched.
                if(!_configManager.MaskSetConfiguration.MaskExpandedStates.ContainsKey(acc.Key))
                    _configManager.MaskSetConfiguration.MaskExpandedStates.Add(acc.Key, acc.Value.Item1.Expanded);
                _configManager.MaskSetConfiguration.MaskExpandedStates[acc.Key] = acc.Value.Item1.Expanded;
            }
        }

        public void UpdateFromConfig(DvEngineChannelConfigManager _configManager)
        {
            // Muting keeps the toggle change below from raising a blend-control change while the
            // stored state is restored.
            using(new Mute(_internalMute))
            {
                // Any stored mode other than Multiply leaves the toggle unchecked.
                this._blendModeToggle.Checked = _configManager.MaskSetConfiguration.BlendMode == BlendModeCode.Multiply;
                foreach(var acc in _configManager.MaskSetConfiguration.MaskExpandedStates.Keys)
                {
                    // Stored states for groups that have no accordion here are ignored.
                    if(_accordionElements.ContainsKey(acc))
                    {
                        _accordionElements[acc].Item1.Expanded = _configManager.MaskSetConfiguration.MaskExpandedStates[acc];
                    }
                }
            }
        }

        /// <summary>
        /// This control never reports a top/bottom partner, so it matches the unconditional throw
        /// in UncheckTopBottomPartner.
        /// </summary>
        public bool ContainsTopBottomPartner(IImageType _imageType)
        {
            return false;
        }

        public void UncheckTopBottomPartner(DvEngineChannelConfigManager configManager)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public bool ContainsScanVesselImages
        {
            get
            {
                return false;
            }
        }

        public bool IsTool
        {
            get
            {
                return false;
            }
        }

        public override DvBlendControlGroup BlendControlGroup
        {
            get
            {
                return DvBlendControlGroup.MaskSet;
            }
        }

        /// <summary>
        /// Disposes only the elements inside each inner accordion; the group header elements in
        /// _subAccordion are not passed to the base method.
        /// </summary>
        public override void DisposeElements()
        {
            foreach(var item in _accordionElements.Values)
            {
                DisposeElements(item.Item2.Elements);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Private Methods

        #region Designer Code

        /// <summary>
        /// The toggle shows BLEND when unchecked and OVERLAY when checked, which UpdateConfig turns
        /// into Normal and Multiply.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._blendModeLabel = new DevExpress.XtraEditors.LabelControl();
            this._blendModeToggle = new Solletra.Win.Controls.SnRoundToggleSwitchControl();
            this._subAccordion = new Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups.BlenderAccordionControl();
            ((System.ComponentModel.ISupportInitialize)(this._subAccordion)).BeginInit();
            this.SuspendLayout();
            // 
            // _blendModeLabel
            // 
            this._blendModeLabel.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._blendModeLabel.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._blendModeLabel.Appearance.Options.UseFont = true;
            this._blendModeLabel.Appearance.Options.UseForeColor = true;
            this._blendModeLabel.Location = new System.Drawing.Point(13, 12);
            this._blendModeLabel.Name = "_blendModeLabel";
            this._blendModeLabel.Size = new System.Drawing.Size(50, 23);
            this._blendModeLabel.TabIndex = 2;
            this._blendModeLabel.Text = "Mode";
            // 
            // _blendModeToggle
            // 
            this._blendModeToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._blendModeToggle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._blendModeToggle.Checked = false;
            this._blendModeToggle.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._blendModeToggle.CheckedText = "OVERLAY";
            this._blendModeToggle.ForeColor = System.Drawing.Color.White;
            this._blendModeToggle.LabelFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._blendModeToggle.Location = new System.Drawing.Point(71, 8);
            this._blendModeToggle.Name = "_blendModeToggle";
            this._blendModeToggle.Size = new System.Drawing.Size(167, 35);
            this._blendModeToggle.TabIndex = 4;
            this._blendModeToggle.ToggleColor = System.Drawing.Color.White;
            this._blendModeToggle.UncheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._blendModeToggle.UncheckedText = "BLEND";
            // 
            // _subAccordion
            // 
            this._subAccordion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._subAccordion.AnimationType = DevExpress.XtraBars.Navigation.AnimationType.None;
            this._subAccordion.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._subAccordion.Appearance.AccordionControl.Options.UseBackColor = true;
            this._subAccordion.Appearance.Group.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._subAccordion.Appearance.Group.Normal.Options.UseBackColor = true;
            this._subAccordion.Appearance.Item.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._subAccordion.Appearance.Item.Normal.Options.UseBackColor = true;
            this._subAccordion.DistanceBetweenRootGroups = 0;
            this._subAccordion.ExpandElementMode = DevExpress.XtraBars.Navigation.ExpandElementMode.Single;
            this._subAccordion.ExpandItemOnHeaderClick = false;
            this._subAccordion.GroupHeight = 40;
            this._subAccordion.Location = new System.Drawing.Point(-4, 49);
            this._subAccordion.Name = "_subAccordion";
            this._subAccordion.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this._subAccordion.Size = new System.Drawing.Size(244, 153);
            this._subAccordion.TabIndex = 5;
            this._subAccordion.Text = "_subAccordion";

            // 
            // DvMaskSetBlendControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._subAccordion);
            this.Controls.Add(this._blendModeToggle);
            this.Controls.Add(this._blendModeLabel);
            this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Name = "DvMaskSetBlendControl";
            this.Size = new System.Drawing.Size(237, 205);
            ((System.ComponentModel.ISupportInitialize)(this._subAccordion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer Code
    }
}
