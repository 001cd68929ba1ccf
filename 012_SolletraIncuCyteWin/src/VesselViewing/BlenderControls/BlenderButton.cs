/*
 * Draws a push-style button among the host-painted blender controls and turns a left click into a
 * Clicked event. The host paints it through DrawControl and forwards mouse input to MouseButtonUp
 * or MouseClicked. Unlike the base toggle, each handled click resets Checked to false before
 * raising Clicked, so the button does not stay in the pushed look.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraNavBar.ViewInfo;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
    public class BlenderButton : BlenderCheckboxBase
    {
        /// <summary>
        /// Starts with an empty handler so Clicked() can be invoked without a null check even when
        /// nobody has subscribed.
        /// </summary>
        public event Action Clicked = () => { };

        public override void DrawControl(CustomDrawObjectEventArgs e, Pen buttonPen)
        {
            Image overrideImage = null;

            ButtonState button;
            // Disabled wins over checked, and checked wins over hovered; only the plain state sets
            // overrideImage, and the other states reach Image through the fallback below.
            if (!Enabled)
            {
                button = ButtonState.Inactive;
            }
            else if (Checked)
            {
                button = ButtonState.Pushed;
            }
            else if (Hovered)
            {
                button = ButtonState.Flat;
            }
            else
            {
                overrideImage = Image;
                button = ButtonState.Normal;
            }

            ControlPaint.DrawButton(e.Graphics, Bounds, button);
            ControlPaint.DrawBorder(e.Graphics, Bounds, SystemColors.ActiveBorder, ButtonBorderStyle.Solid);

            // Inset by 3 px on each side so the fill and image leave the drawn border visible;
            // e.g. Bounds (10,10,40,40) gives (13,13,34,34).
            Rectangle innerRect = new Rectangle(Bounds.X + 3, Bounds.Y + 3, Bounds.Width - 6, Bounds.Height - 6);
            e.Graphics.FillRectangle(new SolidBrush(BackColor), innerRect);

            if (overrideImage != null)
            {
                e.Graphics.DrawImage(overrideImage, innerRect);
            }
            else if (Image != null)
            {
                e.Graphics.DrawImage(Image, innerRect);
            }
        }

        public override bool MouseButtonUp(MouseEventArgs e)
        {
            // Unlike the base toggle, a disabled button ignores clicks; returning false tells the
            // caller the event was not handled.
            if (!Enabled || !IsMouseOver(e) || e.Button != MouseButtons.Left) return false;

            // Reset rather than toggled, so a handled click leaves the button unchecked.
            Checked = false;

            Clicked();
            return true;
        }
        public override bool MouseClicked(MouseEventArgs e)
        {
            if (!Enabled || !IsMouseOver(e) || e.Button != MouseButtons.Left) return false;

            Checked = false;

            Clicked();
            return true;
        }

        public override string ToolTipText
        {
            get;
            set;
        }
    }
}
