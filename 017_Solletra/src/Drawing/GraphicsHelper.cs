/*
 * Extension helpers that draw text, dots and rounded shapes on a GDI+ Graphics, plus conversions
 * between pixel and fractional rectangles. Centered text measures the string first and, when asked
 * to fit, builds a temporary smaller font, so the scaling, measuring and drawing steps depend on
 * each other. The rounded fill and outline both get their shape from BuildRoundedRectanglePath and
 * dispose the path when done. Each method works only with its arguments and shares no state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;

namespace Solletra.Drawing
{
    /// <summary>
    /// Uses for the Graphics class.
    /// </summary>
    public static class GraphicsHelper
    {
        /// <summary>
        /// Draw a string centered in the middle of the rectangle
        /// with the given font and brush.
        /// </summary>
        public static void DrawCenteredString(this Graphics g, string text, Font font, Brush brush, RectangleF r,
                                              bool scaleToFit)
        {
            if (g == null)
            {
                return;
            }
            // Center alignment places the text horizontally around the x passed to DrawString, so
            // x is the rectangle's midpoint, while vertical centering is computed by hand from the
            // measured height.
            var format = new StringFormat();
            format.Alignment = StringAlignment.Center;

            var size = g.MeasureString(text, font);
            var realfont = font;
            bool dispose = false;
            SizeF realsize;

            // The font shrinks by the ratio of box width to text width, with both floored at 1 so
            // a tiny box or empty text never divides by zero; for example, a box 50 wide and text
            // 100 wide gives a factor of 0.5, so a 12-size font becomes 6.
            if (scaleToFit && size.Width > r.Width)
            {
                float factor = Math.Max(1f, r.Width)/Math.Max(1.0f, size.Width);
                realfont = new Font(font.FontFamily, font.Size*factor, font.Style, font.Unit, font.GdiCharSet,
                                    font.GdiVerticalFont);
                dispose = true;
            }
            // The string is measured again with the font actually used, because the vertical
            // offset below must come from the scaled height.
            realsize = g.MeasureString(text, realfont);

            // When scaling is on, text whose scaled font height (see GetSizeInPixels) is 5 or less
            // is skipped entirely, so a very narrow box draws nothing.
            if (!scaleToFit || GetSizeInPixels(realfont) > 5f)
            {
                g.DrawString(text, realfont, brush, r.Left + r.Width/2, r.Top + (r.Height - realsize.Height)/2, format);
            }

            // Only the font created here is disposed; the caller's font is left alone.
            if (dispose)
            {
                realfont.Dispose();
            }
        }

        /// <summary>
        /// Draw a string by first drawing it with the outline color some distance in 4 directions,
        /// followed by a regular draw with the foreground brush.
        /// </summary>
        public static void DrawOutlinedString(this Graphics g, string text, Font font, Brush foreground, Brush outline,
                                              RectangleF layout, StringFormat format, float outlineDistance)
        {
            // Four outline copies are drawn at the diagonal offsets (-d,-d), (+d,-d), (+d,+d) and
            // (-d,+d), and then the foreground is drawn on top at the original layout. Because l
            // is a copy of the struct, the caller's rectangle is unchanged.
            float d = outlineDistance;
            RectangleF l = layout;
            l.Offset(-d, -d);
            g.DrawString(text, font, outline, l, format);
            l.Offset(2f*d, 0);
            g.DrawString(text, font, outline, l, format);
            l.Offset(0, 2f*d);
            g.DrawString(text, font, outline, l, format);
            l.Offset(-2f*d, 0);
            g.DrawString(text, font, outline, l, format);
            g.DrawString(text, font, foreground, layout, format);
        }

        /// <summary>
        /// Same four-corner outline as the layout version, but for a point; p is a value parameter,
        /// so the offsets never reach the caller.
        /// </summary>
        public static void DrawOutlinedString(this Graphics g, string text, Font font, Brush foreground, Brush outline,
                                              Point p, int outlineDistance)
        {
            int d = outlineDistance;
            p.Offset(-d, -d);
            g.DrawString(text, font, outline, p);
            p.Offset(2*d, 0);
            g.DrawString(text, font, outline, p);
            p.Offset(0, 2*d);
            g.DrawString(text, font, outline, p);
            p.Offset(-2*d, 0);
            g.DrawString(text, font, outline, p);
            // The foreground lands exactly at the starting point.
            p.Offset(d, -d);
            g.DrawString(text, font, foreground, p);
        }

        /// <summary>
        /// Determine whether a string fits within the rectangle
        /// with the given font.
        /// </summary>
        public static bool WillCenteredStringFit(this Graphics g, string text, Font font, RectangleF r)
        {
            if (g == null)
            {
                return false;
            }
            var format = new StringFormat();
            format.Alignment = StringAlignment.Center;

            // The text fits only when both the measured width and the measured height are within
            // the rectangle; a null Graphics counts as not fitting.
            var size = g.MeasureString(text, font);

            if (size.Width > r.Width)
            {
                return false;
            }
            if (size.Height > r.Height)
            {
                return false;
            }
            return true;
        }

        public static GraphicsPath BuildRoundedRectanglePath(RectangleF rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();

            float l = rect.Left;
            float t = rect.Top;
            float w = rect.Width;
            float h = rect.Height;
            float r = radius;
            // A negative width or height is made positive and the corner is moved back by that
            // amount, so mirrored rectangles produce the same path as their normal form.
            if (h < 0)
            {
                h = -h;
                t -= h;
            }
            if (w < 0)
            {
                w = -w;
                l -= w;
            }
            // The radius is clamped to half the shorter side. With the default int.MaxValue, a
            // 100x40 rectangle gets r = 20 and d = 40, which gives fully rounded ends.
            if (w/2 < r)
            {
                r = w/2;
            }
            if (h/2 < r)
            {
                r = h/2;
            }
            float d = 2*r;

            // With no radius, a plain rectangle is returned so that no zero-size arcs are added.
            if (r == 0 || d == 0)
            {
                path.AddRectangle(new RectangleF(l, t, w, h));
                return path;
            }

            // The figure runs clockwise from the top edge. Each corner is an arc in a d-by-d
            // square, starting at 270, 0, 90 and 180 degrees and sweeping 90 each; CloseFigure
            // joins the last arc back to the start.
            path.AddLine(l + r, t, l + w - d, t);
            path.AddArc(l + w - d, t, d, d, 270, 90);
            path.AddLine(l + w, t + r, l + w, t + h - d);
            path.AddArc(l + w - d, t + h - d, d, d, 0, 90);
            path.AddLine(l + w - d, t + h, l + r, t + h);
            path.AddArc(l, t + h - d, d, d, 90, 90);
            path.AddLine(l, t + h - d, l, t + r);
            path.AddArc(l, t, d, d, 180, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Fill the given rectangle using the brush with rounded corners.
        /// </summary>
        public static void FillRoundedRectangle(this Graphics g, Brush brush, RectangleF rectangle, int cornerRadius = int.MaxValue)
        {
            // The path is built per call and disposed right after filling; the brush stays owned
            // by the caller.
            using (var path = BuildRoundedRectanglePath(rectangle, cornerRadius))
            {
                g.FillPath(brush, path);
            }
        }

        /// <summary>
        /// Draw the outline of the given rectangle using the pen with rounded corners.
        /// </summary>
        public static void DrawRoundedRectangle(this Graphics g, Pen pen, RectangleF rectangle, int cornerRadius = int.MaxValue)
        {
            using (var path = BuildRoundedRectanglePath(rectangle, cornerRadius))
            {
                g.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// Return the height of the font.
        /// </summary>
        public static float GetSizeInPixels(this Font f)
        {
            SnAssert.NotNull(f);
            // Ascent plus descent, converted from design units by Size / EmHeight, so the result
            // is in the font's own Unit, whatever that is.
            float scale = f.Size/f.FontFamily.GetEmHeight(f.Style);
            float size = f.FontFamily.GetCellAscent(f.Style)*scale + f.FontFamily.GetCellDescent(f.Style)*scale;
            return size;
        }

        /// <summary>
        /// Given a rectangle of pixel values for a box of <para>max</para> size,
        /// collapse the pixel values into a percentage value.
        /// </summary>
        public static RectangleF CollapseToPercentRectangle(this Rectangle r, Size max)
        {
            // The result is a fraction from 0 to 1 of the box, not 0 to 100: (50,25)-(150,75) in a
            // 200x100 box becomes (0.25,0.25)-(0.75,0.75). The 1f factor forces float division, so
            // a zero-size box yields infinity or NaN instead of throwing.
            return RectangleF.FromLTRB(
                1f*r.Left/max.Width,
                1f*r.Top/max.Height,
                1f*r.Right/max.Width,
                1f*r.Bottom/max.Height);
        }

        public static RectangleF CollapseToPercentRectangle(this RectangleF r, Size max)
        {
            return RectangleF.FromLTRB(
                r.Left/max.Width,
                r.Top/max.Height,
                r.Right/max.Width,
                r.Bottom/max.Height);
        }

        /// <summary>
        /// Given a rectangle of percentage values for a box of <para>max</para> size,
        /// expand the pixel values into absolute pixel values.
        /// </summary>
        public static Rectangle ExpandToRectangle(this RectangleF r, Size max)
        {
            // Each edge is rounded on its own before the width and height are derived, so 0.25 x
            // 201 = 50.25 gives 50; ToRectangle below truncates toward zero instead.
            return Rectangle.FromLTRB(
                (int) Math.Round(r.Left*max.Width),
                (int) Math.Round(r.Top*max.Height),
                (int) Math.Round(r.Right*max.Width),
                (int) Math.Round(r.Bottom*max.Height));
        }

        public static Rectangle ToRectangle(this RectangleF r)
        {
            return Rectangle.FromLTRB(
                (int) r.Left,
                (int) r.Top,
                (int) r.Right,
                (int) r.Bottom);
        }

        /// <summary>
        /// Get the preferred pixel format for rendering on the target device.
        /// </summary>
        public static PixelFormat GetScreenPixelFormat()
        {
            // Reads the pixel format of a 1x1 bitmap created against the desktop's Graphics; the
            // bitmap is disposed once it has been read.
            using (var dummy = new Bitmap(1, 1, Graphics.FromHwnd(System.IntPtr.Zero)))
            {
                return dummy.PixelFormat;
            }
        }

        public static PointF UpperRight(this RectangleF r)
        {
            return new PointF(r.Right, r.Top);
        }

        public static PointF LowerRight(this RectangleF r)
        {
            return new PointF(r.Right, r.Bottom);
        }

        public static PointF LowerLeft(this RectangleF r)
        {
            return new PointF(r.Left, r.Bottom);
        }

        public static void DrawDotCenteredOnPoint(this Graphics g, PointF p, float radius, Color c)
        {
            // The ellipse's bounding box starts one radius up and left of p and is 2 x radius on
            // each side, so p is its center.
            float x = p.X - radius;
            float y = p.Y - radius;
            using (var brush = new SolidBrush(c))
            {
                g.FillEllipse(brush, x, y, radius*2, radius*2);
            }
        }

        public static void DrawRectangle(this Graphics g, Pen pen, RectangleF rectangle)
        {
            g.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
        }
        
        /// <summary>
        /// Determine the effect of the current matrix on the X and Y point scale.
        /// </summary>
        public static SizeF Scale(this Graphics g)
        {
            // Elements holds the matrix's first two rows, a b / c d. Each axis scale is the length
            // of its row, with the sign of the diagonal term, so a 2x horizontal and 3x vertical
            // scale gives (2,3) and an x mirror gives -1. Because Math.Sign(0) is 0, a 90-degree
            // rotation reports 0 on both axes.
            var m = g.Transform;
            // http://mathworld.wolfram.com/AffineTransformation.html
            var a = m.Elements[0];
            var b = m.Elements[1];
            var c = m.Elements[2];
            var d = m.Elements[3];
            var sx = Convert.ToSingle(Math.Sign(a)*Math.Sqrt(a*a + b*b));
            var sy = Convert.ToSingle(Math.Sign(d)*Math.Sqrt(c*c + d*d));
            return new SizeF(sx, sy);
        }
    }
}
