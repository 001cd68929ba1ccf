/*
 * Builds three variants of an accordion element's current image: a plain copy, a blue one and a
 * gray one. It installs them as the element's normal, hovered and disabled appearance images and
 * keeps them readable through properties. The element must already hold a Bitmap image when
 * LoadContext runs.
 */
using DevExpress.XtraBars.Navigation;
using Solletra.Win;
using System.Drawing;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls
{
    public class DvFlyoutAccordionElementImageManager
    {
        public void LoadContext( AccordionControlElement controlElement)
        {
            Bitmap image = controlElement.Image as Bitmap;
            // Normal is a new Bitmap, so it does not share the object the element held before its
            // appearance is reset.
            Normal = new Bitmap(image);
            Hot = image.ChangeColor(SolletraConstants.S3GuiBlue);
            Disabled = image.ChangeColor(Color.DimGray);

            // Clearing the appearance first means these three image overrides replace any earlier
            // appearance settings.
            controlElement.Appearance.Reset();
            controlElement.Appearance.Normal.Image = Normal;
            controlElement.Appearance.Normal.Options.UseImage = true;

            controlElement.Appearance.Hovered.Image = Hot;
            controlElement.Appearance.Hovered.Options.UseImage = true;

            controlElement.Appearance.Disabled.Image = Disabled;
            controlElement.Appearance.Disabled.Options.UseImage = true;
        }

        public Bitmap Normal { get; private set; }
        public Bitmap Hot { get; private set; }
        public Bitmap Disabled { get; private set; }
    }
}
