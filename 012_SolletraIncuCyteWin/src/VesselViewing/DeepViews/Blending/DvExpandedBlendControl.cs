/*
 * Hosts one blend setting as an accordion element, with a nested sub-accordion that the subclass
 * provides. The constructor builds a NonUserChangableAccordionElement around the control and
 * styles SubAccordion. AddControlToElement then places the control inside that element's content
 * container. Resizes are copied onto the container, and sub-element expand or collapse re-runs the
 * subclass's SizeCorrectly. Changes are announced through BlendControlChanged.
 */
using DevExpress.XtraBars.Navigation;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps;
using Solletra.Win;
using Solletra.Win.Controls;
using System;
using System.ComponentModel;
using System.Linq;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending
{
    [TypeDescriptionProvider(typeof(AbstractControlDescriptionProvider<DvExpandedBlendControl, SnControlBase>))]
    public abstract class DvExpandedBlendControl : SnControlBase, IProvidesAccordionElement, ICustomDrawAccordionElement
    {
        private System.ComponentModel.IContainer components;

        protected DvExpandedBlendControl(bool allowExpandClick)
        {
            // SubAccordion is abstract and is read in this base constructor, so the subclass's
            // getter runs before the subclass constructor body has run.
            NonChangeableAccordionElement = new NonUserChangableAccordionElement(this, allowExpandClick);
            NonChangeableAccordionElement.ApplyDeepViewLookAndFeel();
            NonChangeableAccordionElement.Style = ElementStyle.Item;
            NonChangeableAccordionElement.Expanded = true;
            NonChangeableAccordionElement.Height = 50;
           
            // Expanding or collapsing any sub-element calls the abstract SizeCorrectly, so the
            // panel height follows its contents.
            SubAccordion.ExpandStateChanged += SubAccordion_ExpandStateChanged;
            SubAccordion.ExpandElementMode = ExpandElementMode.Multiple;
            SubAccordion.ScrollBarMode = ScrollBarMode.Auto;
            SubAccordion.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(51, 56, 59); 

            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Both events start with an empty handler, so OnElemenetClick and RaiseBlendControlChanged
        /// can invoke them with no null check.
        /// </summary>
        public event Action<Object, ElementClickEventArgs> ElementClick = (a, b) => { } ;

        protected void OnElemenetClick(object sender, ElementClickEventArgs e)
        {
           ElementClick(sender, e);
        }

        public event Action BlendControlChanged = () => { } ;

        public abstract DvBlendControlGroup BlendControlGroup { get; }

        private void SubAccordion_ExpandStateChanged(object sender, ExpandStateChangedEventArgs e)
        {
            SizeCorrectly();
        }

        /// <summary>
        /// Hidden gives 0 and collapsed gives only the group header height; for example,
        /// GroupHeight 30 with a 100-high expanded container gives 130. An expanded element must
        /// have a ContentContainer.
        /// </summary>
        protected int GetHeightFor(AccordionControlElement element)
        {
            if (element.Visible == false)
            {
                return 0;
            }

            if (element.Expanded == false)
            {
                return SubAccordion.GroupHeight;
            }
            
            return element.ContentContainer.Height + SubAccordion.GroupHeight;
        }

        /// <summary>
        /// Depth-first running total passed through height: each element's children are added
        /// first, even when the element is collapsed, then its container if expanded and present,
        /// then its own Height.
        /// </summary>
        protected int SizeCorrectly(AccordionControlElementCollection elements, int height = 0)
        {
            var heightLocal = height;

            foreach (AccordionControlElement element in elements)
            {
                heightLocal = SizeCorrectly(element.Elements, heightLocal);

                if (element.Expanded && element.ContentContainer != null)
                {
                    heightLocal += element.ContentContainer.Height;
                }
               
                heightLocal += element.Height;
            }

            return heightLocal;
        }

        protected abstract void SizeCorrectly();

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // The null-conditional covers the period before AddControlToElement, and base
            // construction, when there is no element or container yet.
            if (NonChangeableAccordionElement?.ContentContainer != null)
            {
                NonChangeableAccordionElement.ContentContainer.Height = Height;
            }
        }

        public virtual void CustomDrawElement(CustomDrawElementEventArgs e)
        {
            // Only this control's own element header is drawn here; any other element returns
            // without drawing.
            if (e.ObjectInfo.Element.Equals(NonChangeableAccordionElement) == false)
            {
                return;
            }

            e.DrawHeaderBackground();
            e.DrawText();
        }

        public NonUserChangableAccordionElement NonChangeableAccordionElement { get; private set; }

        public AccordionControlElement AccordionElement
        {
            get
            {
                return NonChangeableAccordionElement;
            }
        }

        public abstract int CurrentHeight { get; }

        public abstract BlenderAccordionControl SubAccordion { get; }

        public virtual void AddControlToElement()
        {
            // A fresh container is made on each call, sized from the overridable
            // HeightForAccordionContentContainer, and the control fills it.
            NonChangeableAccordionElement.ContentContainer = new AccordionContentContainer();
            NonChangeableAccordionElement.ContentContainer.Controls.Add(this);
            NonChangeableAccordionElement.ContentContainer.Height = HeightForAccordionContentContainer;
            Dock = System.Windows.Forms.DockStyle.Fill;
        }

        public virtual int HeightForAccordionContentContainer
        {
            get { return Height; }
        }

        public virtual void SizeForContents()
        {
            SizeCorrectly();
        }

        protected void RaiseBlendControlChanged()
        {
            BlendControlChanged();
        }
        
        public virtual void DisposeElements()
        {
            DisposeElements(SubAccordion?.Elements);
        }

        protected void DisposeElements(AccordionControlElementCollection elements)
        {
            if (elements == null)
            {
                return;
            }

            // The loop ends only when the collection is empty, so it relies on each Dispose
            // removing its element from the collection.
            while (elements.Any())
            {
                elements.First().Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            base.InitializeComponent();
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
    }
}
