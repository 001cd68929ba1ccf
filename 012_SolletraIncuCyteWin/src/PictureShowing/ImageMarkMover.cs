/*
 * Computes where the cursor should go while a mark is dragged so that the mark stays inside the
 * image. It shifts the mark center by the cursor's travel since the drag point, pulls the center
 * onto a circle for circular swells, and clamps the mark's box to the image bounds. It then
 * returns the cursor position that keeps the original offset between cursor and center.
 */
using System;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;

namespace Solletra.IncuCyte.Win.PictureShowing
{
    public class ImageMarkMover
    {
        public static PointF CalculateBestLocation(PointF p, RectangleF scaledImageBounds,  bool isCircularSwellType, BaseImageMark mark, SizeF markSizePixels)
        {
            // Cursor travel since the drag started, measured from mark.DragLocation.
            var deltaX = p.X - mark.DragLocation.X;
            var deltaY = p.Y - mark.DragLocation.Y;

            // Example: Location (50,50), DragLocation (40,40) and p (45,42) give a travel of
            // (5,2), a center of (55,52) and a kept offset of (10,10).
            var bestMarkCenter = new PointF(mark.Location.X + deltaX, mark.Location.Y + deltaY);
            var intendedCursorDeltaFromMarkCenterX = bestMarkCenter.X - p.X;
            var intendedCursorDeltaFromMarkCenterY = bestMarkCenter.Y - p.Y;

            var markHeightHalf = markSizePixels.Height / 2.0f;
            var markWidthHalf = markSizePixels.Width / 2.0f;
            if ( isCircularSwellType )
            {
                // The circle is centered at half the bounds' width and height, with a radius of
                // half the width.
                bestMarkCenter = GetBestPointForCircularSwell(bestMarkCenter,
                                                              new PointF(scaledImageBounds.Width / 2.0f, scaledImageBounds.Height / 2.0f),
                                                              scaledImageBounds.Width / 2.0f);
            }

            var proposedMarkBounds = new RectangleF(bestMarkCenter.X - markSizePixels.Width / 2.0f, bestMarkCenter.Y - markSizePixels.Height / 2.0f, markSizePixels.Width,
                                                    markSizePixels.Height);

            // may need to center better
            if ( proposedMarkBounds.Left < scaledImageBounds.Left )
            {
                bestMarkCenter.X = scaledImageBounds.Left + markWidthHalf;
            }

            if ( proposedMarkBounds.Top < scaledImageBounds.Top )
            {
                bestMarkCenter.Y = scaledImageBounds.Top + markHeightHalf;
            }

            if ( proposedMarkBounds.Bottom > scaledImageBounds.Bottom )
            {
                bestMarkCenter.Y = scaledImageBounds.Bottom - markHeightHalf;
            }

            if ( proposedMarkBounds.Right > scaledImageBounds.Right )
            {
                bestMarkCenter.X = scaledImageBounds.Right - markWidthHalf;
            }

            // Example continued: if clamping moves the center to (55,40), the returned cursor is
            // (45,30), which keeps the (10,10) offset.
            p.X = bestMarkCenter.X - intendedCursorDeltaFromMarkCenterX;
            p.Y = bestMarkCenter.Y - intendedCursorDeltaFromMarkCenterY;

            return p;
        }

        // return closest point in the On the edge of the swell
        private static PointF GetBestPointForCircularSwell(PointF markCenter, PointF swellCenter, float swellRadius)
        {
            var deltaX = markCenter.X - swellCenter.X;
            var deltaY = markCenter.Y - swellCenter.Y;
            var distance = (float) Math.Sqrt(deltaX * deltaX + deltaY * deltaY);

            // A center inside or on the circle is returned unchanged. For a non-negative radius
            // this also avoids dividing by a zero distance at the circle's center.
            if ( distance <= swellRadius )
            {
                return markCenter;
            }

            // on the circumference at the closest point
            var x = swellCenter.X + deltaX / distance * swellRadius;
            // Scales the unit direction by the radius: a circle at (50,50) with radius 50 and a
            // mark at (150,50) gives (100,50).
            var y = swellCenter.Y + deltaY / distance * swellRadius;

            return new PointF(x, y);
        }
    }
}
