using System.Drawing;

namespace Solletra
{
    public static class RectangleCenterExtensions
    {
        public static Point Center(this Rectangle r)
        {
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        public static PointF Center(this RectangleF r)
        {
            return new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
        }
    }
}

namespace Solletra.Drawing
{
    /// <summary>
    /// Maps a point from one rectangle's space into another's, e.g. from image pixels (from) to
    /// screen pixels (to): the point keeps its relative place in the rectangle.
    /// </summary>
    public static class PointMapper
    {
        public static PointF MapPoint(PointF point, RectangleF from, RectangleF to)
        {
            return new PointF(to.X + (point.X - from.X) * to.Width / from.Width,
                              to.Y + (point.Y - from.Y) * to.Height / from.Height);
        }
    }
}
