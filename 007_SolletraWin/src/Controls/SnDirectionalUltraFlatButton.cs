/*
 * A SimpleButton whose Direction chooses the shape its painter draws. The setter repaints on every
 * assignment, and CreateViewInfo attaches the directional painter.
 */
namespace Solletra.Win.Controls
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.ViewInfo;
    using System.Drawing;

    public class SnDirectionalUltraFlatButton : SimpleButton
    {
        private SnButtonDirection _direction;

        public SnButtonDirection Direction
        {
            get
            {
                return this._direction;
            }
            set
            {
                this._direction = value;
                this.Invalidate();
            }
        }

        public override System.Drawing.Size CalcBestSize()
        {
            Size size = base.CalcBestSize();

            // Adds room for the shape. A base width of 80 becomes 86 with no direction (plus
            // CornerDiameter) and 95 for an arrow (plus ButtonIndent as well).
            size.Width += SnDirectionalUltraFlatButtonPainter.CornerDiameter;

            if (this.Direction != SnButtonDirection.None)
            {
                size.Width += SnDirectionalUltraFlatButtonPainter.ButtonIndent;
            }

            return size;
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return new SnDirectionalUltraFlatButtonViewInfo(this);
        }
    }
}
