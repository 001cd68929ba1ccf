/*
 * Draws a vessel label given graphics, font, brush, vertical position and size.
 */
namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public interface IVesselLabelInteraction
    {
        void Do(System.Drawing.Graphics g, string label, System.Drawing.Font font, System.Drawing.Brush brush, float y, System.Drawing.SizeF size);
    }
}
