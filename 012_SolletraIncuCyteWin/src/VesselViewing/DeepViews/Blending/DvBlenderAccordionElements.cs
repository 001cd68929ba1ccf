/*
 * Deep view blending accordion contracts. One custom-draws an element from DevExpress draw
 * arguments. The other provides an AccordionControlElement, its current height, a call to add its
 * control, and its blend control group.
 */
using DevExpress.XtraBars.Navigation;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending;
using Solletra.IncuCyte.Models.Domain;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending
{
    public interface ICustomDrawAccordionElement
    {
        void CustomDrawElement( DevExpress.XtraBars.Navigation.CustomDrawElementEventArgs e );
    }

    public interface IProvidesAccordionElement
    {
        AccordionControlElement AccordionElement { get; }
        int CurrentHeight { get; }
        void AddControlToElement();
        Solletra.IncuCyte.Drawing.DeepView.Controls.DvBlendControlGroup BlendControlGroup { get; }
    }
}
