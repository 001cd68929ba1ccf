/*
 * Gives the polygon marking base a plain rectangular outline path and a fixed 45-degree selection
 * angle, with no custom drawing of its own.
 */
using System.Drawing.Drawing2D;
using Solletra.IncuCyte.Models.Domain.Images.Polygons;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageMarking.Drawing
{
    public class SquarePrintingMark : PolygonMarkingShape
    {
        protected override GraphicsPath CreateGraphicsPathAndDrawCustom(System.Drawing.RectangleF rect)
        {
            var path = new GraphicsPath();
            path.AddRectangle(rect);
            return path;
        }

        protected override float GetSelectionRotationAngleDegrees()
        {
            return 45f;
        }
    }
}
