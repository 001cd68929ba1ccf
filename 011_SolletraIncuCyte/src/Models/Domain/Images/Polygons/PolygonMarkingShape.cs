/*
 * Draws a polygon mark with a centre icon and four edge handles, and hit-tests against those
 * handles. Draw converts the mark size from millimetres to pixels and builds the subclass path. It
 * scales the path by zoom and centres it on the mapped location, then stores its bounds in
 * _mappedRect. Both the selected and unselected branches go through DrawDragHandle, which rebuilds
 * _mappedDragHandles from _mappedRect. ContainsPoint checks only those stored rectangles, so it
 * reflects the last Draw and finds nothing before the first one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using System.Drawing;
using Solletra;
using System.Drawing.Drawing2D;

namespace Solletra.IncuCyte.Models.Domain.Images.Polygons
{
    public abstract class PolygonMarkingShape
    {
        protected RectangleF _mappedRect;
        private PointF _placementOffset = new PointF(0, 0);
        /// <summary>
        /// This field is static, so every instance shares it and each Draw overwrites it with that
        /// mark's size.
        /// </summary>
        protected static RectangleF _markRect = new RectangleF(0, 0, 20, 20);
        protected const float _penWidth = 2;
        private const float _handleDiameter = 20;
        /// <summary>
        /// Holds the bounds of the centre icon and the four edge handles from the last draw, in
        /// mapped coordinates.
        /// </summary>
        private List<RectangleF> _mappedDragHandles = new List<RectangleF>();


        protected abstract float GetSelectionRotationAngleDegrees();
        protected abstract GraphicsPath CreateGraphicsPathAndDrawCustom(RectangleF rect);

        public void Draw(Graphics g, System.Drawing.PointF mappedLoc, double zoom, float unitsPerPixelMu, bool selected, bool enabled, RectangleF imageRect, SizeF markSizeMM)
        {
            var oldClip = g.Clip;
            using (Region r = new Region(imageRect))
            {
                // Drawing is clipped to the image rectangle; the previous clip is put back at the
                // end.
                g.Clip = r;

                // mark Size in mm
                float unitsPerMm = unitsPerPixelMu / 1000.0f;

                // unitsPerPixelMu / 1000 gives millimetres per pixel, so dividing by it yields
                // pixels. For example, 0.5 mm at 2 µm per pixel (0.002 mm) gives 250 pixels.
                float markSizeWidth = markSizeMM.Width / unitsPerMm;
                float markSizeHeight = markSizeMM.Height / unitsPerMm;
                _markRect = new RectangleF(0, 0, markSizeWidth, markSizeHeight);

                GraphicsPath path = CreateGraphicsPathAndDrawCustom(_markRect);

                Matrix matrix = new Matrix();
                // With the matrix's default order the path is scaled by zoom first and then
                // shifted, which centres it on mappedLoc. For example, a width of 250 px at zoom
                // 0.5 with mappedLoc.X of 400 spans X from 337.5 to 462.5.
                matrix.Translate(mappedLoc.X - markSizeWidth * (float)zoom / 2, mappedLoc.Y - markSizeHeight * (float)zoom / 2);
                matrix.Scale((float)zoom, (float)zoom);
                path.Transform(matrix);
                // The handle positions and the hit tests all derive from this rectangle.
                _mappedRect = path.GetBounds();

                Color markColor = IncuCyteConstants.ImageMarking.DefaultPrintingMarkColor;
                Color handleColor = Color.Gray;

                // Disabled marks are drawn with half-opaque colours (alpha 127).
                if (!enabled)
                {
                    markColor = Color.FromArgb(127, markColor);
                    handleColor = Color.FromArgb(127, handleColor);
                }

                this.DrawMark(g, path, markColor);

                // A selected mark gets its handles filled with a full-opacity red gradient; an
                // unselected one gets only their gold outlines.
                if (selected == true)
                {
                    this.DrawSelectedPrintingMark(g);
                }
                else
                {
                    this.DrawDragHandle(g, handleColor, enabled, selected);
                }

                g.Clip = oldClip;

            }
        }

        /// <summary>
        /// Subclasses can override this to draw the path differently; by default it strokes the
        /// path with a 2-pixel pen.
        /// </summary>
        protected virtual void DrawMark(Graphics g, GraphicsPath path, Color markColor)
        {
            using (var pen = new Pen(markColor, _penWidth))
            {
                g.DrawPath(pen, path);
            }
        }

        private void DrawDragHandle(Graphics g, Color handleColor, bool enabled, bool selected)
        {
            // Handle circles are 10 by 10, half of _handleDiameter. Each location below is a
            // top-left corner chosen so its circle is centred on the middle of one edge of
            // _mappedRect, in the order top, right, bottom, left.
            Rectangle r = new Rectangle(0, 0, (int)_handleDiameter / 2, (int)_handleDiameter / 2);
            var rightMiddle = _mappedRect.Right - _mappedRect.Width / 2 - r.Width / 2;
            var bottomMiddle = _mappedRect.Bottom - _mappedRect.Height / 2 - r.Height / 2;

            List<PointF> locs = new List<PointF>();
            locs.Add(new PointF(rightMiddle, _mappedRect.Top - r.Height / 2));
            locs.Add(new PointF(_mappedRect.Right - r.Width / 2, bottomMiddle));
            locs.Add(new PointF(rightMiddle, _mappedRect.Bottom - r.Height / 2));
            locs.Add(new PointF(_mappedRect.Left - r.Width / 2, bottomMiddle));

            // The list is recreated so the previous draw's handles are discarded. The centre icon
            // is added first, then the four circles, and hit tests check them in that order.
            _mappedDragHandles = new List<RectangleF>();

            this.DrawCenterMark(g);

            foreach (var loc in locs)
            {
                using (var matrix = new Matrix())
                {
                    var path2 = new GraphicsPath();
                    matrix.Translate(loc.X, loc.Y);
                    path2.AddEllipse(r);
                    path2.Transform(matrix);
                    _mappedDragHandles.Add(path2.GetBounds());
                    this.DrawIndividualHandle(path2, g, handleColor, enabled, selected);
                }
            }
        }

        /// <summary>
        /// Only selected handles are filled, with a gradient from handleColor to light gray. Every
        /// handle gets a 1-pixel gold outline, drawn at alpha 127 when disabled.
        /// </summary>
        private void DrawIndividualHandle(GraphicsPath path, Graphics g, Color handleColor, bool enabled, bool selected)
        {
            var wholeBounds = path.GetBounds();

            var liteColor = Color.LightGray;
            var goldColor = Color.LightGoldenrodYellow;
            if (!enabled)
            {
                handleColor = Color.FromArgb(127, handleColor);
                liteColor = Color.FromArgb(127, liteColor);
                goldColor = Color.FromArgb(127, goldColor);
            }

            if (selected)
            {
                using (var brush = new LinearGradientBrush(wholeBounds, handleColor, liteColor, 270, false))
                {
                    g.FillPath(brush, path);
                }
            }
            using (var liteGoldPen = new Pen(goldColor, 1f))
            {
                g.DrawPath(liteGoldPen, path);
            }
        }

        /// <summary>
        /// Draws two double-headed arrows crossing at the centre of the given bounds, one vertical
        /// and one horizontal.
        /// </summary>
        private void DrawDragImageIcon(Graphics g, RectangleF mappedInnerBounds, Color handleColor)
        {
            var center = new PointF(mappedInnerBounds.X + mappedInnerBounds.Width / 2, mappedInnerBounds.Y + mappedInnerBounds.Height / 2);
            using (var pen = new Pen(handleColor, 3.5f))
            {
                pen.StartCap = LineCap.ArrowAnchor;
                pen.EndCap = LineCap.ArrowAnchor;
                g.DrawLine(pen, center.X, mappedInnerBounds.Top, center.X, mappedInnerBounds.Bottom);
                g.DrawLine(pen, mappedInnerBounds.Left, center.Y, mappedInnerBounds.Right, center.Y);
            }
        }

        private void DrawSelectedPrintingMark(Graphics g)
        {
            this.DrawDragHandle(g, Color.Red, true, true);
        }

        private void DrawCenterMark(Graphics g)
        {
            // The centre icon is a square of _handleDiameter (20) around the centre of
            // _mappedRect. It is also registered as a hit-test handle, so the middle of the mark
            // can be grabbed.
            var centerMark = new PointF(_mappedRect.Right - _mappedRect.Width / 2, _mappedRect.Bottom - _mappedRect.Height / 2);
            var innerBounds = new RectangleF(centerMark.X - _handleDiameter / 2, centerMark.Y - _handleDiameter / 2, _handleDiameter, _handleDiameter);
            this.DrawDragImageIcon(g, innerBounds, Color.LightGoldenrodYellow);
            _mappedDragHandles.Add(innerBounds);
        }

        /// <summary>
        /// Returns the first stored handle containing the point, checking the centre icon first. As
        /// a side effect it records that handle's offset from the top-left of _mappedRect in
        /// _placementOffset. Any exception is written to SnTrace and treated as no hit.
        /// </summary>
        private RectangleF? GetHandleAtPoint(PointF point)
        {
            try
            {
                foreach (var handle in _mappedDragHandles)
                {
                    if (handle.Contains(point))
                    {
                        _placementOffset = new PointF(handle.Location.X - _mappedRect.X, handle.Location.Y - _mappedRect.Y);
                        return handle;
                    }
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// True only when the point lies in a handle circle or the centre icon, not anywhere inside
        /// the polygon outline.
        /// </summary>
        public bool ContainsPoint(PointF point)
        {
            return this.GetHandleAtPoint(point) != null;
        }
    }
}
