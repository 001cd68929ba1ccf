/*
 * Draws in code the bitmaps, icon and cursors that the controls request. Every property runs its
 * drawing again on each read and returns a new object, and the caller owns and disposes it. Glyph
 * gives each drawing a transparent square with antialiasing on. IconFile writes a drawn square in
 * the standard .ico or .cur layout and disposes it, and that output is either loaded as an Icon or
 * returned as cursor bytes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace Solletra.Win.Properties
{
    /// <summary>
    /// The images, icon and cursors the controls name. They are drawn here in code: small glyphs
    /// in place of the original artwork, which is not part of the sources.
    /// </summary>
    public static class Resources
    {
        private static Bitmap Glyph(int size, Action<Graphics, int> draw)
        {
            // A new Bitmap starts fully transparent, which IconFile's mask relies on.
            var bitmap = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // The drawing runs after antialiasing is set, so a drawing can switch it off
                // again, as the cursors do.
                draw(g, size);
            }
            return bitmap;
        }

        /// <summary>Two overlapping pages.</summary>
        internal static Bitmap Copy_16x16 => Glyph(16, (g, s) =>
        {
            g.FillRectangle(Brushes.White, 1, 1, 9, 11);
            g.DrawRectangle(Pens.DimGray, 1, 1, 9, 11);
            g.FillRectangle(Brushes.White, 5, 4, 9, 11);
            g.DrawRectangle(Pens.DimGray, 5, 4, 9, 11);
        });

        /// <summary>A window with a text line.</summary>
        internal static Bitmap DebugView_16x16 => Window(Color.SteelBlue);

        internal static Bitmap ProcessExplorer_16x16 => Window(Color.SeaGreen);

        internal static Bitmap WindowsExplorer_16x16 => Glyph(16, (g, s) =>
        {
            g.FillRectangle(Brushes.Goldenrod, 1, 4, 14, 10);
            g.FillRectangle(Brushes.Gold, 1, 2, 6, 3);
        });

        internal static Bitmap WindowsTaskManager_16x16 => Glyph(16, (g, s) =>
        {
            g.FillRectangle(Brushes.Black, 1, 1, 14, 14);
            g.DrawLines(Pens.Lime, new[] { new Point(2, 10), new Point(5, 7), new Point(8, 11), new Point(11, 4), new Point(14, 8) });
        });

        /// <summary>A red disc with a white cross.</summary>
        internal static Bitmap Icon_Error_24x24 => Glyph(24, (g, s) =>
        {
            // The disc is s - 3 across and the cross runs from 7 to s - 9, so both scale with the
            // size passed to Glyph.
            g.FillEllipse(Brushes.Firebrick, 1, 1, s - 3, s - 3);
            using (var pen = new Pen(Color.White, 3))
            {
                g.DrawLine(pen, 7, 7, s - 9, s - 9);
                g.DrawLine(pen, s - 9, 7, 7, s - 9);
            }
        });

        internal static Icon IncuCyte => new Icon(new MemoryStream(IconFile(Glyph(32, (g, s) =>
        {
            g.FillEllipse(Brushes.SteelBlue, 1, 1, s - 3, s - 3);
            g.FillEllipse(Brushes.White, 10, 10, s - 21, s - 21);
        }), 1, Point.Empty)));

        /// <summary>A cross-hair cursor, hot spot in the centre.</summary>
        public static byte[] Cursor_NewRuler => IconFile(Glyph(32, (g, s) =>
        {
            // Antialiasing is turned off so the lines and arrows are solid pixels, leaving no
            // half-transparent edges for the mask to treat as opaque.
            g.SmoothingMode = SmoothingMode.None;
            g.DrawLine(Pens.Black, 15, 2, 15, 29);
            g.DrawLine(Pens.Black, 2, 15, 29, 15);
            g.DrawRectangle(Pens.White, 12, 12, 6, 6);
        }), 2, new Point(15, 15));

        /// <summary>A four-way arrow cursor, hot spot in the centre.</summary>
        internal static byte[] Cursor_PanMoving => IconFile(Glyph(32, (g, s) =>
        {
            g.SmoothingMode = SmoothingMode.None;
            g.FillPolygon(Brushes.Black, new[] { new Point(15, 2), new Point(20, 8), new Point(10, 8) });
            g.FillPolygon(Brushes.Black, new[] { new Point(15, 29), new Point(20, 23), new Point(10, 23) });
            g.FillPolygon(Brushes.Black, new[] { new Point(2, 15), new Point(8, 10), new Point(8, 20) });
            g.FillPolygon(Brushes.Black, new[] { new Point(29, 15), new Point(23, 10), new Point(23, 20) });
            g.FillRectangle(Brushes.Black, 14, 8, 3, 15);
            g.FillRectangle(Brushes.Black, 8, 14, 15, 3);
        }), 2, new Point(15, 15));

        private static Bitmap Window(Color title) => Glyph(16, (g, s) =>
        {
            g.FillRectangle(Brushes.White, 1, 1, 14, 14);
            using (var brush = new SolidBrush(title))
                g.FillRectangle(brush, 1, 1, 14, 4);
            g.DrawRectangle(Pens.DimGray, 1, 1, 14, 14);
            g.DrawLine(Pens.DimGray, 4, 9, 12, 9);
        });

        /// <summary>
        /// The .ico (type 1) or .cur (type 2) file of one 32-bit image: directory, entry,
        /// bitmap header, bottom-up pixels and the transparency mask.
        /// </summary>
        private static byte[] IconFile(Bitmap image, short type, Point hotSpot)
        {
            int w = image.Width, h = image.Height;
            // Each mask row holds one bit per pixel, padded to a whole 32-bit word. For w = 32
            // that is 4 bytes, and imageBytes = 40 + 4096 + 128 = 4264.
            int maskStride = ((w + 31) / 32) * 4;
            int imageBytes = 40 + w * h * 4 + maskStride * h;
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write((short)0);
                writer.Write(type);
                writer.Write((short)1);
                // The directory stores width and height in one byte each, so this layout holds
                // images up to 255 pixels. Every image passed here is 32 pixels.
                writer.Write((byte)w);
                writer.Write((byte)h);
                writer.Write((byte)0);
                writer.Write((byte)0);
                // In an icon entry these two fields are colour planes and bits per pixel. In a
                // cursor entry they hold the hot spot.
                writer.Write((short)(type == 2 ? hotSpot.X : 1));
                writer.Write((short)(type == 2 ? hotSpot.Y : 32));
                writer.Write(imageBytes);
                // The image data starts right after the 6-byte header and the single 16-byte
                // entry.
                writer.Write(22);
                writer.Write(40);
                writer.Write(w);
                // The height is doubled because the bitmap header covers both the colour pixels
                // and the mask below them.
                writer.Write(h * 2);
                writer.Write((short)1);
                writer.Write((short)32);
                writer.Write(0);
                writer.Write(w * h * 4 + maskStride * h);
                writer.Write(0);
                writer.Write(0);
                writer.Write(0);
                writer.Write(0);
                // Rows are written from the bottom up, as the bitmap format stores them, with each
                // pixel's ARGB value as four little-endian bytes.
                for (int y = h - 1; y >= 0; y--)
                    for (int x = 0; x < w; x++)
                        writer.Write(image.GetPixel(x, y).ToArgb());
                for (int y = h - 1; y >= 0; y--)
                {
                    var row = new byte[maskStride];
                    for (int x = 0; x < w; x++)
                        if (image.GetPixel(x, y).A == 0)
                            row[x / 8] |= (byte)(0x80 >> (x % 8));
                    writer.Write(row);
                }
                // The bitmap is disposed here, so the callers pass in new Glyph results and never
                // keep them.
                image.Dispose();
                return stream.ToArray();
            }
        }
    }
}
