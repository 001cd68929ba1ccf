/*
 * Presents a colour image channel as a blender navbar group whose state is tied to a
 * ColorImageAdjustmentControlContainer. The constructor copies the container's expanded and
 * input-enabled state into the group. After that, InputEnabledChanged writes the group's enabled
 * state back to the container's FlrChecked. The channel name, picker colour and auto-scale label
 * all come from the container, and a change of auto-scale mode repaints the owning navbar so the
 * label is redrawn. Color1BlenderControl and Color2BlenderControl differ only in the Index they
 * report.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraNavBar.ViewInfo;
using Solletra.IncuCyte.Win.Jobs;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
    public abstract class ColorBlenderControl : BlenderControlWithColorPickerBase, IAcquiredBlenderControl
    {
        public ColorImageAdjustmentControlContainer _colorControl;

        public abstract IAcquiredBlenderControlIndex Index { get; }

        public ColorBlenderControl(ColorImageAdjustmentControlContainer colorControl)
            : base(colorControl)
        {
            _colorControl = colorControl;
            Expanded = colorControl.Expanded;
            // The chained assignment first writes the container's IsInputEnabled into its enabling
            // checkbox, then writes the same value into this group's IsInputEnabled, so both start
            // out matching.
            IsInputEnabled = _colorControl.EnablingCheckbox.Checked= _colorControl.IsInputEnabled;
            _colorControl.ImageAutoScaleModeChanged += _colorControl_ImageAutoScaleModeChanged;
            Appearance.BackColor = Color.White;
            Appearance.BackColor2 = Color.FromArgb(145, 179, 222);
        }

        /// <summary>
        /// cleans up resources used
        /// </summary>
        /// <param name="disposing">flag to dispose unmanaged resources</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                try
                {
                    // Detaching from ImageAutoScaleModeChanged stops the container from calling
                    // back into this disposed group; if detaching throws, the exception is traced,
                    // not rethrown.
                    _colorControl.ImageAutoScaleModeChanged -= _colorControl_ImageAutoScaleModeChanged;
                }
                catch (Exception x)
                {
                    SnTrace.WriteLine(x);
                }
            }
        }

        private void _colorControl_ImageAutoScaleModeChanged()
        {
            // NavBar can be null, in which case the mode change is not repainted.
            if (NavBar != null)
            {
                NavBar.Invalidate();
            }
        }

        public override AdjustImageChannelImageControlBase FullBlenderControl
        {
            get
            {
                return _colorControl;
            }
        }

        protected override void InputEnabledChanged()
        {
            // The guard skips the write while _colorControl has not yet been assigned.
            if (_colorControl != null)
            {
                _colorControl.FlrChecked = IsInputEnabled;
            }
        }

        public override string ChannelName
        {
            get
            {
                return _colorControl.FLRColorDescription;
            }
        }

        protected override void HandleColorButtonClicked()
        {
            return; // color button not shown on ImageChannelAdjustmentControl
        }

        protected override Color ColorPickerColor
        {
            get { return _colorControl.FLRColorPickerColor; }
        }

        protected override void DrawCustomControlAddOn(DevExpress.XtraNavBar.ViewInfo.CustomDrawObjectEventArgs e, Rectangle bounds)
        {
            if (FullBlenderControl.State.IsErrorState)
            {
                return;
            }

            // The label is right-aligned so that it ends at the colour button's left edge, and its
            // top is offset to centre one line of text in the caption; for example, a 24 px high
            // caption and a 14 px line height give an offset of (24 - 14) / 2 = 5.
            var autoScaleMode = _colorControl.AutoScaleString;
            var autoScaleModeSize = TextRenderer.MeasureText(autoScaleMode, e.Appearance.Font);
            int autoScaleHeight = bounds.Height;
            int autoScaleTopOffset = (autoScaleHeight - TextRenderer.MeasureText("M", e.Appearance.Font).Height) / 2;

            e.Graphics.DrawString(autoScaleMode, Appearance.Font, e.Appearance.GetForeBrush(e.Cache),
                new PointF(ColorButtonBounds.Left - autoScaleModeSize.Width, bounds.Top + autoScaleTopOffset));
        }
    }

    public class Color1BlenderControl : ColorBlenderControl
    {
        public Color1BlenderControl(ColorImageAdjustmentControlContainer control)
            : base(control)
        {
        }

        /// <summary>
        /// Each read returns a new index object.
        /// </summary>
        public override IAcquiredBlenderControlIndex Index
        {
            get
            {
                return new Color1BlenderControlIndex();
            }
        }
    }

    public class Color2BlenderControl : ColorBlenderControl
    {
        public Color2BlenderControl(ColorImageAdjustmentControlContainer control)
            : base(control)
        {
        }

        public override IAcquiredBlenderControlIndex Index
        {
            get
            {
                return new Color2BlenderControlIndex();
            }
        }
    }
}
