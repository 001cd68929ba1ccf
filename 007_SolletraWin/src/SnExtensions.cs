/*
 * Independent WinForms helpers with no shared state: form setup, measuring how far a cursor is
 * drawn, boxing a control in a captioned DevExpress group, and recolouring a bitmap.
 */
using DevExpress.XtraEditors;
using Solletra.Win.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.Win
{
    public static class SnExtensions
    {
        public static void SnInitialize(this Form f)
        {
            // With scaling off, forms keep their designed pixel sizes.
            f.AutoScaleMode = AutoScaleMode.None;
            f.Icon = Resources.IncuCyte;
        }
        public static int GetRealHeight(this Cursor c)
        {
            int maxY = c.Size.Height;
            int maxX = c.Size.Width;

            int minY = maxY;

            Bitmap cursorBitmap = new Bitmap(maxX, maxY);
            Graphics g = Graphics.FromImage(cursorBitmap);
            Rectangle r = new Rectangle(0, 0, maxX, maxY);
            c.Draw(g, r);

            Color c_alpha = Color.FromArgb(0, 0, 0, 0);

            // x serves as the row (the second GetPixel argument) and y as the column. Any row
            // holding a pixel other than transparent black sets maxY to that row, so the last such
            // row wins. Example: on a 32 by 32 cursor whose lowest drawn row is 20, the result is
            // 20; if nothing is drawn, 32 is returned.
            for (int x = 0; x < maxX; x++)
            {
                for (int y = 0; y < minY; y++)
                {
                    if (cursorBitmap.GetPixel(y, x) != c_alpha)
                    {
                        maxY = x;
                        break;
                    }
                }
            }

            return maxY;
        }
        public static GroupControl WrapInGroupControl(this Control child, string groupBoxHeader)
        {
            GroupControl gb = new GroupControl();
            gb.Text = groupBoxHeader;
            // Example: a 100 by 50 child gives a 120 by 75 group with the child at (10, 20),
            // leaving 10 pixels on each side and 5 below.
            gb.Height = child.Height + 25;
            gb.Width = child.Width + 20;
            gb.Controls.Add(child);

            child.Left = 10;
            child.Top = 20;

            return gb;
        }
        public static Bitmap ChangeColor(this Bitmap sourceImage, Color destinationColor)
        {
            Bitmap TempBitmap = new Bitmap(sourceImage.Width, sourceImage.Height);
            Color TempColor;
            for (int x = 0; x < sourceImage.Width; x++)
            {
                for (int y = 0; y < sourceImage.Height; y++)
                {
                    TempColor = sourceImage.GetPixel(x, y);
                    // Alpha is kept and the colour replaced, so a half-transparent red pixel
                    // becomes half-transparent destinationColor; sourceImage itself is left
                    // unchanged.
                    TempBitmap.SetPixel(x, y,
                      Color.FromArgb(TempColor.A, destinationColor));
                }
            }
            return TempBitmap;
        }
    }
}
