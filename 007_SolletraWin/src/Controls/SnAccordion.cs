/*
 * An accordion that remembers the element most recently expanded so it can be reopened, and on
 * each layout pass adjusts the content height of the first expanded element. The constructor turns
 * off animation, hooks the layout and expand-state events, then collapses every visible element
 * that starts expanded. ExpandFirstAvailableSegment either restores the remembered element or
 * expands the first visible element that is not the title.
 */
using DevExpress.XtraBars.Navigation;
using System.Linq;
using System.Windows.Forms;
using Solletra.Win.Helpers;

namespace Solletra.Win.Controls
{
    public partial class SnAccordion : AccordionControl
    {
        /// <summary>
        /// Null whenever the last expand-state change was a collapse.
        /// </summary>
        AccordionControlElement _lastExpandedItem;

        public SnAccordion()
        {
            InitializeComponent();

            this.AnimationType = DevExpress.XtraBars.Navigation.AnimationType.None;

            InitializeEventing();

            InitializeExpansion();
        }

        private void InitializeEventing()
        {
            this.Layout += new LayoutEventHandler(this.SnAccordion_Layout);

            this.ExpandStateChanged += SnAccordion_ExpandStateChanged;
        }

        void SnAccordion_ExpandStateChanged(object sender, ExpandStateChangedEventArgs e)
        {
            if (e.Element.Expanded == true)
            {
                this._lastExpandedItem = e.Element;
            }
            else
            {
                // Collapsing any element clears the memory, even one other than the remembered
                // element.
                this._lastExpandedItem = null;
            }
        }

        void SnAccordion_Layout(object sender, LayoutEventArgs e)
        {
            var firstExpanded = AccordionHelper.FindFirstExpandedElement((AccordionControl)sender);
            if (firstExpanded != null)
            {
                AccordionHelper.AdjustContentContainerHeight(firstExpanded, false);
            }
        }

        private void InitializeExpansion()
        {
            // The filtered elements are copied to a list before collapsing, so changing Expanded
            // does not alter the sequence being iterated.
            this.Elements
                .Where(m => m.Visible && m.Expanded)
                .ToList()
                .ForEach(item =>
                {
                    item.Expanded = false;
                });
        }

        public void ExpandFirstAvailableSegment(bool maintainLastExpandedState)
        {
            // This path is taken only when restoring is requested and an element is remembered.
            // Otherwise the first eligible element is chosen.
            if (maintainLastExpandedState && _lastExpandedItem != null)
            {
                _lastExpandedItem.Expanded = true;
                return;
            }

            // If no element qualifies, nothing is expanded and the remembered element stays as it
            // was.
            foreach (var item in this.Elements)
            {
                // Exclude the title control.
                if (item.IsVisible && !item.Name.StartsWith("_titleAccordionControlElement"))
                {
                    item.Expanded = true;
                    _lastExpandedItem = item;
                    return;
                }
            }
        }
    }
}
