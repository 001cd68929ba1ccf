/*
 * A panel that, while it holds no child controls, paints EmptyMessage in black, centred in the
 * control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Controls
{
    public partial class SnPanelWithEmptyText : IcControlBase
    {
        Font _emptyMessageFont;
        public SnPanelWithEmptyText() : base()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Checked on every paint, after the base paint, so the message appears whenever the
            // last child is removed and the panel repaints.
            if (Controls.Count < 1)
            {
                using (var txtBrush = new SolidBrush(Color.Black))
                {
                    e.Graphics.DrawString(EmptyMessage,
                            EmptyMessageFont, txtBrush, MessageLocation());
                }
            }
        }

        public string EmptyMessage { get; set; }
        private Size MessageSize()
        {
            return TextRenderer.MeasureText(EmptyMessage, Font);
        }

        private PointF MessageLocation()
        {
            var sz = MessageSize();
            var cntr = new PointF(this.Width / 2.0f, this.Height / 2.0f);
            // Centres the text's box, e.g. a 200x100 panel and 80x20 text give a top-left of (60,
            // 40); the size is measured with the control's Font.
            return new PointF(cntr.X - sz.Width / 2.0f, cntr.Y - sz.Height / 2.0f);
        }

        public Font EmptyMessageFont
        {
            get
            {
                // Null falls back to the control's Font, so setting null restores the default.
                if (_emptyMessageFont == null) return Font;
                return _emptyMessageFont;
            }
            set
            {
                _emptyMessageFont = value;
            }
        }
    }
}
