/*
 * A group control with a custom painter. The painter fills the caption area with the caption
 * appearance's back color. It also reports the caption text size as the control's full width by
 * HeaderHeight, so the header height follows HeaderHeight (36 by default) rather than the caption
 * font.
 */
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Layout;
using Solletra.Win.Controls;
using System.Drawing;

namespace Solletra.IncuCyte.Win.Controls
{
    public class SnGroupBox : GroupControl
    {
        const int _defaultHeaderHeight = 36;

        protected override ObjectPainter CreatePainter()
        {
            return new SnGroupBoxSkinGroupObjectPainter(this, this.LookAndFeel.ActiveLookAndFeel);
        }

        /// <summary>
        /// Read by the painter each time the caption size is calculated.
        /// </summary>
        public int HeaderHeight { get; set; } = _defaultHeaderHeight;

    }

    public class SnGroupBoxSkinGroupObjectPainter : SkinGroupObjectPainter
    {
        private SnGroupBox _groupBox;

        public SnGroupBoxSkinGroupObjectPainter(SnGroupBox owner, DevExpress.Skins.ISkinProvider skin) : base(owner, skin)
        {
            _groupBox = owner;
        }

        protected override void DrawCaptionBackground(GroupObjectInfoArgs info)
        {
            info.Graphics.FillRectangle(info.Cache.GetSolidBrush(info.AppearanceCaption.BackColor), info.CaptionBounds);
        }

        protected override Size CalcCaptionTextSize(GroupObjectInfoArgs info)
        {
            // The size ignores the caption text's real length.
            return new Size(_groupBox.Width, _groupBox.HeaderHeight);
        }
    }
}
