/*
 * Arrow-key handlers that move a view rectangle up or down by a fraction of its height. Each
 * override returns a new center point, shifted by the rectangle's height times the overlap factor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Solletra.Win;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.KeyboardHandlers
{
    public class UpArrowHandler : ArrowKeyHandler
    {
        public override Keys MyHandledKey { get { return Keys.Up; } }

        protected override PointF DoChangeLocation(RectangleF rect, float overlap)
        {
            var center = rect.Center();
            // The offset is rounded to a whole number by Convert.ToInt32, so a height of 100 with
            // an overlap of 0.5 moves a center at Y 200 to Y 150.
            return new PointF(center.X, center.Y - Convert.ToInt32(rect.Height * overlap));
        }

    }
    public class DownArrowHandler : ArrowKeyHandler
    {
        public override Keys MyHandledKey { get { return Keys.Down; } }

        protected override PointF DoChangeLocation(RectangleF rect, float overlap)
        {
            var center = rect.Center();
            // This mirrors the Up handler but adds the offset, so the same inputs move Y 200 to Y
            // 250.
            return new PointF(center.X, center.Y + Convert.ToInt32(rect.Height * overlap));
        }
    }
}
