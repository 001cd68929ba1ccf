/*
 * Draws an image toggle among the host-painted blender controls. It picks PressedImage when
 * checked, HoveredImage when hovered and Image otherwise. Clicks go through the base toggle of
 * Checked, so the pressed look stays until the next click.
 */
using DevExpress.XtraNavBar.ViewInfo;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
    public class BlenderToggleButton : BlenderCheckboxBase
    {
        public Image PressedImage { get; set; }
        public Image HoveredImage { get; set; }

        public override void DrawControl(CustomDrawObjectEventArgs e, Pen buttonPen)
        {
            Image overrideImage;
            ButtonState button;
            // Checked wins over hover, and this control has no separate disabled look.
            if (Checked)
            {
                overrideImage = PressedImage;
                button = ButtonState.Pushed;
            }
            else if (Hovered)
            {
                overrideImage = HoveredImage;
                button = ButtonState.Flat;
            }
            else
            {
                overrideImage = Image;
                button = ButtonState.Normal;

            }

            ControlPaint.DrawButton(e.Graphics, Bounds, button);

            // Inset by 2 px on each side; e.g. Bounds (0,0,24,24) gives (2,2,20,20).
            Rectangle innerRect = new Rectangle(Bounds.X + 2, Bounds.Y + 2, Bounds.Width - 4, Bounds.Height - 4);
            e.Graphics.FillRectangle(new SolidBrush(BackColor), innerRect);

            // If the chosen state image is null, Image is drawn instead, and nothing is drawn if
            // that is null too.
            if (overrideImage != null)
            {
                e.Graphics.DrawImage(overrideImage, innerRect);
            }
            else if (Image != null)
            {
                e.Graphics.DrawImage(Image, innerRect);
            }
        }

        public override string ToolTipText
        {
            get;
            set;
        }
    }
}
