/*
 * Extension methods for System.Drawing values: linear colour blending, Euclidean distance between
 * points, and rectangle and size arithmetic. AddBleed widens a region by a margin clipped to a
 * bounding size. RemoveBleedAndTranslateToOrigin then gives the original region's position inside
 * that widened region. The Inflate overloads grow rectangles per side and sizes symmetrically.
 */
using System;
using System.Drawing;

namespace Solletra.Drawing.Extensions
{
    public static class ColorExtensions
    {
        /// <summary>
        /// An amount of 1 gives color and 0 gives backColor; the result is opaque. With R 200 over
        /// R 100 at 0.25: 200*0.25 + 100*0.75 = 125.
        /// </summary>
        public static Color Blend(this Color color, Color backColor, double amount)
        {
            byte r = (byte)(color.R * amount + backColor.R * (1 - amount));
            byte g = (byte)(color.G * amount + backColor.G * (1 - amount));
            byte b = (byte)(color.B * amount + backColor.B * (1 - amount));
            return Color.FromArgb(r, g, b);
        }
    }


    public static class MeasurementsExtensions
    {
        #region Distance between points

        public static double Distance(this Point p, Point other)
        {
            return Math.Sqrt(Math.Pow(other.X - p.X, 2) + Math.Pow(other.Y - p.Y, 2));
        }

        public static double Distance(this PointF p, PointF other)
        {
            return Math.Sqrt(Math.Pow(other.X - p.X, 2) + Math.Pow(other.Y - p.Y, 2));
        }

        #endregion

        #region Rectangles with bleed

        /// <summary>
        /// Clipped to 0 at the top left and to boundingBox at the bottom right. For example,
        /// (5,5,10,10) with bleed 8 inside 20x20 gives x = y = 0 and width = min(20, 23) - 0 = 20.
        /// </summary>
        public static Rectangle AddBleed(this Rectangle source, int bleed, Size boundingBox)
        {
            // The simple calc, add/subtract bleed.
            var x = Math.Max(0, source.X - bleed);
            var y = Math.Max(0, source.Y - bleed);
            var width = Math.Min(boundingBox.Width, source.Right + bleed) - x;
            var height = Math.Min(boundingBox.Height, source.Bottom + bleed) - y;

            // But watch out for the right and bottom
            if (width + x > boundingBox.Width)
            {
                width = boundingBox.Width - x;
            }

            if (height + y > boundingBox.Height)
            {
                height = boundingBox.Height - y;
            }

            return new Rectangle(x, y, width, height);
        }

        public static Rectangle Inflate(
            this Rectangle source,
            int value)
        {
            return source.Inflate(valueLeft: value, valueTop: value, valueRight: value, valueBottom: value);
        }

        /// <summary>
        /// Each side moves on its own; the width grows by left plus right, so a 10-wide rectangle
        /// with 2 and 3 becomes 15 wide and starts 2 further left.
        /// </summary>
        public static Rectangle Inflate(
            this Rectangle source,
            int valueLeft,
            int valueTop,
            int valueRight,
            int valueBottom)
        {
            return new Rectangle(
                source.X - valueLeft,
                source.Y - valueTop,
                source.Width + valueLeft + valueRight,
                source.Height + valueTop + valueBottom);
        }

        public static Size Inflate(
            this Size source,
            int value)
        {
            return source.Inflate(
                valueWidth: value,
                valueHeight: value);
        }

        public static Size Inflate(
            this Size source,
            int valueWidth,
            int valueHeight)
        {
            // Each value is added twice, once per side: 10x10 inflated by 3 becomes 16x16,
            // matching the growth of Rectangle.Inflate(value).
            return new Size(
                source.Width + valueWidth * 2,
                source.Height + valueHeight * 2);
        }

        /// <summary>
        /// Keeps the original size and gives its offset inside the widened rectangle: a widened
        /// (2,3,20,20) with an original (10,10,4,4) yields (8,7,4,4).
        /// </summary>
        public static Rectangle RemoveBleedAndTranslateToOrigin(this Rectangle sourceWithBleed,
            Rectangle originalRectangleWithoutBleed)
        {
            var source = sourceWithBleed;
            var destination = originalRectangleWithoutBleed;

            var destinationLocation = new Point(destination.Location.X - source.Location.X, destination.Location.Y - source.Location.Y);
            var destinationSize = destination.Size;
            return new Rectangle(destinationLocation, destinationSize);
        }

        #endregion
    }
}
