/*
 * Supplies the ellipse shape for printing marks, fitted to the given rectangle, so it is a circle
 * only when that rectangle is square; its selection rotation is fixed at 45 degrees.
 */
using Solletra.IncuCyte.Models.Domain.Images.Polygons;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageMarking.Drawing
{
    public class CirclePrintingMark : PolygonMarkingShape
    {
        protected override GraphicsPath CreateGraphicsPathAndDrawCustom(RectangleF rect)
        {
            var graphicsPath = new GraphicsPath();
            graphicsPath.AddEllipse(rect);
            return graphicsPath;
        }

        protected override float GetSelectionRotationAngleDegrees()
        {
            return 45f;
        }
    }
}
