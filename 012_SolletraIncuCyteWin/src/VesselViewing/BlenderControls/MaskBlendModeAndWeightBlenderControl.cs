/*
 * Shows a mask's blend mode, plus its weight when the mode is SpotFind, as the caption text of a
 * blender navbar group. It has no full adjustment control of its own, so FullBlenderControl is
 * null. Instead it reads BlendMode and BlendModeWeight from the wrapped
 * MaskImageAdjustmentControlBaseControl on each draw. Changes to the blend mode combo box or the
 * weight track bar invalidate the owning navbar, so the caption is redrawn with the new values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Win.Jobs;
using DevExpress.XtraNavBar.ViewInfo;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
    public class MaskBlendModeAndWeightBlenderControl : EditableBlenderControlBase
    {
        private MaskImageAdjustmentControlBaseControl _control;

        public MaskBlendModeAndWeightBlenderControl(MaskImageAdjustmentControlBaseControl control)
        {
            _control = control;
            Appearance.BackColor = Color.White;
            Appearance.BackColor2 = Color.FromArgb(242, 167, 97);
            // Method group conversion binds these subscriptions to the overload whose parameters
            // fit the event handler signature, not to the parameterless one.
            control.BlendModeComboBox.CheckedChanged += BlendControlChangedRequiringRedraw;
            control.BlendModeWeightTrackBar.ValueChanged += BlendControlChangedRequiringRedraw;
        }

        private void BlendControlChangedRequiringRedraw(object sender = null, EventArgs e = null)
        {
            if (NavBar != null)
            {
                NavBar.Invalidate();
            }
        }

        private void BlendControlChangedRequiringRedraw()
        {
            if (NavBar != null)
            {
                NavBar.Invalidate();
            }
        }

        public override AdjustImageChannelImageControlBase FullBlenderControl
        {
            get { return null; }
        }

        public override string ChannelName
        {
            get
            {
                if (_control != null)
                {
                    // ChannelName gives the same text as the caption but always includes the
                    // weight; with no wrapped control it is empty.
                    return "Blend Mode: {0} | Weight: {1}".FormatSafe(_control.BlendMode.ToString(), _control.BlendModeWeight);
                }
                else
                {
                    return "";
                }
            }
        }

        private IncuCyte.Models.Domain.Images.BlendMode BlendMode
        {
            get
            {
                return _control.BlendMode;
            }
        }

        private float BlendModeWeight
        {
            get
            {
                return _control.BlendModeWeight;
            }
        }

        public override void DrawInheritedControl(CustomDrawObjectEventArgs e, Rectangle bounds, int editButtonLeft)
        {
            // The text area runs from the group's left edge to the edit button; for example,
            // bounds.Left 10 and editButtonLeft 110 give an area 100 px wide.
            int nextEditLeft = editButtonLeft - (bounds.Left);
            var controlRectangle = new Rectangle(bounds.X, bounds.Y, nextEditLeft, bounds.Height);

            string textPrefix = "Blend Mode: ";
            string modeText = BlendMode.ToString();
            string modeWeight = " | Weight: ";
            string weightText = BlendModeWeight.ToString();

            var centredFormat = new StringFormat();
            centredFormat.LineAlignment = StringAlignment.Center;

            Font regularFont = Appearance.Font;
            Font boldFont = new Font(Appearance.Font, FontStyle.Bold);

            string totalString = textPrefix + modeText;
            if (BlendMode == IncuCyte.Models.Domain.Images.BlendMode.SpotFind) // user-configurable
            {
                totalString += modeWeight + weightText;
            }
            // The whole line is measured in the bold font, even though only the values are drawn
            // bold.
            int totalStringCurrentWidth = ComputeTextWidth(totalString, boldFont);

            // Abs keeps the offset from the left edge non-negative when the text is wider than the
            // area. For example, text 120 px wide in a 100 px area gives an offset of 10, and the
            // text then overflows on the right.
            var startPoint = new Point(controlRectangle.X + System.Math.Abs(totalStringCurrentWidth - controlRectangle.Width) / 2,
                controlRectangle.Center().Y);

            // Segments alternate between regular labels and bold values, each drawn where the
            // previous one ended, and the weight pair is added only under the same SpotFind
            // condition used for the measurement.
            startPoint = DrawString(textPrefix, regularFont, startPoint, e, centredFormat);
            startPoint = DrawString(modeText, boldFont, startPoint, e, centredFormat);
            if (BlendMode == IncuCyte.Models.Domain.Images.BlendMode.SpotFind) // user-configurable
            {
                startPoint = DrawString(modeWeight, regularFont, startPoint, e, centredFormat);
                startPoint = DrawString(weightText, boldFont, startPoint, e, centredFormat);
            }
        }

        private int ComputeTextWidth(string str, Font fnt)
        {
            return TextRenderer.MeasureText(str, fnt).Width;
        }

        /// <summary>
        /// Draws one segment vertically centred on p.Y and returns p moved right by the segment's
        /// measured width, which is where the next segment starts.
        /// </summary>
        private Point DrawString(string text, Font font, Point p, CustomDrawObjectEventArgs e, StringFormat f)
        {
            e.Graphics.DrawString(text, font, e.Appearance.GetForeBrush(e.Cache), p.X, p.Y, f);
            return new Point(p.X + TextRenderer.MeasureText(text, font).Width, p.Y);
        }
    }
}
