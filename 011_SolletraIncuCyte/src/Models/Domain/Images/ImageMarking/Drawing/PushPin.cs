/*
 * Draws a push-pin marker whose tip sits at a mapped image point. It has a tapered stem, a shaded
 * round head holding the mark's identifier, an optional label box beside the head and an optional
 * selection halo. Draw scales the pin to the viewport width and checks whether the unrotated pin
 * lies within one pin size of a viewport edge. If so, it rotates the whole pin about its tip so
 * the head leans back inward. Each draw records the axis-aligned bounds of the stem, head and
 * label, which ContainsPoint tests against.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Solletra.Drawing;
using Solletra.Drawing.Extensions;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageMarking.Drawing
{
    public class PushPin
    {
        
        /// <summary>
        /// Pin-local geometry has the tip at the origin and y growing downward. The head is a
        /// 30-unit circle spanning y -60 to -30, and the halo is 2 units larger on every side, at
        /// (-17, -62, 34, 34).
        /// </summary>
        private static RectangleF _pinHead = new RectangleF(-15f, -60f, 30f, 30f);
        private static RectangleF _haloEllipse = new RectangleF(_pinHead.X - 2, _pinHead.Y - 2, _pinHead.Width + 4, _pinHead.Height + 4);
        private static PointF _haloScale = new PointF((_pinHead.Width + 4) / _pinHead.Width, (_pinHead.Height + 4) / _pinHead.Height);
        private static PointF stemOrigin = new PointF(0, 0);
        /// <summary>
        /// The stem triangle runs from y -31 down to the tip, so it reaches 1 unit into the head
        /// and no gap shows between them.
        /// </summary>
        private static PointF stemUl = new PointF(-2.5f, -31);
        private static PointF stemUr = new PointF(2.5f, -31);
        private static PointF _labelTextLoc = new PointF(_pinHead.Width / 2f, 5f);
        private static PointF _reflectionLoc = new PointF(3, 0);
        private static SizeF _reflectionScale = new SizeF(3f, 6f);

        /// <summary>
        /// Device-space bounds of the last drawn head, stem and label, read by ContainsPoint.
        /// </summary>
        private RectangleF _pinHeadMappedRect;
        private RectangleF _stemMappedRect;
        private RectangleF _labelMappedRect;
        private Color _pinHeadColor;
        /// <summary>
        /// Draw creates this before DrawLabel runs, because label measuring and drawing both use
        /// it.
        /// </summary>
        private Font _labelFont;

        private Color _pinColor1 = IncuCyteConstants.ImageMarking.PinMainColor;
        private Color _pinColor2 = Color.WhiteSmoke;
        private Color _reflectionColor = Color.White;
        private Color _haloColor = Color.Gold;
        private Color _pinHeadShadeColor1 = Color.FromArgb(5, 123, 255);
        private Color _pinHeadShadeColor2 = Color.FromArgb(207, 230, 255);
        private int _reflectionOpacity = 255;

        public PushPin(Color color)
        {
            _pinHeadColor = color;
        }

        /// <summary>
        /// Maps the margins the pin lies in to a clockwise rotation about the tip: top-left 135,
        /// top-right -135, top 180, bottom-left 45, bottom-right -45, left 90, right -90, and 0
        /// otherwise. Bottom alone also gives 0, because the upright head already points inward.
        /// With viewport (0, 0, 1000, 800) at scale 2 and a tip at (20, 50), the pin bounds (-10,
        /// -72, 60, 122) lie above and left of the inner rectangle (60, 122, 880, 556), so the
        /// result is 135.
        /// </summary>
        private int ComputeRotationForCornerCases(RectangleF scaledPinBounds, RectangleF innerRect)
        {
            bool top = TopOutOfBounds(scaledPinBounds, innerRect);
            bool left = LeftOutOfBounds(scaledPinBounds, innerRect);
            bool right = RightOutOfBounds(scaledPinBounds, innerRect);
            bool bottom = BottomOutOfBounds(scaledPinBounds, innerRect);

            if (top)
            {
                if (left)
                {
                    return 135;
                }
                else if (right)
                {
                    return -135;
                }
                else
                {
                    return 180;
                }
            }
            else if (bottom)
            {
                if (left)
                {
                    return 45;
                }
                else if (right)
                {
                    return -45;
                }
            }
            else
            {
                if (left)
                {
                    return 90;
                }
                else if (right)
                {
                    return -90;
                }
            }

            return 0;
        }

        /// <summary>
        /// Shrinks the viewport by one pin width on the left and right and by one pin height on the
        /// top and bottom, giving the margin strips used by the out-of-bounds tests.
        /// </summary>
        private RectangleF ComputeInnerRectangle(RectangleF imageRect, RectangleF scaledPin)
        {
            return new RectangleF()
            {
                X = imageRect.X + scaledPin.Width,
                Y = imageRect.Y + scaledPin.Height,
                Width = imageRect.Width - (scaledPin.Width * 2),
                Height = imageRect.Height - (scaledPin.Height * 2),
            };
        }

        /// <summary>
        /// Returns the unrotated pin's device bounds. The 30 x 61 local box is the head plus the
        /// 31-unit stem, with its bottom center on the tip. Translate followed by Scale on a Matrix
        /// applies the scale first, so the box is scaled and then moved to the tip: at scale 2, a
        /// tip at (20, 50) gives (-10, -72, 60, 122).
        /// </summary>
        private RectangleF ComputeScaledPin(float scale, PointF mappedLocation)
        {
            SizeF scaledPinSize = new SizeF(_pinHead.Width, _pinHead.Height + Math.Abs(stemUl.Y - stemOrigin.Y));

            PointF scaledPinTopLeft = new PointF(-scaledPinSize.Width / 2f, -scaledPinSize.Height);
            RectangleF scaledPin = new RectangleF(scaledPinTopLeft, scaledPinSize);
            using (var path = new GraphicsPath())
            {
                path.AddRectangle(scaledPin);
                using (var matrix = new Matrix())
                {
                    matrix.Translate(mappedLocation.X, mappedLocation.Y);
                    matrix.Scale(scale, scale);
                    path.Transform(matrix);
                }

                RectangleF scaledPinBounds = path.GetBounds();
                return scaledPinBounds;
            }
        }

        /// <summary>
        /// Each of these tests is true only when the whole pin lies past that side of the inner
        /// rectangle, that is, in the margin strip or beyond the viewport.
        /// </summary>
        private bool TopOutOfBounds(RectangleF scaledPinBounds, RectangleF innerRect)
        {
            return scaledPinBounds.Bottom < innerRect.Top;
        }

        private bool LeftOutOfBounds(RectangleF scaledPinBounds, RectangleF innerRect)
        {
            return scaledPinBounds.Right < innerRect.Left;
        }

        private bool RightOutOfBounds(RectangleF scaledPinBounds, RectangleF innerRect)
        {
            return scaledPinBounds.Left > innerRect.Right;
        }

        private bool BottomOutOfBounds(RectangleF scaledPinBounds, RectangleF innerRect)
        {
            return scaledPinBounds.Top > innerRect.Bottom;
        }

        public void Draw(Graphics g, PointF mappedLocation, string countingMarkID, bool drawLabels, string labelText, bool selected, bool enabled, RectangleF imageRect, RectangleF viewport)
        {
            // Sizes the head to 6% of the viewport width, capped at twice its natural size. An
            // 800-wide viewport gives 1.6 and a 48-pixel head, and any width of 1000 or more gives
            // 2.
            float scale = Math.Min(0.06f * viewport.Width / _pinHead.Width, 2f);

            // if the image is less than 9 pixels, can draw to an image smaller than 1x1 which throws,
            // so set a lower limit on the scale of 0.01, 0.01*30px is closer to a one pixel image than zero.
            scale = Math.Max(scale, 0.01f);

            RectangleF scaledPin = ComputeScaledPin(scale, mappedLocation);
            RectangleF innerRect = ComputeInnerRectangle(viewport, scaledPin);

            // The rotation is chosen from the unrotated bounds and then applied to the stem, halo,
            // head and label placement alike.
            int rotation = ComputeRotationForCornerCases(scaledPin, innerRect);

            // Paint order matters: stem, then label, halo and finally head. The head covers the
            // top of the stem, the inner half of the label and the middle of the halo, so only a
            // ring of halo stays visible.
            DrawPin(g, mappedLocation, enabled, scale, rotation);
            _labelFont = new Font("Courier ", 8f * scale, FontStyle.Regular, GraphicsUnit.Point);

            Color fill = _pinHeadColor;
            Color outline = Color.Black;

            if (!enabled)
            {
                fill = Color.FromArgb(127, fill);
                outline = Color.FromArgb(127, outline);
            }

            using (var _pinBrush = new SolidBrush(fill))
            using (var _pinPen = new Pen(outline))
            {
                if (drawLabels)
                {
                    DrawLabel(g, mappedLocation, labelText, scale, rotation, viewport);
                }

                if (selected)
                {
                    DrawSelectionHalo(g, mappedLocation, scale, rotation);
                }

                DrawPinHead(g, mappedLocation, _pinBrush, _pinPen, countingMarkID, enabled, scale, rotation);
            }
        }

        private bool IsOffRightBounds(RectangleF newRect, RectangleF clipBounds)
        {
            return (newRect.Right > clipBounds.Right);
        }

        private bool IsOffLeftBounds(RectangleF newRect, RectangleF clipBounds)
        {
            return (newRect.Left < clipBounds.Left);
        }

        private bool IsOffTop(RectangleF newRect, RectangleF clipBounds)
        {
            return (newRect.Top > clipBounds.Top);
        }

        /// <summary>
        /// Clamps the label width between the widths of two and seven W's. Text that fits gets a
        /// box half the head's height, centered on the head; longer text gets the full height and
        /// is trimmed later. For a head at (100, 200, 30, 30) and a 40-unit text under a 70-unit
        /// maximum, the right box starts at the head center, (115, 207.5, 55, 15). The left box
        /// ends there, (60, 207.5, 55, 15).
        /// </summary>
        private RectangleF ComputeLabelRectangle(bool left, Graphics g, RectangleF pinheadRect, string labelText)
        {
            float min = g.MeasureString(new string('W', 2), _labelFont).Width;
            float test = g.MeasureString(labelText, _labelFont).Width;
            float max = g.MeasureString(new string('W', 7), _labelFont).Width;

            float height = pinheadRect.Height;
            float yCoord = pinheadRect.Y;

            if (test <= max)
            {
                height = pinheadRect.Height / 2f;
                yCoord = pinheadRect.Y + height / 2f;
            }

            float width = Math.Max(min, Math.Min(max, test));

            if (left)
            {
                return new RectangleF(pinheadRect.X - width, yCoord, width + (pinheadRect.Width / 2), height);
            }

            return new RectangleF(pinheadRect.X + (pinheadRect.Width / 2), yCoord, width + (pinheadRect.Width / 2), height);
        }

        /// <summary>
        /// Matrix calls prepend by default, so points are scaled first, then moved to the tip, then
        /// rotated about the tip, and the pin pivots on its point. The returned path is new and
        /// belongs to the caller.
        /// </summary>
        private GraphicsPath ComputePinHead(PointF location, float scale, float rotation)
        {
            GraphicsPath pinHeadPath = new GraphicsPath();
            pinHeadPath.AddEllipse(_pinHead);
            using (Matrix matrix = new Matrix())
            {
                matrix.RotateAt(rotation, location);
                matrix.Translate(location.X, location.Y);
                matrix.Scale(scale, scale);
                pinHeadPath.Transform(matrix);
            }

            return pinHeadPath;
        }

        /// <summary>
        /// Fills and outlines the head, overlays the shade gradient and writes the identifier
        /// upright in the head's bounding square. A circle has the same square at any rotation. The
        /// stored bounds feed ContainsPoint.
        /// </summary>
        private void DrawPinHead(Graphics g, PointF location, Brush pinBrush, Pen pinPen, string id, bool enabled, float scale, float rotation)
        {
            var circlePath = ComputePinHead(location, scale, rotation);
            g.FillPath(pinBrush, circlePath);
            g.DrawPath(pinPen, circlePath);

            ShadePinHead(g, circlePath.GetBounds(), enabled);
            DrawIdentifier(g, circlePath.GetBounds(), id, scale, -rotation);
            _pinHeadMappedRect = circlePath.GetBounds();
        }

        /// <summary>
        /// Uses the head's transform on an ellipse 2 units larger, with a top-to-bottom gradient
        /// from the opaque selection color to transparent. At scale 2 the visible ring is 4 pixels
        /// wide.
        /// </summary>
        private void DrawSelectionHalo(Graphics g, PointF location, float scale, float rotation)
        {
            using (var haloPath = new GraphicsPath())
            using (var matrix = new Matrix())
            {
                matrix.RotateAt(rotation, location);
                matrix.Translate(location.X, location.Y);
                matrix.Scale(scale, scale);
                haloPath.AddEllipse(_haloEllipse);
                haloPath.Transform(matrix);
                using (LinearGradientBrush brush = new LinearGradientBrush(haloPath.GetBounds(), Color.FromArgb(255, IncuCyteConstants.ImageMarking.SelectedCountingMarkColor), Color.Transparent, 90f))
                {
                    g.FillPath(brush, haloPath);
                }
            }
        }

        private void DrawIdentifier(Graphics g, RectangleF pinHeadRect, string id, float scale, float rotation)
        {
            using (Font f = new Font("Courier ", 10f * scale, FontStyle.Bold, GraphicsUnit.Point))
            {
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                g.DrawString(id, f, Brushes.Blue, pinHeadRect, sf);
            }
        }

        /// <summary>
        /// Paints a top-to-bottom gradient from the light shade to the pin color over the head's
        /// bounds. Both colors drop to alpha 127 when the pin is disabled.
        /// </summary>
        private void ShadePinHead(Graphics g, RectangleF pinheadRect, bool enabled)
        {
            Color shade1 = _pinHeadShadeColor2;
            Color shade2 = _pinHeadColor;

            if (!enabled)
            {
                shade1 = Color.FromArgb(127, shade1);
                shade2 = Color.FromArgb(127, shade2);
            }

            using (LinearGradientBrush findBrush = new LinearGradientBrush(pinheadRect, shade1, shade2, 90f))
            {
                g.FillEllipse(findBrush, pinheadRect);
            }
        }

        private void DrawPinReflection(Graphics g, RectangleF pinheadRect)
        {
            using (var circlePath = new GraphicsPath())
            using (var matrix = new Matrix())
            {
                circlePath.AddEllipse(pinheadRect);
                matrix.Scale(_reflectionScale.Width, _reflectionScale.Height);
                matrix.Translate(_reflectionLoc.X, _reflectionLoc.Y);

                using (LinearGradientBrush shadowBrush = new LinearGradientBrush(pinheadRect, Color.FromArgb(_reflectionOpacity, _reflectionColor), Color.Transparent, 90f))
                {
                    g.FillPath(shadowBrush, circlePath);
                }
            }
        }

        /// <summary>
        /// Transforms the stem exactly like the head so it pivots at the tip, then outlines it,
        /// fills it with a horizontal gradient and stores its bounds. At scale 2 the stem is 10
        /// pixels wide and 62 tall.
        /// </summary>
        private void DrawPin(Graphics g, PointF location, bool enabled, float scale, float rotation)
        {
            GraphicsPath lineGraphicsPath = new GraphicsPath();
            lineGraphicsPath.AddLine(stemUl, stemOrigin);
            lineGraphicsPath.AddLine(stemOrigin, stemUr);
            lineGraphicsPath.CloseFigure();

            var matrix = new Matrix();
            matrix.RotateAt(rotation, location);
            matrix.Translate(location.X, location.Y);
            matrix.Scale(scale, scale);
            lineGraphicsPath.Transform(matrix);

            using (Pen outlinePen = new Pen(enabled ? Color.Black : Color.FromArgb(127, Color.Black)))
            {
                g.DrawPath(outlinePen, lineGraphicsPath);
            }

            var c1 = _pinColor1;
            var c2 = _pinColor2;

            if (!enabled)
            {
                c1 = Color.FromArgb(127, c1);
                c2 = Color.FromArgb(127, c2);
            }

            using (LinearGradientBrush b = new LinearGradientBrush(lineGraphicsPath.GetBounds(), c1, c2, 180f))
            {
                g.FillPath(b, lineGraphicsPath);
            }

            _stemMappedRect = lineGraphicsPath.GetBounds();
        }

        /// <summary>
        /// Tests the stem, head and label rectangles from the last draw in that order. These are
        /// axis-aligned bounds, so a rotated stem is hit-tested as its whole bounding box. Before
        /// any draw all three are empty and no point matches.
        /// </summary>
        public bool ContainsPoint(PointF loc)
        {
            bool contained = false;

            if (_stemMappedRect.Contains(loc))
            {
                contained = true;
            }

            if (!contained)
            {
                if (_pinHeadMappedRect.Contains(loc))
                {
                    contained = true;
                }
            }

            if (!contained)
            {
                if (_labelMappedRect.Contains(loc))
                {
                    contained = true;
                }
            }

            return contained;
        }

        private void DrawLabel(Graphics g, PointF location, string labelText, float scale, float rotation, RectangleF viewPort)
        {
            if (labelText == null || labelText.Length < 1)
            {
                return;
            }

            Color drawColor1 = Color.FromArgb(220, Color.LightBlue);
            Color drawColor2 = Color.FromArgb(220, Color.LightSteelBlue);
            bool left = false;

            using (GraphicsPath graphicsPath = new GraphicsPath())
            using (Matrix matrix = new Matrix())
            {
                RectangleF circlePath = ComputePinHead(location, scale, rotation).GetBounds();
                _pinHeadMappedRect = circlePath;
                // The label goes to the right of the head unless the head's left edge plus the
                // label width reaches the viewport's right edge. In that case it flips to the left
                // and the gradient colors swap so the shading mirrors.
                RectangleF rect = ComputeLabelRectangle(false, g, circlePath, labelText);

                if ((_pinHeadMappedRect.X + rect.Width) >= viewPort.Right)
                {
                    left = true;
                    graphicsPath.AddRectangle(ComputeLabelRectangle(left, g, circlePath, labelText));

                    Color tmp = drawColor1;
                    drawColor1 = drawColor2;
                    drawColor2 = tmp;
                }
                else
                {
                    graphicsPath.AddRectangle(rect);
                }

                graphicsPath.Transform(matrix);
                _labelMappedRect = graphicsPath.GetBounds();

                using (LinearGradientBrush labelRectBrush = new LinearGradientBrush(graphicsPath.GetBounds(), drawColor1, drawColor2, 180f))
                using (Pen borderPen = new Pen(Color.LightYellow))
                {
                    // The corner radius is the truncated head width divided by 5, so a 48-pixel
                    // head gives 9.
                    g.FillRoundedRectangle(labelRectBrush, _labelMappedRect, ((int)_pinHeadMappedRect.Width / 5));
                    g.DrawRoundedRectangle(borderPen, _labelMappedRect, ((int)_pinHeadMappedRect.Width / 5));
                }
            }

            RectangleF labelTextRect = new RectangleF();
            PointF labelTextRectLoc = new PointF();
            // The text box leaves out the half of the label under the head and 4 pixels of height,
            // and it is inset 2 x scale from the top. The right box (115, 207.5, 55, 15) at scale
            // 1 gives (130, 209.5, 40, 11). Overlong text ends in an ellipsis.
            SizeF size = new SizeF(_labelMappedRect.Width - _pinHeadMappedRect.Width / 2f, _labelMappedRect.Height - 4);

            if (left)
            {
                labelTextRectLoc = new PointF(_labelMappedRect.Left, _labelMappedRect.Top + (2f * scale));
            }
            else
            {
                labelTextRectLoc = new PointF(_labelMappedRect.Left + _pinHeadMappedRect.Width / 2f, _labelMappedRect.Top + (2f * scale));
            }

            labelTextRect = new RectangleF(labelTextRectLoc, size);

            using (var tb = new SolidBrush(Color.Black))
            {
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(labelText, this._labelFont, tb, labelTextRect, sf);
            }
        }

        /// <summary>
        /// Translating by (15, 60) cancels the head's (-15, -60) offset, so the head fills (0, 0,
        /// 30, 30) at scale 1, with no stem, label or rotation.
        /// </summary>
        public void DrawListControlLabel(Graphics graphics, string countingMarkID, bool enabled)
        {
            // pin head label list control.
            Point labelLoc = new Point(15, 60);
            using (SolidBrush pinBrush = new SolidBrush(_pinHeadColor))
            using (Pen pinPen = new Pen(Color.Black, 1f))
            {
                DrawPinHeadLabel(graphics, labelLoc, pinBrush, pinPen, countingMarkID, enabled, 1f);
            }
        }

        /// <summary>
        /// Paints the head like DrawPinHead but only translates it, and it records no bounds for
        /// hit testing.
        /// </summary>
        private void DrawPinHeadLabel(Graphics g, PointF location, Brush pinBrush, Pen pinPen, string id, bool enabled, float scale)
        {
            GraphicsPath circlePath = new GraphicsPath();
            circlePath.AddEllipse(_pinHead);

            Matrix matrix = new Matrix();
            matrix.Translate(location.X, location.Y);
            circlePath.Transform(matrix);
            g.FillPath(pinBrush, circlePath);
            g.DrawPath(pinPen, circlePath);
            g.DrawPath(pinPen, circlePath);

            ShadePinHead(g, circlePath.GetBounds(), enabled);
            DrawIdentifier(g, circlePath.GetBounds(), id, scale, 0);
        }
    }
}
