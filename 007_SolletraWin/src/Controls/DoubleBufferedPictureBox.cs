/*
 * A picture box that paints entirely in WM_PAINT with user paint and optimized double buffering,
 * skipping background erases to reduce flicker.
 */
namespace Solletra.Win.Controls
{
    using System.Windows.Forms;

    public class DoubleBufferedPictureBox : PictureBox
    {
        public DoubleBufferedPictureBox() : base()
        {
            InitializeDrawingStyle();
        }

        private void InitializeDrawingStyle()
        {
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint | 
                ControlStyles.OptimizedDoubleBuffer, 
                true);
        }
    }
}
