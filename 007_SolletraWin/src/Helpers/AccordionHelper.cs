using System.Linq;
using DevExpress.XtraBars.Navigation;

namespace Solletra.Win.Helpers
{
    /// <summary>
    /// Helpers for the accordion menus: finding the open element and fitting its content
    /// container to the controls it holds.
    /// </summary>
    public static class AccordionHelper
    {
        /// <summary>The first visible, expanded root element, or null when none is open.</summary>
        public static AccordionControlElement FindFirstExpandedElement(AccordionControl accordion)
        {
            return accordion?.Elements.FirstOrDefault(e => e.Visible && e.Expanded);
        }

        /// <summary>
        /// Sets the element's content container to the height of the controls it holds (the
        /// lowest bottom edge, plus the container's padding). With allowShrink false the container
        /// only grows.
        /// </summary>
        public static void AdjustContentContainerHeight(AccordionControlElement element, bool allowShrink)
        {
            var container = element?.ContentContainer;
            if (container == null)
                return;
            int bottom = 0;
            foreach (System.Windows.Forms.Control child in container.Controls)
            {
                if (child.Visible && child.Bottom > bottom)
                    bottom = child.Bottom;
            }
            int height = bottom + container.Padding.Bottom;
            if (height > container.Height || (allowShrink && height < container.Height))
            {
                container.Height = height;
            }
        }
    }
}
