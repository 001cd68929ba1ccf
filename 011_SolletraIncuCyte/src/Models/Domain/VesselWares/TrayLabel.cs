/*
 * Draws a tray's name in a translucent boxed label with a drop shadow, near the bottom-left of a
 * given area. Draw first calls UpdateSize, which measures the name and stores the box size and
 * text offset that the drawing then reads, so Tray must be set before either runs. The instance
 * owns the pens, brushes and font made in the constructor and releases them in Dispose.
 */
using System;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
    public class TrayLabel : DisposableBase
    {
        private float _labelLocationY;
        private Brush _brush;
        private const float FONT_SIZE = 18.0f;
        private const float LABEL_SPACING = 27;
        private SizeF _Size;

        public TrayLabel()
        {
            _brush = new SolidBrush(Color.FromArgb(150, Color.White));
            Pen = new Pen(Color.LightGray, 1);
            RedBrush = new SolidBrush(Color.Red);
            FontBrush = new SolidBrush(Color.Black);
            ShadowBrush = new SolidBrush(Color.FromArgb(150, Color.Gray));
            // GraphicsUnit.World makes the 18-unit size follow any transform set on the Graphics,
            // so the text scales with the drawing.
            Font = new Font("Arial", FONT_SIZE, GraphicsUnit.World);
        }

		/// <summary>
		/// Pens, brushes and the font are released only on the Dispose() path, not from a
		/// finalizer, where they may already be finalized; the early return skips all work once
		/// IsDisposed is set.
		/// </summary>
		protected override void Dispose(bool userCalled)
		{
			if (IsDisposed)
				return;

			base.Dispose(userCalled);

			if (userCalled)
			{
				if (Pen != null)
					Pen.Dispose();

				if (Font != null)
					Font.Dispose();

				if (_brush != null)
					_brush.Dispose();

				if (RedBrush != null)
					RedBrush.Dispose();

				if (FontBrush != null)
					FontBrush.Dispose();

				if (ShadowBrush != null)
					ShadowBrush.Dispose();
			}
		}

		public SizeF UpdateSize(
			Graphics g
			)
		{
			LabelRuler vr = new LabelRuler();
			SizeF labelTextSize =
				g.MeasureString(
					Tray.Name,
					Font
					);

			float labelWidth = labelTextSize.Width;
			float labelHeight = labelTextSize.Height + 4;
			// Example: a name measuring 50 by 20 gives a box 80 wide (the minimum) and 24 high,
			// and a text offset of (24 - 20) / 2 = 2, which centres the text vertically.
			_Size.Width = Math.Max(80, labelWidth);

			// determine y location now that height is known
			_Size.Height = labelHeight;
			_labelLocationY = (_Size.Height - labelTextSize.Height) / 2.0F;

			return _Size;
		}

		public Brush Brush
		{
			get { return _brush; }
			// Null or the current brush is ignored; otherwise the old brush is disposed and the
			// new one is owned from then on, so the caller must not dispose it.
			set
			{
				if ((value == null) || (value == _brush))
					return;
				if (_brush != null)
					_brush.Dispose();
				_brush = value;
			}
		}

		public void Draw(Graphics g, RectangleF controlBounds)
		{
			UpdateSize(g);
			// draw shadow
			Pen p = new Pen(ShadowBrush);
			Rectangle r =
				new Rectangle(
					(int) controlBounds.X + 10,
					(int) controlBounds.Y + (int) controlBounds.Height - (int) _Size.Height - 10,
					(int) _Size.Width,
					(int) _Size.Height
					);
			// The shadow is two 1-pixel lines just past the right edge and two just below the
			// bottom edge, drawn before the clip is set so they lie outside the box.
			g.DrawLine(
				p,
				new Point(r.X + r.Width + 1, r.Y),
				new Point(r.X + r.Width + 1, r.Y + r.Height)
				);
			g.DrawLine(
				p,
				new Point(r.X + r.Width + 2, r.Y),
				new Point(r.X + r.Width + 2, r.Y + r.Height)
				);
			g.DrawLine(
				p,
				new Point(r.X, r.Y + r.Height + 1),
				new Point(r.X + r.Width, r.Y + r.Height + 1)
				);
			g.DrawLine(
				p,
				new Point(r.X, r.Y + r.Height + 2),
				new Point(r.X + r.Width, r.Y + r.Height + 2)
				);
			p.Dispose();

			// set the clip Rectangle 
			Rectangle rClip = r;

			using (Region labelRegion = new Region(rClip))
			{
				// Replace discards any clip the caller had set, and ResetClip below leaves the
				// Graphics unclipped afterwards.
				g.SetClip(labelRegion, System.Drawing.Drawing2D.CombineMode.Replace);

				// draw white container
				g.FillRectangle(_brush, rClip);

				// draw border
				g.DrawRectangle(Pen, rClip);

				// draw text
				g.DrawString(
					Tray.Name,
					Font,
					FontBrush,
					r.X,
					r.Y + _labelLocationY
					);

				g.ResetClip();
			}
		}

        public ScheduleTray Tray { get; set; }

        protected Pen Pen { get; private set; }
 
        protected Brush RedBrush { get; private set; }

        protected Brush FontBrush { get; private set; }

        protected Brush ShadowBrush { get; private set; }

        protected Font Font { get; private set; }

        protected SizeF GetSize()
        {
            return _Size;
        }

        private class LabelRuler : IVesselLabelInteraction
        {
            private float _maxWidth;

            public float MaxWidth
            {
                get { return _maxWidth; }
            }

            public void Do(
                Graphics g,
                string label,
                Font font,
                Brush brush,
                float y,
                SizeF size)
            {
                _maxWidth = Math.Max(_maxWidth, g.MeasureString(label, font).Width);
            }
        }
    }
}
