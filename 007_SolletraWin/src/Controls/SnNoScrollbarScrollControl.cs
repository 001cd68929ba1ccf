using System.Windows.Forms;

namespace Solletra.Win.Controls
{
    /// <summary>
    /// A user control that scrolls its content (AutoScroll, AutoScrollPosition, HorizontalScroll,
    /// VerticalScroll, the Scroll event) without showing scroll bars; the content is moved by code,
    /// e.g. by dragging or the mouse wheel (OnMouseWheelCore).
    /// </summary>
    public class SnNoScrollbarScrollControl : UserControl
    {
        private const int WS_HSCROLL = 0x00100000;
        private const int WS_VSCROLL = 0x00200000;

        public SnNoScrollbarScrollControl()
        {
            AutoScroll = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.Style &= ~(WS_HSCROLL | WS_VSCROLL);
                return cp;
            }
        }

        /// <summary>The wheel's work, which a deriving control replaces (e.g. to zoom instead of scroll).</summary>
        public virtual void OnMouseWheelCore(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            OnMouseWheelCore(e);
        }
    }
}
