/*
 * Clears a Graphics surface to a color and draws a message centered on it with a shared font and
 * black brush. DrawNoImageText passes a fixed message.
 */
#region

using System.Drawing;

#endregion

namespace Solletra.Drawing
{
    public static class PictureBoxHelper
    {

        private const string _noImageText = "No Image Found";

        private static readonly Font _font = new Font("Arial", 12);
        private static readonly SolidBrush _brush = new SolidBrush(Color.Black);

        public static void DrawText(Graphics graphics, string text, Color backColor)
        {
            graphics.Clear(backColor);

            SizeF strSize = graphics.MeasureString(
                text,
                _font);
            // Half the measured text size is subtracted from half the visible clip bounds. For
            // example, a 200-wide clip and 80-wide text give x = 100 - 40 = 60.
            graphics.DrawString(
                text,
                _font,
                _brush,
                graphics.VisibleClipBounds.Width / 2 - strSize.Width / 2,
                graphics.VisibleClipBounds.Height / 2 - strSize.Height / 2);
        }

        public static void DrawNoImageText(Graphics graphics, Color backColor)
        {
            DrawText(graphics, _noImageText, backColor);
        }
    }
}
