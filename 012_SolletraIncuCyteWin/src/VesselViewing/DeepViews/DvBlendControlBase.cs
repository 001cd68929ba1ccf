/*
 * Forms the shared base for blend controls that live inside a checked accordion element. The
 * constructor creates a 40-pixel-high element and disables child controls. AddControlToElement
 * later places the control inside a fresh content container of that element. CurrentHeight is the
 * element's header plus, when expanded, its container, and OnSizeChanged keeps the container's
 * height equal to the control's. BlendControlChanged is raised by expand or collapse anywhere in
 * the owning accordion, and by derived classes through RaiseBlendControlChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Navigation;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps;
using Solletra.IncuCyte.Win.Vessels.DeepViews;
using Solletra.Win;
using Solletra.Win.Controls;
using System.Drawing;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews
{
    [TypeDescriptionProvider(typeof(AbstractControlDescriptionProvider<DvBlendControlBase, SnControlBase>))]
    public abstract class DvBlendControlBase : SnControlBase, IProvidesAccordionElement
    {
        private IContainer components;

        /// <summary>
        /// Starting with an empty handler lets Invoke run without a null check even when nobody has
        /// subscribed.
        /// </summary>
        public event Action BlendControlChanged = delegate { };

        protected DvBlendControlBase()
        {
            InitializeAccordionElement();
        }

        private void InitializeAccordionElement()
        {
            CheckedAccordionElement = new DvBlendingControlCheckedAccordionElement();
            CheckedAccordionElement.Font = new Font("Arial", 12f);
            CheckedAccordionElement.ForeColor = Color.LightGray;
            CheckedAccordionElement.Height = 40;
            // Only children already added when the base constructor runs are disabled here.
            EnableControls(false);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Skips the update while the element has not been created yet.
            if (CheckedAccordionElement != null)
                CheckedAccordionElement.ContentContainer.Height = Height;
        }

        protected void EnableControls(bool enable)
        {
            EnableControlsRecursively(enable, this);
            // A control given to the accordion element's header has left this control's children.
            if (CheckedAccordionElement.HeaderControl != null)
                CheckedAccordionElement.HeaderControl.Enabled = enable;
        }

        /// <summary>
        /// Works depth-first, so a child's descendants are switched before the child itself. This
        /// control's own Enabled is left unchanged.
        /// </summary>
        private void EnableControlsRecursively(bool enable, Control control)
        {
            foreach (Control child in control.Controls)
            {
                EnableControlsRecursively(enable, child);
                child.Enabled = enable;
            }
        }

        public void AddControlToElement()
        {
            // Each call builds a new container, and adding this control to it moves the control
            // out of any earlier parent.
            CheckedAccordionElement.ContentContainer = new AccordionContentContainer();
            CheckedAccordionElement.ContentContainer.Height = Height;
            // Capping the maximum size fixes the container at the control's current height.
            CheckedAccordionElement.ContentContainer.MaximumSize = new Size(CheckedAccordionElement.ContentContainer.Width, Height);
            CheckedAccordionElement.ContentContainer.AutoScroll = false;
            CheckedAccordionElement.ContentContainer.Controls.Add(this);
            // Indents the control 40 pixels from the container's left edge and keeps its vertical
            // position.
            Location = new Point(40, Location.Y);
            CheckedAccordionElement.ContentContainer.BackColor = SolletraWinConstants.Flyout.Dark.PrimaryBackgroundColor;
            CheckedAccordionElement.ApplyDeepViewLookAndFeel();
            // Removing the handler before adding it keeps a single subscription when this runs
            // more than once. The element must already belong to an accordion control, because
            // that control is dereferenced here.
            AccordionElement.AccordionControl.ExpandStateChanged -= AccordionControl_ExpandStateChanged;
            AccordionElement.AccordionControl.ExpandStateChanged += AccordionControl_ExpandStateChanged;
        }

        private void AccordionControl_ExpandStateChanged(object sender, ExpandStateChangedEventArgs e)
        {
            BlendControlChanged.Invoke();
        }

        public AccordionControlElement AccordionElement
        {
            get
            {
                // The checked element is cast, so it must be an AccordionControlElement.
                return (AccordionControlElement)CheckedAccordionElement;
            }
        }

        public DvBlendingControlCheckedAccordionElement CheckedAccordionElement { get; private set; }

        /// <summary>
        /// For example, a 40-pixel header with a 120-pixel expanded container gives 160; when
        /// collapsed the result is 40.
        /// </summary>
        public int CurrentHeight
        {
            get
            {
                var height = CheckedAccordionElement.Height;

                if (CheckedAccordionElement.Expanded)
                {
                    height += CheckedAccordionElement.ContentContainer.Height;
                }

                return height;
            }
        }

        public abstract DvBlendControlGroup BlendControlGroup { get; }

        /// <summary>
        /// Lets derived classes raise the event, which C# only allows inside the declaring class.
        /// </summary>
        protected void RaiseBlendControlChanged()
        {
            BlendControlChanged.Invoke();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
