/*
 * Adds a colour button to a compact blender control and keeps the button's enabled state in line
 * with an enabling checkbox. The constructor hooks the checkbox event and places the button among
 * the compact inputs. The drawing override hides the button in the error state; otherwise it sizes
 * and places the button, paints it, and then calls a hook for subclasses. A navigation bar
 * subclass suspends drawing while it resizes and can detach each group's full blender control
 * before clearing its groups.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using Solletra.IncuCyte.Win.Jobs;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
    public abstract class BlenderControlWithColorPickerBase : CompactBlenderControlBase
    {
        /// <summary>
        /// The checkbox handler is attached here and detached in Dispose, so the given control must
        /// outlive this one until disposal.
        /// </summary>
        public BlenderControlWithColorPickerBase(IDisableableAdjustImageChannelImageControlBase control) {
            _control = control;
            _control.EnablingCheckbox.CheckedChanged += EnablingCheckBox_CheckedChanged;

            ColorButton = new BlenderButton();
            ColorButton.Size = new Size(20, 20);
            ColorButton.Clicked += _colorButton_Clicked;

            CompactInputControls.Add(ColorButton);
        }

        protected BlenderButton ColorButton { get; private set; }

        /// <summary>
        /// Base disposal runs first; an exception from unhooking is written to SnTrace rather than
        /// rethrown, so disposal still completes.
        /// </summary>
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);

            if (disposing) {
                try {
                    _control.EnablingCheckbox.CheckedChanged -= EnablingCheckBox_CheckedChanged;
                }
                catch (Exception e) {
                    SnTrace.WriteLine(e);
                }
            }
        }


        /// <summary>
        /// The checkbox is read through FullBlenderControl, not through the stored control; if
        /// FullBlenderControl does not implement the interface, the change is ignored.
        /// </summary>
        private void EnablingCheckBox_CheckedChanged(object sender, EventArgs e) {
            IDisableableAdjustImageChannelImageControlBase us = FullBlenderControl as IDisableableAdjustImageChannelImageControlBase;
            if (us == null) {
                return;
            }

            Enable(us.EnablingCheckbox.Checked);
        }

        private void _colorButton_Clicked() {
            HandleColorButtonClicked();
        }


        protected abstract Color ColorPickerColor { get; }

        protected abstract void HandleColorButtonClicked();

        /// <summary>
        /// A single flag drives both the compact input state and the colour button.
        /// </summary>
        private void Enable(bool enable) {
            IsInputEnabled = ColorButton.Enabled = enable;
        }

        protected Rectangle ColorButtonBounds => ColorButton.Bounds;

        protected virtual void DrawCustomControlAddOn(CustomDrawObjectEventArgs e, Rectangle bounds) {}

        #region override: BlenderControlBase

        public override void DrawInheritedControl(CustomDrawObjectEventArgs e, Rectangle bounds, int editButtonLeft) {
            ColorButton.Visible = !FullBlenderControl.State.IsErrorState;
            if (FullBlenderControl.State.IsErrorState) {
                return;
            }

            // The button is a square four pixels shorter than the row. For a row 24 high, dhooh is
            // 20, tdhop is (24 - 20) / 2 = 2, and the button's left edge sits 2 * 20 + 4 = 44
            // pixels in from the right edge.
            int dhooh = bounds.Height - 4;
            ColorButton.Size = new Size(dhooh, dhooh);

            int tdhop = (bounds.Height - dhooh) / 2;
            ColorButton.Location = new Point(bounds.Right - (ColorButton.Size.Width*2) - 4, bounds.Top + tdhop);
            ColorButton.BackColor = ColorPickerColor;

            ColorButton.DrawControl(e, e.Cache.GetPen(e.Appearance.ForeColor));

            DrawCustomControlAddOn(e, bounds);
        }

        #endregion

        private IDisableableAdjustImageChannelImageControlBase _control;
    }

    public class BlenderNavBar : NavBarControl {

        /// <summary>
        /// The suspender lives only for the base resize, so it ends before the method returns.
        /// </summary>
        protected override void OnResize( EventArgs e ) {
            using (new Solletra.Win.Forms.DrawingSuspender(this)) {
                base.OnResize(e);
            }
        }
        /// <summary>
        /// Each group must be an EditableBlenderControlBase, or RemoveControlFrom throws before any
        /// group is cleared.
        /// </summary>
        public void ClearControls() {
            this.Groups.ForEach( g => RemoveControlFrom(g as EditableBlenderControlBase) );
            this.Groups.Clear();
        }

        private void RemoveControlFrom( EditableBlenderControlBase control ) {
            if (control == null) {
                throw new UnexpectedCaseException("Expected an editableblendercontrol.");
            }

            // A missing or already detached full control is skipped, so a repeated call does
            // nothing.
            if (control.FullBlenderControl == null ||
                !control.ControlContainer.Controls.Contains(control.FullBlenderControl)) {
                return; // Already removed.
            }

            control.ControlContainer.Controls.Remove(control.FullBlenderControl);
        }
    }
}
