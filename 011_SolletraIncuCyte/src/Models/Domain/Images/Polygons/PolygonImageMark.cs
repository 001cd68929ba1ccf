/*
 * Base for marks drawn as a PolygonMarkingShape held in _mark, which a subclass must set before
 * the mark is drawn or hit-tested. DrawMark maps the unit-scaled location into the viewport
 * without a flip and lets the shape draw itself at MarkSize_MM. Hit testing is handed to the
 * shape, which checks only its handles. A static helper converts a pixel position into a micron
 * offset from the image centre.
 */
using Solletra.Drawing;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Solletra;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Images.Polygons
{
    public abstract class PolygonImageMark : BaseImageMark
    {
        [Browsable(false)]
        public string Notes { get; set; }

        protected PolygonMarkingShape _mark;

        protected override void DrawMark(Graphics g, PointF imageLocation, bool selected, double zoomLevel, float unitsPerPixel, bool enabled, RectangleF fullImageRectPixels, RectanglePair imageViewportToScreenViewport, RectangleF crop)
        {
            // The flip flag is passed as false here, so no X/Y swap is applied when drawing.
            var mappedLoc = GetMappedLocation(imageLocation, false, imageViewportToScreenViewport);
            _mark.Draw(g, mappedLoc, zoomLevel, unitsPerPixel, selected, enabled, crop, this.MarkSize_MM);
        }

        protected override bool ContainsLocation(PointF mappedLocation)
        {
            return _mark.ContainsPoint(mappedLocation);
        }

        /// <summary>
        /// Converts the pixel location to microns, adds the site offset and then subtracts half the
        /// image size. For example, at 1 µm per pixel with a 100x100 image, offset (0,0) and pixel
        /// (60,40), the result is (10,-10).
        /// </summary>
        public static System.Drawing.PointF OffsetFromCenter_Microns(float micronsPerpixel, System.Drawing.SizeF imageSize_pixels, System.Drawing.PointF imageSiteOffset_microns, PointF pixelLocation)
        {
            var location_microns = new System.Drawing.PointF(pixelLocation.X * micronsPerpixel, pixelLocation.Y * micronsPerpixel);
            var size_microns = new System.Drawing.SizeF(imageSize_pixels.Width * micronsPerpixel, imageSize_pixels.Height * micronsPerpixel);
            var centerLocation_microns = new System.Drawing.PointF(imageSiteOffset_microns.X + location_microns.X, imageSiteOffset_microns.Y + location_microns.Y);
            System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix();
            matrix.Translate(-size_microns.Width / 2, -size_microns.Height / 2);
            System.Drawing.PointF[] newpoints = { centerLocation_microns };
            matrix.TransformPoints(newpoints);
            return newpoints[0];
        }

        public override string BuildTooltip()
        {
            // Polygon marks supply no tooltip text, so callers receive null.
            return null;
        }

        /// <summary>
        /// Throws if Swell has not been set.
        /// </summary>
        public string SwellDescription { get { return Swell.ToString(); } }

    }
}
