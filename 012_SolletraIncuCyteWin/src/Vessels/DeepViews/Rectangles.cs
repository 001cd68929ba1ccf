/*
 * Extension helpers for per-axis arithmetic on Size and SizeF, and for centering one rectangle
 * inside another.
 */
using System;
using System.Drawing;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews
{
    public static class Rectangles
    {
        /// <summary>
        /// The integer version truncates on each axis and throws if the other size has a zero width
        /// or height. The float version yields infinity or NaN instead.
        /// </summary>
        public static Size DivideBy(this Size mine, Size other) => new Size(mine.Width / other.Width, mine.Height / other.Height);
        public static SizeF DivideBy(this SizeF mine, SizeF other) => new SizeF(mine.Width / other.Width, mine.Height / other.Height);
        public static int MaximumDimension(this Size mine) => Math.Max(mine.Width, mine.Height);
        public static float MaximumDimension(this SizeF mine) => Math.Max(mine.Width, mine.Height);
        public static float Diagonal(this SizeF mine) => Convert.ToSingle(Math.Sqrt(mine.Width*mine.Width + mine.Height*mine.Height));
        /// <summary>
        /// The root is rounded to the nearest integer and then returned as a float; for example,
        /// 3×4 gives 5.
        /// </summary>
        public static float Diagonal(this Size mine) => Convert.ToInt32(Math.Sqrt(mine.Width * mine.Width + mine.Height * mine.Height));
        public static Size MultiplyBy(this Size mine, int scalar) => new Size(mine.Width*scalar, mine.Height*scalar);
        public static Size AddTo(this Size mine, int scalar) => new Size(mine.Width + scalar, mine.Height + scalar);
        public static Size SubtractFrom(this Size mine, int scalar) => new Size(mine.Width - scalar, mine.Height - scalar);

        /// <summary>
        /// Returns the top-left point that centers other on mine. For example, mine (0,0,100,50)
        /// with other 20×10 gives (40,20); an odd difference is truncated.
        /// </summary>
        public static Point UpperLeftLocationWithEqualCenters(this Rectangle mine, Rectangle other)
        {
            return new Point(
                mine.Location.X + (mine.Width  - other.Width) /2,
                mine.Location.Y + (mine.Height - other.Height)/2 );
        }
    }
}
