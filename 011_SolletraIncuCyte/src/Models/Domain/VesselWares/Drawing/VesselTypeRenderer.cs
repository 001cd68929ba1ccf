/*
 * Paints a multi-well vessel and its overlays with GDI+, in vessel coordinates supplied by an
 * IVesselGeometryProvider. A caller maps the vessel bounds onto a control with
 * SetupGraphicsCoords, which sets the Graphics transform, and then calls Draw, which fills the
 * vessel outline, writes the row letters and column numbers, and paints every well. Scan pattern
 * overlays, selection highlights and the image viewport are drawn afterwards on the same Graphics
 * and rely on that transform. The abstract base holds the color and fill settings and shared
 * helpers, while WellVesselTypePainter implements hit testing and drawing for grids of circular or
 * rectangular wells.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselWares.Drawing {
    using Solletra.IncuCyte.Drawing;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;

    /// <summary>
    /// Base for vessel painters: subclasses supply hit testing and the drawing of the vessel,
    /// wells, selection and scan patterns, while this class keeps the color and fill settings those
    /// overrides read.
    /// </summary>
    public abstract class VesselTypePainter {
        /// <summary>
        /// Every painter starts with the VesselType default scan pattern and swell colors, and
        /// callers may change them afterwards through the setters.
        /// </summary>
        public VesselTypePainter() {
            this.ScanPatternColor = VesselType.DefaultScanPatternColor;
            this.ScanPatternOutlineColor = VesselType.DefaultScanPatternOutlineColor;
            this.SwellFillColor = VesselType.DefaultSwellFillColor;
            this.SwellOutlineColor = VesselType.DefaultSwellOutlineColor;
        }

        public abstract Swell PointFToSwell(PointF p, IVesselGeometryProvider geometryProvider);

        public abstract void Draw(
            Graphics graphics,
            Color vesselColor,
            Color outlineColor,
            Color labelColor,
            IVesselGeometryProvider geometryProvider);

        /// <summary>
        /// Called by DrawScanPattern once per swell of the pattern, with available set to false
        /// when the swell is not in the caller's available set.
        /// </summary>
        protected abstract void DrawScanPatternImageableArea(
            Graphics g,
            Swell swell,
            bool available,
            SizeF drawingOrientedImageSize,
            IEnumerable<PointF> imagesSites,
            IVesselGeometryProvider geometryProvider);

        public Color ScanPatternColor { get; set; }

        public Color ScanPatternOutlineColor { get; set; }

        public Color SwellFillColor { get; set; }

        public Color SwellOutlineColor { get; set; }

        public abstract void DrawForWholeWellAcquisitionType(
            Graphics g,
            ScanPattern scanPattern,
            IEnumerable<Swell> availableSwells,
            bool drawTransparent,
            IVesselGeometryProvider geometryProvider);

        public abstract void DrawSwell(
            Graphics g,
            Swell swell,
            Color color,
            IVesselGeometryProvider geometryProvider);

        public abstract void DrawSwell(
            Graphics g,
            Swell swell,
            Color brushColor,
            Color penColor,
            IVesselGeometryProvider geometryProvider);

        public abstract void DrawAllWellSelection(
            Graphics g,
            Swell selectedSector,
            Color selectedSectorColor,
            IVesselGeometryProvider geometryProvider);

        /// <summary>
        /// Read by Draw overrides only when VesselFillType selects the matching fill; a null value
        /// leaves the solid color in use.
        /// </summary>
        public GradientBrushSettings VesselBrushSettings { get; set; }

        public HatchBrushSettings HatchBrushSettings { get; set; }

        public VesselTypeFillType VesselFillType { get; set; }

        public Bitmap VesselTextureBitmap { get; set; }

        public Color WellBrushColor { get; set; }

        /// <summary>
        /// Creates the pen and brush pair for scan pattern overlays from the current scan pattern
        /// colors; callers dispose it with using once drawing ends.
        /// </summary>
        public VesselScanPatternDrawingToolsSetup GetDrawingToolsSetup(bool transparent = false) {
            return new VesselScanPatternDrawingToolsSetup(this.ScanPatternOutlineColor, this.ScanPatternColor, transparent);
        }

        /// <summary>
        /// Divides the requested size by a row-count factor, so with 8 rows a size of 10 gives a 5
        /// point Arial font; the caller owns and disposes the font.
        /// </summary>
        protected Font GetLegendFont(float val, int numRows) {
            return new Font("Arial", val / this.FontReducer(numRows));
        }

        /// <summary>
        /// Maps the number of rows to a divisor: 2 rows give 10, 3 give 6, 4 give 4, 6 give 3, and
        /// 8 or any other count give 2.
        /// </summary>
        private float FontReducer(int numRows) {
            switch (numRows) {
                case 2: return 10F;
                case 3: return 6F;
                case 4: return 4F;
                case 6: return 3F;
                case 8: return 2F;
                default:
                    return 2F;
            }
        }

        /// <summary>
        /// Writes a letter beside each row and a number above each column, measured from the grid's
        /// top-left Offset in vessel coordinates.
        /// </summary>
        public virtual void DrawSwellLegend(Graphics g, Color labelColor, IVesselGeometryProvider geometryProvider) {
            var gridBorderVirtual = geometryProvider.Offset;

            g.Transform.TransformPoints(new[] { gridBorderVirtual });

            var virtualSwellGridSize = geometryProvider.VirtualSwellGridSize;

            // Reduced size: the gap between the grid edge and the clip edge, times the row factor,
            // halved and capped at one grid cell; a gap of 2 with 8 rows gives 2 * 2 / 2 = 2.
            var yFontSizeFactored = Math.Min(
                Math.Abs(gridBorderVirtual.Y - g.ClipBounds.Y) * this.FontReducer(geometryProvider.SizeInSwells.Height) / 2,
                virtualSwellGridSize.Height);

            // The full cell height is used when a label of that height fits above the grid inside
            // the clip bounds, otherwise the reduced size; this size sets the column number font.
            var yFontSize = gridBorderVirtual.Y - virtualSwellGridSize.Height < g.ClipBounds.Y
                ? yFontSizeFactored
                : virtualSwellGridSize.Height;

            var xFontSizeFactored = Math.Min(
                Math.Abs(gridBorderVirtual.X - g.ClipBounds.X) * this.FontReducer(geometryProvider.SizeInSwells.Height) / 2,
                virtualSwellGridSize.Width);

            // Same choice on the horizontal axis; this size sets the font of the row letters
            // placed left of the grid.
            var xFontSize = gridBorderVirtual.X - virtualSwellGridSize.Width < g.ClipBounds.X
                ? xFontSizeFactored
                : virtualSwellGridSize.Width;

            using (var metrixFont = this.GetLegendFont(xFontSize, geometryProvider.SizeInSwells.Height))
            using (var numFont = this.GetLegendFont(yFontSize, geometryProvider.SizeInSwells.Height))
            using (var labelBrush = new SolidBrush(labelColor)) {
                for (var i = 0; i < geometryProvider.SizeInSwells.Height; i++) {
                    // Measuring a wide letter gives every row label the same width, so all letters
                    // are placed at the same offset left of the grid edge.
                    var rowSize = g.MeasureString("M", metrixFont);
                    // Row index 0 is labelled A and row index 2 is labelled C.
                    var letter = ((char)('A' + i)).ToString();
                    var x = gridBorderVirtual.X - rowSize.Width;
                    // Row pitch is swell height plus separation, and half the height left over by
                    // the text centers the letter vertically on the row.
                    var y = gridBorderVirtual.Y +
                       (float)(i * (geometryProvider.SwellSize.Height + geometryProvider.SwellSeparation.Height)) +
                       ((geometryProvider.SwellSize.Height - rowSize.Height) / 2f);
                    this.DrawSwellLegendString(g, letter, metrixFont, labelBrush, x, y);
                }

                for (var i = 0; i < geometryProvider.SizeInSwells.Width; i++) {
                    // Columns are numbered from 1, so column index 0 shows "1".
                    var columnNumber = (i + 1).ToString();
                    var columnSize = g.MeasureString(columnNumber, numFont);
                    // Centers each number over its column and places it directly above the grid by
                    // subtracting its height from the grid's top.
                    var x = gridBorderVirtual.X +
                       (float)(i * (geometryProvider.SwellSize.Width + geometryProvider.SwellSeparation.Width)) +
                       ((geometryProvider.SwellSize.Width - columnSize.Width) / 2f);
                    var y = gridBorderVirtual.Y - columnSize.Height;
                    this.DrawSwellLegendString(g, columnNumber, numFont, labelBrush, x, y);
                }
            }
        }

        /// <summary>
        /// Draws one legend label, and if GDI+ throws, rethrows the error wrapped with the string,
        /// font and position so the failure can be traced.
        /// </summary>
        public void DrawSwellLegendString(
            Graphics g,
            string s,
            Font font,
            SolidBrush brush,
            float x,
            float y) {
            try {
                g.DrawString(s, font, brush, x, y);
            }
            catch (Exception e1) {
                // If building the wrapper itself fails, that error is only traced and the original
                // exception is rethrown unchanged.
                Exception err = null;
                try {
                    var extendedInformation =
                        $"String: {s}, Font: {font.Name}, FontSize: {font.Size}, X: {x}, Y: {y}";
                    err = new DrawSwellLegendDrawStringException(e1, extendedInformation);
                }
                catch (Exception e2) {
                    SnTrace.WriteLine(e2);
                }

                if (err != null) {
                    throw err;
                }

                throw;
            }
        }

        /// <summary>
        /// Sets a transform that maps the vessel's unscaled bounds into the destination rectangle,
        /// keeping the aspect ratio and leaving a margin, and returns the area used in device
        /// pixels.
        /// </summary>
        public RectangleF SetupGraphicsCoords(Graphics g, Rectangle destinationRect, RectangleF vesselBoundsUnscaled) {
            var theRestrictedBounds = vesselBoundsUnscaled;
            // Subtracting 10 and 11 pixels reserves a margin around the drawing.
            var drectSize = new SizeF(destinationRect.Width - 10, destinationRect.Height - 11);

            // The tighter side decides the scale: bounds 100x50 in a 110x111 destination give a
            // 100x100 area, and since the bounds ratio 0.5 is below 1, the height shrinks to 50.
            if (theRestrictedBounds.Height / theRestrictedBounds.Width < drectSize.Height / drectSize.Width) {
                drectSize.Height = (drectSize.Width * theRestrictedBounds.Height) / theRestrictedBounds.Width;
            }
            else {
                drectSize.Width = (theRestrictedBounds.Width * drectSize.Height) / theRestrictedBounds.Height;
            }

            // Centers the scaled area with a 4 pixel offset: for destination width 110 and area
            // width 100, x is 4 + (110 - 1 - 100) / 2 = 8.5.
            var vesselTopLeft = new PointF(
                4 + ((destinationRect.Width - 1 - drectSize.Width) / 2), 4 + ((destinationRect.Height - drectSize.Height) / 2));
            // The three points are the images of the bounds' top-left, top-right and bottom-left
            // corners, which defines a scale plus translation with no rotation.
            g.Transform = new Matrix(
                theRestrictedBounds,
                new[] {
                    vesselTopLeft,
                    new PointF(drectSize.Width + vesselTopLeft.X, vesselTopLeft.Y),
                    new PointF(vesselTopLeft.X, drectSize.Height + vesselTopLeft.Y)
                });
            return new RectangleF(vesselTopLeft, drectSize);
        }

        /// <summary>
        /// Shortcut that draws with a black outline and black labels.
        /// </summary>
        public void Draw(Graphics graphics, Color vesselColor, IVesselGeometryProvider geometryProvider) {
            this.Draw(graphics, vesselColor, Color.Black, Color.Black, geometryProvider);
        }

        /// <summary>
        /// Does nothing when there is no scan pattern; a null availableSwells marks every swell of
        /// the pattern as available.
        /// </summary>
        public void DrawScanPattern(
            Graphics g,
            ScanPattern scanPattern,
            IEnumerable<Swell> availableSwells,
            SizeF drawingOrientedImageSize,
            IEnumerable<PointF> imagesSites,
            IVesselGeometryProvider geometryProvider) {
            if (scanPattern == null) {
                return;
            }

            foreach (var swell in scanPattern.Swells) {
                this.DrawScanPatternImageableArea(g, swell, availableSwells == null || availableSwells.Contains(swell), drawingOrientedImageSize, imagesSites, geometryProvider);
            }
        }

        /// <summary>
        /// Empty by default, so painters without a separate grid draw nothing here.
        /// </summary>
        public virtual void DrawSwellGrid(Graphics g, IVesselGeometryProvider geometryProvider) {
        }

        /// <summary>
        /// Fills and then outlines one image rectangle centered on pt, so the outline stays on top
        /// of the fill.
        /// </summary>
        protected virtual void DrawScanPatternImage(Graphics g, Pen pen, Brush brush, PointF pt,
            SizeF imageSize_mm, ImageSite site) {
            g.FillRectangle(brush, pt.X - (imageSize_mm.Width / 2), pt.Y - (imageSize_mm.Height / 2),
                imageSize_mm.Width, imageSize_mm.Height);

            g.DrawRectangle(pen, pt.X - (imageSize_mm.Width / 2), pt.Y - (imageSize_mm.Height / 2), imageSize_mm.Width,
                imageSize_mm.Height);
        }

        /// <summary>
        /// Draw the ImageViewportRectangle
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="point">TopLeftCorner</param>
        /// <param name="ImageViewport">RectangleF</param>
        public void DrawImageViewportRectangle(Graphics g, PointF point, RectangleF ImageViewport) {
            // The pen is 0.2 wide in vessel units, and the fill at alpha 180 lets what lies
            // beneath show through.
            using (var pen = new Pen(IncuCyteConstants.BirdseyeOutlineColor, 0.2f)) {
                using (var brush = new SolidBrush(
                    Color.FromArgb(180, IncuCyteConstants.BirdseyeColor))) {
                    using (var transformMatrix = new Matrix()) {
                        transformMatrix.Translate(point.X, point.Y);
                        // Shrinks the rectangle by half the pen width on each side so the stroke
                        // stays inside the original area, keeping at least 0.25 per side so a tiny
                        // viewport stays visible.
                        ImageViewport = new RectangleF(ImageViewport.X + pen.Width / 2,
                            ImageViewport.Y + pen.Width / 2, Math.Max(ImageViewport.Width - pen.Width, 0.25f),
                            Math.Max(ImageViewport.Height - pen.Width, 0.25f));

                        // The rectangle is built in viewport-local coordinates and then moved by
                        // point through the path's transform.
                        using (var alex = new GraphicsPath()) {
                            alex.AddRectangle(ImageViewport);
                            alex.Transform(transformMatrix);
                            g.FillPath(brush, alex);
                            g.DrawPath(pen, alex);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Painter for vessels that hold a grid of wells, circular or rectangular depending on the
    /// geometry provider.
    /// </summary>
    public class WellVesselTypePainter : VesselTypePainter {
        public WellVesselTypePainter() {
            this.WellBrushColor = WellVesselType.DefaultWellBrushColor;
            this.WellPenColor = WellVesselType.DefaultWellOutlineColor;
        }

        /// <summary>
        /// Hit-tests p against each well's cell, widened by half the separation on each side so the
        /// gaps between wells also count; returns null when p lies outside every cell.
        /// </summary>
        public override Swell PointFToSwell(PointF p, IVesselGeometryProvider geometryProvider) {
            for (var x = 0; x < geometryProvider.SizeInSwells.Width; x++) {
                for (var y = 0; y < geometryProvider.SizeInSwells.Height; y++) {
                    // Example: offset 10, swell width 6 and separation 2 put column 1's cell at 10
                    // + 8 - 1 = 17, spanning 8 units to 25.
                    var swellLocation = new PointF(
                        geometryProvider.Offset.X + (x * (geometryProvider.SwellSize.Width + geometryProvider.SwellSeparation.Width)) -
                        (geometryProvider.SwellSeparation.Width / 2),
                        geometryProvider.Offset.Y + (y * (geometryProvider.SwellSize.Height + geometryProvider.SwellSeparation.Height)) -
                        (geometryProvider.SwellSeparation.Height / 2));
                    var r = new RectangleF(
                        swellLocation,
                        new SizeF(
                            geometryProvider.SwellSize.Width + geometryProvider.SwellSeparation.Width,
                            geometryProvider.SwellSize.Height + geometryProvider.SwellSeparation.Height));

                    // For circular wells the cell is tested as an ellipse, so the corners of the
                    // cell match no well.
                    if (geometryProvider.IsSwellCircular) {
                        using (var gp = new GraphicsPath()) {
                            gp.AddEllipse(r);
                            if (gp.IsVisible(p)) {
                                // The first argument is the index along the height and the second
                                // the index along the width, the same order Draw uses.
                                return new Swell(y, x);
                            }
                        }
                    }
                    else {
                        if (r.Contains(p)) {
                            return new Swell(y, x);
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Paints the vessel body, then the legend, then every well, in that order so the wells are
        /// not covered.
        /// </summary>
        public override void Draw(
            Graphics graphics,
            Color solidColor,
            Color outlineColor,
            Color labelColor,
            IVesselGeometryProvider geometryProvider) {
            Pen vesselPen = null;
            Brush vesselBrush = null;

            try {
                var r = geometryProvider.Bounds;

                vesselPen = new Pen(outlineColor, 1);
                vesselBrush = new SolidBrush(solidColor);
                // A gradient, hatch or texture fill replaces the solid brush only when its
                // settings are present; otherwise the solid color stays.
                if (this.VesselFillType == VesselTypeFillType.Gradient && this.VesselBrushSettings != null) {
                    vesselBrush = this.VesselBrushSettings.GetBrush(r);
                }
                else if (this.VesselFillType == VesselTypeFillType.Hatch && this.HatchBrushSettings != null) {
                    vesselBrush = this.HatchBrushSettings.GetBrush();
                }
                else if (this.VesselFillType == VesselTypeFillType.Texture && this.VesselTextureBitmap != null) {
                    // A texture is drawn as an image over the bounds and leaves no brush, so the
                    // outer vertices are not drawn by the call below.
                    graphics.DrawImage(this.VesselTextureBitmap, r);
                    vesselBrush = null;
                }

                // Packed view always uses the fixed packed background, whichever fill type is set.
                if (geometryProvider.IsPackedView) {
                    vesselBrush = new SolidBrush(IncuCyteConstants.DeepView.PackedModeBackgroundColor);
                }

                if (vesselBrush != null) {
                    geometryProvider.OuterVertices.Draw(graphics, vesselBrush, vesselPen, true, false);
                }

                this.DrawSwellLegend(graphics, labelColor, geometryProvider);

                // Wells use their own brush color and a 0.1 pen, independent of the vessel colors
                // passed in.
                vesselBrush = new SolidBrush(this.WellBrushColor);
                vesselPen = new Pen(this.WellPenColor, 0.1f);

                for (var i = 0; i < geometryProvider.SizeInSwells.Width; i++) {
                    for (var j = 0; j < geometryProvider.SizeInSwells.Height; j++) {
                        this.DrawWell(graphics, new Swell(j, i), vesselBrush, vesselPen, geometryProvider);
                    }
                }
            }
            finally {
                // Disposes the brush and pen held last, even if drawing throws.
                if (vesselBrush != null) {
                    vesselBrush.Dispose();
                }

                if (vesselPen != null) {
                    vesselPen.Dispose();
                }
            }
        }

        public Color WellPenColor { get; set; }

        /// <summary>
        /// Draws nothing in packed view; otherwise draws the well at its swell size around the
        /// center given by the geometry provider.
        /// </summary>
        protected virtual void DrawWell(Graphics g, Swell well, Brush brush, Pen pen, IVesselGeometryProvider geometryProvider) {
            if (geometryProvider.IsPackedView) {
                return;
            }

            var center = geometryProvider.SwellToPointF(well);
            var r = new RectangleF(
                center.X - (geometryProvider.SwellSize.Width / 2),
                center.Y - (geometryProvider.SwellSize.Height / 2),
                geometryProvider.SwellSize.Width,
                geometryProvider.SwellSize.Height);

            if (geometryProvider.IsSwellCircular) {
                g.FillEllipse(brush, r);
                g.DrawEllipse(pen, r);
            }
            else {
                g.FillRectangle(brush, r);
                g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            }
        }

        /// <summary>
        /// Highlights one well with a half-transparent fill and a black 0.4 outline, clipped to the
        /// vessel's inner outline.
        /// </summary>
        public override void DrawAllWellSelection(
            Graphics g,
            Swell swell,
            Color brushColor,
            IVesselGeometryProvider geometryProvider) {
            if (swell == null) {
                return;
            }

            float x1, y1, width, height;
            var center = geometryProvider.SwellToPointF(swell);
            x1 = (float)(center.X - (geometryProvider.SwellSize.Width / 2.0));
            y1 = (float)(center.Y - (geometryProvider.SwellSize.Height / 2.0));
            // width and height hold the right and bottom edges, so the rectangle below gets the
            // well's top-left corner and its size.
            width = x1 + geometryProvider.SwellSize.Width;
            height = y1 + geometryProvider.SwellSize.Height;
            // The previous clip is kept so later drawing is not restricted to the vessel interior;
            // it is restored at the end.
            var previousClip = g.Clip;
            using (new SolidBrush(brushColor)) {
                using (var gpath = geometryProvider.InnerVertices.ToGraphicsPath()) {
                    using (var clip = new Region(gpath)) {
                        g.Clip = clip;
                        var r =
                            new RectangleF(Math.Min(x1, width), Math.Min(y1, height), Math.Abs(x1 - width), Math.Abs(y1 - height));
                        new SolidBrush(brushColor);
                        // Alpha 128 keeps the well's own drawing visible under the highlight.
                        var brush = new SolidBrush(Color.FromArgb(128, brushColor.R, brushColor.G, brushColor.B));
                        if (geometryProvider.IsSwellCircular) {
                            g.FillEllipse(brush, r);
                            g.DrawEllipse(new Pen(Color.Black, 0.4f), r);
                        }
                        else {
                            g.FillRectangle(brush, r);
                            g.DrawRectangle(new Pen(Color.Black, 0.4f), r.X, r.Y, r.Width, r.Height);
                        }
                    }
                }
            }

            g.Clip = previousClip;
        }

        /// <summary>
        /// Uses dark gray as the default outline color.
        /// </summary>
        public override void DrawSwell(Graphics g, Swell s, Color color, IVesselGeometryProvider geometryProvider) {
            this.DrawSwell(g, s, color, Color.DarkGray, geometryProvider);
        }

        /// <summary>
        /// Ignores a null swell; the pen and brush live only for this one well.
        /// </summary>
        public override void DrawSwell(Graphics g, Swell s, Color brushColor, Color penColor,
            IVesselGeometryProvider geometryProvider) {
            if (s == null) {
                return;
            }

            using (var pen = new Pen(penColor, 0.1f)) {
                using (var brush = new SolidBrush(brushColor)) {
                    this.DrawWell(g, s, brush, pen, geometryProvider);
                }
            }
        }

        /// <summary>
        /// Draws each image site of an available well, with site positions given as offsets from
        /// the well center.
        /// </summary>
        protected override void DrawScanPatternImageableArea(
            Graphics g,
            Swell well,
            bool available,
            SizeF drawingOrientedImageSize,
            IEnumerable<PointF> imageSites,
            IVesselGeometryProvider geometryProvider) {
            if (!available) {
                return;
            }

            using (var scanPatternPens = this.GetDrawingToolsSetup(false)) {
                // Sets bicubic interpolation on the shared Graphics, and the setting remains after
                // this call.
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                var center = geometryProvider.SwellToPointF(well);
                // The site index follows the enumeration order of imageSites, starting at 0.
                var siteIndex = 0;
                foreach (var localCoordsPt in imageSites) {
                    var ptt = new PointF(localCoordsPt.X + center.X, localCoordsPt.Y + center.Y);
                    this.DrawScanPatternImage(g, scanPatternPens.Pen, scanPatternPens.Brush, ptt, drawingOrientedImageSize,
                        new ImageSite(well, new SwellSite(siteIndex)));
                    siteIndex++;
                }
            }
        }

        /// <summary>
        /// Calls to this method are removed from builds without DEBUG; it draws a 10 by 10 grid of
        /// ellipses, each a tenth of the image size, over one image footprint.
        /// </summary>
        [Conditional("DEBUG")]
        private void DrawTestPattern(Graphics g, PointF pt, SizeF imageSize_mm) {
            var size = new Size(3, 3);
            var w = imageSize_mm.Width / 10.0f;
            var h = imageSize_mm.Height / 10.0f;
            var x = pt.X - (imageSize_mm.Width / 2);
            var y = pt.Y - (imageSize_mm.Height / 2);
            using (new HatchBrush(HatchStyle.DiagonalBrick, Color.Red, Color.Transparent)) {
                for (var i = 0; i < 10; i++) {
                    for (var j = 0; j < 10; j++) {
                        var r = new RectangleF(x + (w * i), y + (h * j), w, h);
                        using (var pencil = new Pen(Color.Black, 0.0001f)) {
                            g.DrawEllipse(pencil, r);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills and outlines whole wells of the pattern instead of individual image sites;
        /// drawTransparent is passed on to the tool setup.
        /// </summary>
        public override void DrawForWholeWellAcquisitionType(
            Graphics g,
            ScanPattern scanPattern,
            IEnumerable<Swell> availableSwells,
            bool drawTransparent,
            IVesselGeometryProvider geometryProvider) {
            if (scanPattern == null) {
                return;
            }

            using (var scanPatternPens = this.GetDrawingToolsSetup(drawTransparent)) {
                foreach (var s in scanPattern.Swells) {
                    if (availableSwells == null || availableSwells.Contains(s)) {
                        var r = geometryProvider.SwellToRectangleF(s);
                        if (geometryProvider.IsSwellCircular) {
                            g.FillEllipse(scanPatternPens.Brush, r);
                            g.DrawEllipse(scanPatternPens.Pen, r);
                        }
                        else {
                            g.FillRectangle(scanPatternPens.Brush, r);
                            g.DrawRectangle(scanPatternPens.Pen, r.X, r.Y, r.Width, r.Height);
                        }
                    }
                }
            }
        }
    }

}
