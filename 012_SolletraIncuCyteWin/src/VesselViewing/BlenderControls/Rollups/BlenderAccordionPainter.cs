/*
 * Draws accordion element text. Text that fits is left to the default painter; longer text is cut
 * to the longest prefix that, with "..." appended, is still narrower than the text bounds.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors.Drawing;
using System.Drawing;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups
{
    public class BlenderAccordionPainter : AccordionControlPainter
    {
        BlenderAccordionControl _accordion;
        public BlenderAccordionPainter(BlenderAccordionControl accordion)
            : base()
        {
            _accordion = accordion;
        }

        protected override void DrawText(GraphicsCache cache, AccordionElementBaseViewInfo elementInfo)
        {
            Rectangle availableSpace = elementInfo.TextBounds;

            var size = cache.CalcTextSize(elementInfo.Text, elementInfo.PaintAppearance.Font);
            if (size.Width <= availableSpace.Width)
            {
                base.DrawText(cache, elementInfo);
                return;
            }

            string cutDownString = string.Empty;
            // Grows the prefix one character at a time and measures it with the ellipsis; e.g.
            // with 50 px free, if "Chan..." is 48 px and "Chann..." is 55 px, "Chan..." is drawn.
            // If even one character plus the ellipsis does not fit, only "..." is drawn.
            for (int i = 0; i < elementInfo.Text.Length; i++)
            {
                char c = elementInfo.Text[i];
                string nextString = cutDownString + c.ToString();
                size = cache.CalcTextSize(nextString + "...", elementInfo.PaintAppearance.Font);

                if (size.Width >= availableSpace.Width)
                    break; //We want to break leaving the last one off
                else
                    cutDownString = nextString;
            }

            // Draws with the element's paint font and fore brush inside the same text bounds used
            // for measuring.
            cache.DrawString(cutDownString + "...", elementInfo.PaintAppearance.Font, elementInfo.PaintAppearance.GetForeBrush(cache), availableSpace);
        }
    }
}
