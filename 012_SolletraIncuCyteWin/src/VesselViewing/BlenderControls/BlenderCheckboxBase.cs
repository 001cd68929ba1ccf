/*
 * Shared base for checkbox-derived controls that a host paints and drives. The host calls
 * DrawControl to draw and forwards mouse events to the Mouse* methods, which return true when they
 * handled the event. Hit tests compare the event location with Bounds, so forwarded coordinates
 * must be in the same space as Bounds. By default a left click toggles Checked and raises
 * CheckedChanged, while hover tracking keeps the Hovered flag that subclasses read when drawing.
 */
using DevExpress.XtraNavBar.ViewInfo;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
    public abstract class BlenderCheckboxBase : CheckBox, ICompactBlenderControl
    {
        public abstract void DrawControl(CustomDrawObjectEventArgs e, Pen buttonPen);

        /// <summary>
        /// Only reports whether a left press landed on the control; it changes no state.
        /// </summary>
        public bool MouseButtonDown(MouseEventArgs e)
        {
            if (!IsMouseOver(e) || e.Button != MouseButtons.Left)
                return false;

            return true;
        }

        public virtual bool MouseButtonUp(MouseEventArgs e)
        {
            if (!IsMouseOver(e) || e.Button != MouseButtons.Left)
                return false;

            // Toggles on release, or on click, within Bounds; subclasses override these two
            // methods to change that behaviour.
            Checked = !Checked;
            OnCheckedChanged(new EventArgs());

            return true;
        }

        public virtual bool MouseClicked(MouseEventArgs e)
        {
            if (!IsMouseOver(e) || e.Button != MouseButtons.Left)
                return false;

            Checked = !Checked;
            OnCheckedChanged(new EventArgs());

            return true;
        }

        public void MouseMoved(MouseEventArgs e)
        {
            Hovered = IsMouseOver(e);
        }

        public void MouseLeft()
        {
            Hovered = false;
        }

        protected bool IsMouseOver(MouseEventArgs e)
        {
            return Bounds.Contains(e.Location);
        }

        public bool Hovered { get; protected set; }

        public bool MouseHoverHandled(Point loc)
        {
            // Builds a synthetic event so the hover point goes through the same Bounds hit test;
            // when ShowToolTip is false the hover is never claimed.
            return ShowToolTip && IsMouseOver(new MouseEventArgs(MouseButtons.None, 0, loc.X, loc.Y, 0));
        }

        public bool ShowToolTip { get; set; }
        public abstract string ToolTipText { get; set; }

        /// <summary>
        /// Explicit implementations expose the CheckBox's own Visible and Size through the
        /// interface.
        /// </summary>
        bool ICompactBlenderControl.Visible
        {
            get { return Visible; }
        }
        Size ICompactBlenderControl.Size
        {
            get { return Size; }
        }
    }
}
