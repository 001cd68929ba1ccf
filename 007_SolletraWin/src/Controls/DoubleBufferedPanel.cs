/*
 * A panel that turns on double buffering to reduce repaint flicker.
 */
namespace Solletra.Win.Controls
{
    using System.Windows.Forms;

    public class DoubleBufferedPanel : Panel
    {
        public DoubleBufferedPanel() 
        {
            this.DoubleBuffered = true;
        }
    }
}
