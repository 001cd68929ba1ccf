/*
 * A flat button that keeps an Expanded flag, flips it on each click before raising Click, and
 * updates its super tip to name the action the next click will perform. OnPaint draws over the
 * base look. It fills the inset client area with the appearance back colour, then draws the ">"
 * text rotated so it points down when expanded and up when collapsed.
 */
using DevExpress.Skins;
using DevExpress.XtraEditors;
using Solletra.Win.Controls;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
	public class BlenderHeaderControlExpandButton : SimpleButton
	{
        public Color BackColor2{ get; set; }
		private PointF _ch1 = new PointF(-1.6f, 1.5f);
		private PointF _ch2 = new PointF(0, 0);
		private PointF _ch3 = new PointF(1.6f, 1.5f);

		public BlenderHeaderControlExpandButton()
		{
			this.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			this.Text = ">";

			Font = new System.Drawing.Font(Font.FontFamily, 16);

			// Starts collapsed, matching the "Expand All" tip set below.
			Expanded = false;

			this.SetSuperTip("Expand All");
		}

		protected override void OnClick(EventArgs e)
		{
			// Flipped before base.OnClick so Click handlers already see the new state.
			Expanded = !Expanded;

			string strRep = Expanded ? "Collapse All" : "Expand All";

			this.SetSuperTip(strRep);

			base.OnClick(e);
		}

		public bool Expanded { get; private set; }

		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);

			var g = pevent.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;

			// Draw gradient

			Rectangle rect = ClientRectangle;
			rect.Inflate(-1, -1);

			// Both gradient ends use the same colour, which gives a plain fill of the rectangle
			// shrunk by 1 px on each side.
			using (var brush = new LinearGradientBrush(rect, Appearance.BackColor, Appearance.BackColor, LinearGradientMode.Vertical))
			{
				g.FillRectangle(brush, rect);
			}

			// Draw text into the control

			using (var brush = new SolidBrush(Appearance.ForeColor))
			{
				// GDI+ angles run clockwise, so 90 turns the ">" to point down and 270 turns it to
				// point up.
				int angle = Expanded ? 90 : 270;
				Size textSize = TextRenderer.MeasureText(Text, Font);
                
				// Create another rect that covers the width and then inflate it to have the height
				Rectangle textRect = rect;
				// Narrows the rectangle by 4 px per side and lengthens it by 2 px per side, so
				// after the quarter turn the tall box spans the button's width; e.g. a 16x16 inset
				// rectangle becomes 8x20.
				textRect.Inflate(-4/*Width inflation amount*/, 2);

				// Translate, rotate, then translate back: this rotates the drawing about the text
				// box's centre rather than the control's origin.
				g.TranslateTransform(textRect.Center().X, textRect.Center().Y);
				g.RotateTransform(angle);
				g.TranslateTransform(-textRect.Center().X, -textRect.Center().Y);

				var format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Near;

				// TranslateTransform prepends by default, so this 6.1 px shift moves the text
				// along its own rotated vertical axis, not straight up on screen.
				g.TranslateTransform(0, -6.1f);
				g.DrawString(this.Text, Font, brush, textRect, format);
				// Reset so later drawing on this Graphics is not rotated.
				g.ResetTransform();
			}
		}

		private void DrawChevron(Graphics g, Rectangle bounds)
		{
			int chevronRotation = (Expanded ? (0) : 180);
			using (var topChev = SingleChevronArrow(bounds))
			using (var bottomChev = SingleChevronArrow(bounds))
			{
				using (var mat = new Matrix())
				{
					mat.Rotate(chevronRotation);
					mat.Translate(0, -7);
					topChev.Transform(mat);

					mat.Translate(0, 4.5f);
					bottomChev.Transform(mat);
				}

				g.DrawPath(new Pen(Color.Black, 1.5f), topChev);
				g.DrawPath(new Pen(Color.Black, 1.5f), bottomChev);
			}
		}

		private GraphicsPath SingleChevronArrow(Rectangle bounds)
		{
			var path = new GraphicsPath();

			using (var mat = new Matrix())
			{
				int smallDim = (bounds.Width - 2) / 4;

				mat.Translate(bounds.Center().X, bounds.Center().Y);
				mat.Scale(smallDim, smallDim);

				path.AddLine(_ch1, _ch2);
				path.AddLine(_ch2, _ch3);
				path.Transform(mat);
			}

			return path;
		}
	}
}
