using System.Drawing;

namespace Solletra.Drawing
{
    /// <summary>
    /// Maps one rectangle onto another, e.g. the visible part of an image (source, in image
    /// pixels) onto where it is drawn (destination, in screen pixels). Pairs with the same
    /// rectangles are equal.
    /// </summary>
    public class RectanglePair
    {
        public RectangleF SourceRect;

        public RectangleF DestinationRect;

        public override bool Equals(object obj)
        {
            return obj is RectanglePair other && SourceRect == other.SourceRect && DestinationRect == other.DestinationRect;
        }

        public override int GetHashCode()
        {
            return SourceRect.GetHashCode() ^ (DestinationRect.GetHashCode() * 31);
        }
    }

    /// <summary>
    /// The lower (Min) and upper (Max) of two points, e.g. where a row crosses a round well.
    /// </summary>
    public class PointFMaxMinPair
    {
        public PointF Max { get; set; }

        public PointF Min { get; set; }
    }
}
