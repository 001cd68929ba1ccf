using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Win.PlateMaps
{
    /// <summary>
    /// A connected group of wells that share identical well data, plus helpers that pick one
    /// rectangle inside it for the label.
    /// </summary>
    public class ReplicateBounds
    {
        static PointF CenterOfMass(IEnumerable<Point> points)
        {
            int length = points.Count();
            if (length == 0)
            {
                return PointF.Empty;
            }

            float x = points.Select(p => p.X).Sum() / (float)length;
            float y = points.Select(p => p.Y).Sum() / (float)length;

            return new PointF(x, y);
        }

        public List<Point> InvolvedPoints = new List<Point>();

        /// <summary>
        /// Every cell of rect must be in points; an empty rect passes trivially. Cost is area times
        /// points.Count.
        /// </summary>
        public static bool ConfirmRectangle(List<Point> points, Rectangle rect)
        {
            for (int i = rect.Top; i < rect.Bottom; i++)
            {
                for (int j = rect.Left; j < rect.Right; j++)
                {
                    if (!points.Contains(new Point(j, i)))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        static float LengthSq(SizeF s)
        {
            return s.Width * s.Width + s.Height * s.Height;
        }

        /// <summary>
        /// Larger area wins outright; on equal area the rectangle whose centre is nearer the
        /// group's centre of mass wins. A tie in distance keeps the existing one.
        /// </summary>
        static bool RectangleIsBetter(Rectangle toEvaluate, Rectangle existing, PointF centerOfMass)
        {
            if (toEvaluate.Width * toEvaluate.Height > existing.Width * existing.Height)
            {
                return true;
            }

            if (toEvaluate.Width * toEvaluate.Height < existing.Width * existing.Height)
            {
                return false;
            }

            //Both rectangles have same area - prefer the rectangle with a center of mass closer to the rep's center of mass
            //While this decision is arbitrary, we do want similar areas to create consistent, clean rectangles - and
            //we can't make a 'good' rectangle by using the left-most and bottom-most position

            PointF epsolon = existing.Location;

            // Zero-size rectangles (such as Rectangle.Empty) use their location as centre.
            if (existing.Width > 0)
            {
                epsolon.X += existing.Width / 2f;
            }

            if (existing.Height > 0)
            {
                epsolon.Y += existing.Height / 2f;
            }

            PointF epsliney = toEvaluate.Location;

            if (toEvaluate.Width > 0)
            {
                epsliney.X += toEvaluate.Width / 2f;
            }

            if (toEvaluate.Height > 0)
            {
                epsliney.Y += toEvaluate.Height / 2f;
            }

            SizeF delta1 = new SizeF(epsolon.X - centerOfMass.X, epsolon.Y - centerOfMass.Y);
            SizeF delta2 = new SizeF(epsliney.X - centerOfMass.X, epsliney.Y - centerOfMass.Y);

            return LengthSq(delta2) < LengthSq(delta1);
        }

        /// <summary>
        /// For each start point, grows down and right to bound the candidates, then checks smaller
        /// widths. Returns Rectangle.Empty when points is empty. Bounds is assumed to start at
        /// zero.
        /// </summary>
        public static Rectangle FindLargestContiguousRectangle(List<Point> points, Rectangle bounds)
        {
            PointF centerOfMass = CenterOfMass(points);

            Rectangle largestFit = Rectangle.Empty;

            foreach (Point point in points)
            {
                int bt = point.Y + 1;

                // bt ends one past the last contiguous cell below; for a column of 3 starting at
                // Y=2, bt=5.
                for (; bt < bounds.Height && points.Contains(new Point(point.X, bt)); bt++)
                {
                    //Not much to do here!
                }

                int br = point.X + 1;

                for (; br < bounds.Width && points.Contains(new Point(br, point.Y)); br++)
                {
                    //Not much to do here!
                }

                for (int y = bt - 1; y >= point.Y; y--)
                {
                    //If this is the widest possible option here, explore further.  Otherwise, move on.
                    var quickRect = new Rectangle(point, new Size(br - point.X, y - point.Y + 1));

                    // The full-width rectangle is the best this height can give, so if it cannot
                    // win, narrower ones cannot either.
                    if (!RectangleIsBetter(quickRect, largestFit, centerOfMass))
                    {
                        continue;
                    }

                    //Much slower, need to confirm which is the largest rectangle that fits
                    for (int x = br - 1; x >= point.X; x--)
                    {
                        var extHeight = y - point.Y + 1;
                        var extWidth = x - point.X + 1;
                        var rect = new Rectangle(point, new Size(extWidth, extHeight));

                        // The cheap area comparison runs first so the costly containment check
                        // only runs for possible winners.
                        if (RectangleIsBetter(rect, largestFit, centerOfMass) && ConfirmRectangle(points, rect))
                        {
                            largestFit = rect;
                        }
                    }
                }
            }

            return largestFit;
        }
    }
}
