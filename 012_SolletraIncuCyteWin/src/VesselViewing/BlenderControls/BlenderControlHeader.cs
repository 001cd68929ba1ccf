/*
 * Paints a panel header with a vertical gradient, a gray outline and a centred title, and hosts an
 * expand button at its right edge. A click first flips the button's Expanded state in its OnClick.
 * It then reaches _expandBtn_Click through Click, which repaints the button and raises
 * ExpandButtonClicked, so subscribers read the new Expanded value. The button uses BackColor2 as
 * its fill and the header's BackColor as its arrow colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
	/// <summary>
	/// Control representing the header above the blender image buttons
	/// </summary>
	public class BlenderControlHeader : PanelControl
	{
        /// <summary>
        /// Empty default handler so the event can be raised with no subscribers.
        /// </summary>
        public event Action ExpandButtonClicked = () => { };

		private BlenderHeaderControlExpandButton _expandBtn;
		public BlenderControlHeader()
		{
			_expandBtn = new BlenderHeaderControlExpandButton();
			_expandBtn.Appearance.BackColor = BackColor2;
			_expandBtn.Appearance.ForeColor = this.BackColor;
			_expandBtn.Size = new System.Drawing.Size(18, 18);
			// Placed 10 px from the right and vertically centred, using the header size at
			// construction; the right anchor then keeps that gap when the header is resized.
			_expandBtn.Location = new Point(Width - _expandBtn.Width - 10, (Height - _expandBtn.Height) / 2);
			_expandBtn.Anchor = AnchorStyles.Right;

			Controls.Add(_expandBtn);

			this.Font = new System.Drawing.Font(Font.FontFamily, 12);
			_expandBtn.Click += _expandBtn_Click;
		}

		void _expandBtn_Click(object sender, EventArgs e)
		{
			_expandBtn.Invalidate();
            ExpandButtonClicked();
		}

        public bool Expanded
		{
			get
			{
				return _expandBtn.Expanded;
			}
		}

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
			// Reapplied on every paint so changes to BackColor or BackColor2 made after
			// construction reach the button.
			_expandBtn.Appearance.BackColor = BackColor2;
			_expandBtn.Appearance.ForeColor = this.BackColor;
			Rectangle bounds = new Rectangle(0, 0, Width, Height);
			using (LinearGradientBrush brush = new LinearGradientBrush(bounds, BackColor, BackColor2, LinearGradientMode.Vertical))
			{
				using (Pen pen = new Pen(Color.Gray))
				{
					e.Graphics.FillRectangle(brush, bounds);
					// Width and height are reduced by one so the right and bottom edges of the
					// outline fall inside the control.
					e.Graphics.DrawRectangle(pen,
						new Rectangle(bounds.Location, new Size(bounds.Width - 1, bounds.Height - 1)));
				}
			}

			using (SolidBrush brush = new SolidBrush(ForeColor))
			{
				// The title is centred in the strip from the left edge to the button's left side.
				Rectangle textRec = new Rectangle(ClientRectangle.X, ClientRectangle.Y, _expandBtn.Left, ClientRectangle.Height);
				var format = new StringFormat();
				format.LineAlignment = StringAlignment.Center;
				format.Alignment = StringAlignment.Center;
				e.Graphics.DrawString(Text, Font, brush, textRec, format);
			}
        }

        /// <summary>
        /// Marked browsable so Text shows in the designer and in code completion for this control.
        /// </summary>
        [Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        public Color BackColor2 { get; set; }

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// BlenderControlHeader
			this.ResumeLayout(false);

		}
    }
}
