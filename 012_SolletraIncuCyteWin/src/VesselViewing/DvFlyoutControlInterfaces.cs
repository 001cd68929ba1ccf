/*
 * Flyout contracts: a list holding the blender, time tree and tools accordion elements, and a
 * container that reports its best height and returns an element given that list.
 */
using DevExpress.XtraBars.Navigation;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    public interface IDvFlyoutAccordionElementList
    {
        AccordionControlElement BlenderElement { get; }
        AccordionControlElement TimeTreeElement { get; }
        AccordionControlElement ToolsElement { get; }
    }

    public interface IDvFlyoutControlContainer
    {
        int GetBestHeight();
        AccordionControlElement GetAccordionElement( IDvFlyoutAccordionElementList elems );
    }
}
