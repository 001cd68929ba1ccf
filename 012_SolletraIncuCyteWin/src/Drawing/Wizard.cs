/*
 * Paints a centred row of page-indicator dots, filling the current page's dot in the active colour
 * and the others in grey.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Solletra.Win;
namespace Solletra.IncuCyte.Win.Drawing
{
    public static class Wizard
    {
        static readonly Brush _activePageBrush = new SolidBrush(SolletraWinConstants.ActiveColor);
        static readonly Brush _inactivePageBrush = new SolidBrush(Color.FromArgb(170,170,170));

        public static void DrawWizardDots(PaintEventArgs e, Size clientSize, int diameter, int spacing, int currentIdx, int totalCount)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // Centres the row. For example, a 100x20 client area with diameter 10, spacing 5 and 3
            // dots gives top 5, width 40 and left 30, with dots at x = 30, 45 and 60.
            var top = (clientSize.Height - diameter)/2;
            var w = totalCount*diameter + spacing * (totalCount - 1);
            var left = (clientSize.Width - w)/2;
            for (int i = 0; i < totalCount; i++)
            {
                // A currentIdx outside 0 to totalCount-1 leaves every dot grey.
                Brush brush = (i == currentIdx) ? _activePageBrush : _inactivePageBrush;
                e.Graphics.FillEllipse(brush, left, top, diameter, diameter);
                left += spacing + diameter;
            }
        }
    }
}
