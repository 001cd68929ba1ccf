/*
 * Builds a blend-panel section titled "Image Channels" that holds a color-autoscale toggle above a
 * nested accordion of channel elements, which are added through AddElement. UpdateConfig writes
 * the toggle state and the outer element's expanded state into a DvEngineChannelConfigManager, and
 * UpdateFromConfig reads them back. UpdateFromConfig runs under a mute, so the toggle change it
 * causes is not reported. When the user flips the toggle, BlendControlChanged is raised through
 * FireControlChanged. Expanding or collapsing a sub-element runs SizeCorrectly, which resizes the
 * content container, the nested accordion and this control to fit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Solletra.FlowControl;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups;
using Solletra.IncuCyte.Win.Vessels.DeepViews;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using System.Drawing;
using DevExpress.XtraBars.Navigation;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending
{
    /// <summary>
    /// Blending control responsible for switching autoscale mode
    /// </summary>
    public class DvColorAutoscaleModeControl : DvExpandedBlendControl, IDvBlendControl
    {
        /// <summary>
        /// Set once from the constructor's expanded flag. When it is false, the autoscale panel is
        /// hidden and its height is left out of SizeCorrectly.
        /// </summary>
        private readonly bool _offersAutoscale;

        private IContainer components;
        private Label label1;
        private SnRoundToggleSwitchControl _autoScaleToggle;
        private BlenderAccordionControl _subAccordion;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.PanelControl _autoScalePanel;

        /// <summary>
        /// The base is always constructed with true. The expanded argument only decides whether the
        /// autoscale panel is visible and whether its height counts.
        /// </summary>
        public DvColorAutoscaleModeControl(bool expanded)
            : base(true)
        {
            _autoScaleToggle.UpdatePalette(SnRoundTogglePresetColorPalettes.SnRoundToggleSwitchPalette);

            _autoScaleToggle.CheckedChanged +=
                SnRoundToggleSwitchControl1_CheckedChanged;
            _autoScalePanel.Visible = expanded;
            AccordionElement.Text = "Image Channels";

            _autoScalePanel.BackColor = SolletraWinConstants.Flyout.Dark.PrimaryBackgroundColor;

            RecursiveTooltipBinder.Bind(
                IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.AutoscaleMode, _autoScaleToggle);

            _offersAutoscale = expanded;
            SubAccordion.AnimationType = AnimationType.None;

            SubAccordion.ExpandStateChanged += SubAccordion_ExpandStateChanged;
        }

        /// <summary>
        /// Resizing and forwarding the click both run inside a DrawingSuspender scope. The element
        /// that changed state is passed on as an AccordionControlElement, or as null if the sender
        /// is of another type.
        /// </summary>
        private void SubAccordion_ExpandStateChanged(Object sender, ExpandStateChangedEventArgs e)
        {
            using (new DrawingSuspender(this))
            {
                SizeCorrectly();
                OnElemenetClick(e, new ElementClickEventArgs(sender as AccordionControlElement));
            }
        }

        public override BlenderAccordionControl SubAccordion => _subAccordion;

        public Boolean IsTool
        {
            get { return false; }
        }

        /// <summary>
        /// While muted, toggle changes are not reported. UpdateFromConfig holds the mute while it
        /// sets the toggle.
        /// </summary>
        private readonly Muteable _bindingMute = new Muteable();

        private void FireControlChanged()
        {
            if (!_bindingMute.IsMuted)
            {
                RaiseBlendControlChanged();
            }
        }

        private void SnRoundToggleSwitchControl1_CheckedChanged()
        {
            FireControlChanged();
        }

        /// <summary>
        /// Total height is the measured height of the nested accordion's elements plus the
        /// autoscale panel (designer height 49) when it is offered. For example, elements measuring
        /// 120 give 169. That value becomes the content container's height and cap, and the nested
        /// accordion's minimum and height. With the outer element's header height added, it also
        /// becomes this control's fixed minimum and maximum size.
        /// </summary>
        protected override void SizeCorrectly()
        {
            var height = SizeCorrectly(SubAccordion.Elements);

            height += _offersAutoscale ? _autoScalePanel.Height : 0;


            NonChangeableAccordionElement.ContentContainer.MaximumSize =
                new Size(NonChangeableAccordionElement.ContentContainer.Width, height);
            NonChangeableAccordionElement.ContentContainer.Height = (height);
            MaximumSize = MinimumSize =
                new Size(Width, height + NonChangeableAccordionElement.Height);
            SubAccordion.MinimumSize = new Size(SubAccordion.Width, height);
            SubAccordion.Height = height;
            Height = height;
        }

        public void UpdateConfig(DvEngineChannelConfigManager _configManager, List<IDvBlendControl> controls = null)
        {
            // Checked, shown as VESSEL, maps to All; unchecked, shown as WELL, maps to Selected.
            _configManager.ColorChannelAutoscale = _autoScaleToggle.Checked ?
                DvAutoScaleModeCode.All : DvAutoScaleModeCode.Selected;
            // A missing outer element is recorded as collapsed.
            _configManager.ImageChannelsExpanded = NonChangeableAccordionElement?.Expanded ?? false;
        }

        public void UpdateFromConfig(DvEngineChannelConfigManager _configManager)
        {
            using (new Mute(_bindingMute))
            {
                // Only All turns the toggle on; any other mode code leaves it off.
                _autoScaleToggle.Checked = _configManager.ColorChannelAutoscale == DvAutoScaleModeCode.All;
                NonChangeableAccordionElement.Expanded = _configManager.ImageChannelsExpanded;
            }
        }

        /// <summary>
        /// Header height plus the autoscale panel's height when expanded. Unlike SizeCorrectly,
        /// this does not add the nested accordion's height.
        /// </summary>
        public override int CurrentHeight
        {
            get 
            {
                var height = NonChangeableAccordionElement.Height;

                if (NonChangeableAccordionElement.Expanded)
                {
                    height += _autoScalePanel.Height;
                }

                return height;
            }
        }

        public void AddElement(IProvidesAccordionElement element)
        {
            // Add appends, so elements appear in the nested accordion in the order they are added.
            SubAccordion.Elements.Add(element.AccordionElement);
            element.AccordionElement.ApplyDeepViewLookAndFeel();
        }

        public override int HeightForAccordionContentContainer => Height;

        /// <summary>
        /// No top/bottom pairing exists in this control, so callers that check this first never
        /// reach UncheckTopBottomPartner, which throws.
        /// </summary>
        public bool ContainsTopBottomPartner(IImageType _imageType)
        {
            return false;
        }

        public void UncheckTopBottomPartner(DvEngineChannelConfigManager configManager)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public bool ContainsScanVesselImages => false;

        public override DvBlendControlGroup BlendControlGroup => DvBlendControlGroup.Ungrouped;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a top-down stack panel with the autoscale panel (label plus toggle) above the
        /// nested accordion. Each BeginInit and SuspendLayout at the start is matched by an EndInit
        /// or ResumeLayout at the end. Both toggle states use the same color, so only the VESSEL or
        /// WELL text tells them apart.
        /// </summary>
        protected override void InitializeComponent()
        {
            label1 = new Label();
            _autoScaleToggle = new SnRoundToggleSwitchControl();
            _subAccordion = new BlenderAccordionControl();
            stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            _autoScalePanel = new DevExpress.XtraEditors.PanelControl();
            ((ISupportInitialize)_subAccordion).BeginInit();
            ((ISupportInitialize)stackPanel1).BeginInit();
            stackPanel1.SuspendLayout();
            ((ISupportInitialize)_autoScalePanel).BeginInit();
            _autoScalePanel.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.LightGray;
            label1.Location = new Point(7, 0);
            label1.Name = "label1";
            label1.Size = new Size(77, 46);
            label1.TabIndex = 0;
            label1.Text = "Color Autoscale";
            // 
            // _autoScaleToggle
            // 
            _autoScaleToggle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _autoScaleToggle.BackColor = Color.FromArgb(51, 56, 59);
            _autoScaleToggle.Checked = false;
            _autoScaleToggle.CheckedColor = Color.FromArgb(50, 156, 233);
            _autoScaleToggle.CheckedText = "VESSEL";
            _autoScaleToggle.ForeColor = Color.White;
            _autoScaleToggle.LabelFont = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _autoScaleToggle.Location = new Point(120, 6);
            _autoScaleToggle.Name = "_autoScaleToggle";
            _autoScaleToggle.Size = new Size(148, 29);
            _autoScaleToggle.TabIndex = 3;
            _autoScaleToggle.ToggleColor = Color.White;
            _autoScaleToggle.UncheckedColor = Color.FromArgb(50, 156, 233);
            _autoScaleToggle.UncheckedText = "WELL";
            // 
            // _subAccordion
            // 
            _subAccordion.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _subAccordion.AnimationType = AnimationType.None;
            _subAccordion.DistanceBetweenRootGroups = 0;
            _subAccordion.ExpandItemOnHeaderClick = false;
            _subAccordion.Location = new Point(5, 58);
            _subAccordion.Name = "_subAccordion";
            _subAccordion.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hidden;
            _subAccordion.Size = new Size(273, 220);
            _subAccordion.TabIndex = 4;
            _subAccordion.Text = "_subAccordion";
            // 
            // stackPanel1
            // 
            stackPanel1.Controls.Add(_autoScalePanel);
            stackPanel1.Controls.Add(_subAccordion);
            stackPanel1.Dock = DockStyle.Fill;
            stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            stackPanel1.Location = new Point(0, 0);
            stackPanel1.Margin = new Padding(0);
            stackPanel1.Name = "stackPanel1";
            stackPanel1.Size = new Size(284, 57);
            stackPanel1.TabIndex = 5;
            // 
            // _autoScalePanel
            // 
            _autoScalePanel.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            _autoScalePanel.Appearance.Options.UseBackColor = true;
            _autoScalePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _autoScalePanel.Controls.Add(label1);
            _autoScalePanel.Controls.Add(_autoScaleToggle);
            _autoScalePanel.Location = new Point(4, 3);
            _autoScalePanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            _autoScalePanel.LookAndFeel.UseDefaultLookAndFeel = false;
            _autoScalePanel.Name = "_autoScalePanel";
            _autoScalePanel.Size = new Size(276, 49);
            _autoScalePanel.TabIndex = 6;
            // 
            // DvColorAutoscaleModeControl
            // 
            Appearance.BackColor = Color.FromArgb(51, 56, 59);
            Appearance.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(stackPanel1);
            Name = "DvColorAutoscaleModeControl";
            Size = new Size(284, 57);
            ((ISupportInitialize)_subAccordion).EndInit();
            ((ISupportInitialize)stackPanel1).EndInit();
            stackPanel1.ResumeLayout(false);
            ((ISupportInitialize)_autoScalePanel).EndInit();
            _autoScalePanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
