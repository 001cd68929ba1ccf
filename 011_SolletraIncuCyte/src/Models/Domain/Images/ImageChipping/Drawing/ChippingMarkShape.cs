/*
 * Draws the chip selector by tinting everything outside the chip rectangle, outlining the
 * rectangle and painting OK and Cancel buttons near the bottom-right of the visible area. Button
 * locations are set during each paint. ContainsPoint tests and the pressed and hover flags set by
 * MouseDown and MouseMove therefore refer to the last drawn layout. ChippingMark reads these flags
 * and hit tests to choose which event to raise.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Solletra.Drawing.Extensions;
using Solletra.IncuCyte.Drawing.Controls;
using Solletra.IncuCyte.Models.Domain.Images.Polygons;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageChipping.Drawing
{
    public class ChippingMarkShape : PolygonMarkingShape
    {
        private bool _chipButtonMouseHovered;
        private bool _cancelButtonMouseHovered;
        private FancyButton _chipButton = new FancyButton();
        private FancyButton _cancelButton = new FancyButton();

        public ChippingMarkShape()
        {
            this._chipButton.Size = new Size(40, 25);
            this._chipButton.Text = "OK";

            this._cancelButton.Size = new SizeF(50, 25);
            this._cancelButton.Text = "Cancel";

            // Both buttons share a gradient from the chipping color blended with white at 0.25
            // down to the plain chipping color.
            this._chipButton.GradientTop = IncuCyteConstants.IcColors.MainChippingColor.Blend(Color.White, 0.25);
            this._chipButton.GradientBottom = IncuCyteConstants.IcColors.MainChippingColor;

            this._cancelButton.GradientTop = IncuCyteConstants.IcColors.MainChippingColor.Blend(Color.White, 0.25);
            this._cancelButton.GradientBottom = IncuCyteConstants.IcColors.MainChippingColor;
        }

        public bool ChipButtonPressed
        {
            get;
            set;
        }

        public bool CancelButtonPressed
        {
            get;
            set;
        }

        protected override float GetSelectionRotationAngleDegrees()
        {
            return 45f;
        }

        protected override GraphicsPath CreateGraphicsPathAndDrawCustom(RectangleF rect)
        {
            var path = new GraphicsPath();
            path.AddRectangle(rect);
            return path;
        }

        /// <summary>
        /// Fills the whole clip area minus the mark path with the chipping color at alpha 50, which
        /// leaves the chip itself clear. The 2-pixel outline is drawn last so it lies on top of the
        /// tint.
        /// </summary>
        protected override void DrawMark(Graphics g, GraphicsPath path, Color markColor)
        {
            using (var p = new GraphicsPath())
            {
                p.AddRectangle(g.ClipBounds);
                var region = new Region(p);
                region.Exclude(path);

                using (var b = new SolidBrush(Color.FromArgb(50, IncuCyteConstants.IcColors.MainChippingColor)))
                {
                    g.FillRegion(b, region);
                }
                
                // The clip-bounds path is passed here rather than the mark path, so the buttons
                // follow the visible area and not the chip rectangle.
                this.DrawButtons(g, p, markColor);
            }

            using (var pen = new Pen(markColor, 2f))
            {
                g.DrawPath(pen, path);
            }
        }

        private void DrawButtons(Graphics g, GraphicsPath path, Color markColor)
        {
            var bounds = path.GetBounds();

            // Cancel sits 5 px in from the bottom-right corner and OK sits 5 px to its left: with
            // bounds (0, 0, 800, 600), Cancel lands at (745, 570) and OK at (700, 570).
            this._cancelButton.Location = new PointF(bounds.Right - this._cancelButton.Size.Width - 5f, bounds.Bottom - this._cancelButton.Size.Height - 5f);
            this._chipButton.Location = new PointF((this._cancelButton.Location.X - this._chipButton.Size.Width - 5f), bounds.Bottom - this._chipButton.Size.Height - 5f);

            this._cancelButton.Draw(g, this.CancelButtonPressed, this._cancelButtonMouseHovered);
            this._chipButton.Draw(g, this.ChipButtonPressed, this._chipButtonMouseHovered);
        }

        public bool ChipButtonContainsPoint(PointF pt)
        {
            return this._chipButton.ContainsPoint(pt);
        }

        public bool CancelButtonContainsPoint(PointF pt)
        {
            return this._cancelButton.ContainsPoint(pt);
        }

        /// <summary>
        /// Each flag is cleared first, so a press outside both buttons leaves both false.
        /// </summary>
        public void MouseDown(PointF pt)
        {
            this.ChipButtonPressed = false;
            if (this._chipButton.ContainsPoint(pt))
            {
                this.ChipButtonPressed = true;
            }

            this.CancelButtonPressed = false;
            if (this._cancelButton.ContainsPoint(pt))
            {
                this.CancelButtonPressed = true;
            }
        }

        public void MouseMove(PointF pt, bool buttonPressed)
        {
            this._chipButtonMouseHovered = this._chipButton.ContainsPoint(pt);
            // A button counts as pressed only while the mouse button is down and the pointer is
            // over it. Dragging off a button shows it released, and dragging back shows it pressed
            // again.
            this.ChipButtonPressed = buttonPressed && this._chipButtonMouseHovered;

            this._cancelButtonMouseHovered = this._cancelButton.ContainsPoint(pt);
            this.CancelButtonPressed = buttonPressed && this._cancelButtonMouseHovered;

            SnTrace.WriteLine("Move. Hovered = {0} : Button Pressed = {1}".FormatSafe(this._chipButtonMouseHovered, buttonPressed));
        }
    }
}
