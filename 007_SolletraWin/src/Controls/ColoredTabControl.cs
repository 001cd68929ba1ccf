/*
 * Paints a tab control entirely by itself, using its own background color, instead of leaving the
 * drawing to the system. OnPaint fills the client area and draws a frame around the page area. It
 * then clips to the header strip and calls DrawTab for every tab, drawing the selected tab a
 * second time so that it sits on top of its neighbours. Last, it draws a nested border in the
 * selected page's color. DrawTab builds each tab as a seven-point polygon with clipped corners,
 * then draws the tab's optional image and its centred text.
 */
namespace Solletra.Win.Controls
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    public class ColoredTabControl : TabControl
    {
        private Color _backColor = SystemColors.Control;

        public ColoredTabControl()
        {
            // With UserPaint on, OnPaint does all the drawing; double buffering stops flicker, and
            // ResizeRedraw repaints the whole control after a resize.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Keeps the value in its own field. OnPaint reads this property to fill the client area.
        /// </summary>
        [Browsable( true ), Category( "Appearance" ), Description( "Get or set BackColor of the control.")]
		public override Color BackColor 
		{
			get 
			{
                return _backColor; 
            }
			set
			{
                _backColor = value;
            }
		}

        /// <summary>
        /// Turns on the control style that lets a transparent back color be accepted.
        /// </summary>
        public void MakeBackgroundTransparent()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Nothing is painted while the control is hidden.
            if (!this.Visible)
            {
                return;
            }

            var g = e.Graphics;

            // Rectangles
            var clientRect = this.ClientRectangle;
            var pageRect = this.DisplayRectangle;

            // set the background color
            using (var bsh = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(bsh, clientRect);
            }

            // Grows the display rectangle by the 3D border width, so the light frame lies just
            // outside the page contents.
            int m = SystemInformation.Border3DSize.Width;
            pageRect.Inflate(m, m);
            g.DrawRectangle(SystemPens.ControlLight, pageRect);

            var clipOld = g.Clip;
            // The width gets the margin added and then subtracted, so the clip is exactly as wide
            // as the framed page, spans the full client height, and cuts off any tab that runs
            // past the right edge of the page.
            int width = pageRect.Width + this.Margin.Horizontal;
            // clip the header area
            var clip = new Rectangle(pageRect.Left, clientRect.Top, width - this.Margin.Horizontal, clientRect.Height);
            g.SetClip(clip);
            int selidx = -1;

            // draw all tabs, then the selected tab again on top
            for (int i = 0; i < this.TabCount; i++)
            {
                // Records the selected tab's index so it can be drawn last, over the shadow lines
                // of the tabs next to it.
                if(this.TabPages[i] == this.SelectedTab)
                {
                    selidx = i;
                }
                this.DrawTab(g, this.TabPages[i], i);
            }
            if (selidx != -1)
            {
                this.DrawTab(g, this.TabPages[selidx], selidx);
            }
            // Restores the clip so the page border below is not cut to the header strip.
            g.Clip = clipOld;

            // offset and shrink the page rect
            if (this.SelectedTab != null)
            {
                var clr = this.SelectedTab.BackColor;
                // Draws three nested frames, each one pixel smaller: for example (0,20,200,100)
                // becomes (1,21,199,99) and (1,21,198,98) in dark, then (1,21,197,97) in the
                // page's own color.
                pageRect.Offset(1, 1);
                pageRect.Width -= 1;
                pageRect.Height -= 1;
                g.DrawRectangle(SystemPens.ControlDarkDark, pageRect);
                pageRect.Width -= 1;
                pageRect.Height -= 1;
                g.DrawRectangle(SystemPens.ControlDarkDark, pageRect);
                pageRect.Width -= 1;
                pageRect.Height -= 1;
                using (var pen = new Pen(clr))
                {
                    g.DrawRectangle(pen, pageRect);
                }
            }
        }

        /// <summary>
        /// Draws one tab header within the bounds GetTabRect reports, in the page's back and fore
        /// colors. The selected tab is drawn so that it joins the page.
        /// </summary>
        internal void DrawTab(Graphics g, TabPage tabPage, int index)
        {
            // Get the real bounds for the tab
            var recTabBounds = this.GetTabRect(index);
            var recFullBounds = this.GetTabRect(index);

            // Is this tab selected?
            bool selected = this.SelectedIndex == index;

            // Calculate the pagepath
            var pthpathTab = new Point[7];
            // For the top layout the polygon is open toward the page below and has its top corners
            // cut by 3 px. Every other alignment uses the shape with the bottom corners cut.
            if(this.Alignment == TabAlignment.Top)
            {
                pthpathTab[0] = new Point(recTabBounds.Left, recTabBounds.Bottom);
                pthpathTab[1] = new Point(recTabBounds.Left, recTabBounds.Top + 3);
                pthpathTab[2] = new Point(recTabBounds.Left + 3, recTabBounds.Top);
                pthpathTab[3] = new Point(recTabBounds.Right - 3, recTabBounds.Top);
                pthpathTab[4] = new Point(recTabBounds.Right, recTabBounds.Top + 3);
                pthpathTab[5] = new Point(recTabBounds.Right, recTabBounds.Bottom);
                pthpathTab[6] = new Point(recTabBounds.Left, recTabBounds.Bottom);
            }
            else
            {
                pthpathTab[0] = new Point(recTabBounds.Left, recTabBounds.Top);
                pthpathTab[1] = new Point(recTabBounds.Right, recTabBounds.Top);
                pthpathTab[2] = new Point(recTabBounds.Right, recTabBounds.Bottom - 3);
                pthpathTab[3] = new Point(recTabBounds.Right - 3, recTabBounds.Bottom);
                pthpathTab[4] = new Point(recTabBounds.Left + 3, recTabBounds.Bottom);
                pthpathTab[5] = new Point(recTabBounds.Left, recTabBounds.Bottom - 3);
                pthpathTab[6] = new Point(recTabBounds.Left, recTabBounds.Top);
            }

            // draw the tab
            using (var bsh = new SolidBrush(tabPage.BackColor))
            {
                g.FillPolygon(bsh, pthpathTab);
            }
            g.DrawPolygon(SystemPens.ControlLight, pthpathTab);

            using (var pen = new Pen(SystemColors.ControlDarkDark, 2))
            {
                // Points 3 to 5 give a two-pixel dark shadow: the top-right corner and right edge
                // of a top tab, or the bottom edge and lower-left corner otherwise.
                var points = pthpathTab.Skip(3).Take(3).ToArray();
                g.DrawLines(pen, points);
            }

            // Clear bottom line of tab for the selected tab
            if (selected)
            {
                // Paints over the tab's edge next to the page in the page color, so the selected
                // tab looks joined to its page. Only Top and Bottom alignments get this.
                using (Pen pen = new Pen(tabPage.BackColor))
                {
                    switch (this.Alignment)
                    {
                        case TabAlignment.Top:
                            g.DrawLine(pen, recTabBounds.Left + 1, recTabBounds.Bottom, recTabBounds.Right - 1, recTabBounds.Bottom);
                            g.DrawLine(pen, recTabBounds.Left + 1, recTabBounds.Bottom + 1, recTabBounds.Right - 1, recTabBounds.Bottom + 1);
                            break;
                        case TabAlignment.Bottom:
                            g.DrawLine(pen, recTabBounds.Left + 1, recTabBounds.Top, recTabBounds.Right - 1, recTabBounds.Top);
                            g.DrawLine(pen, recTabBounds.Left + 1, recTabBounds.Top - 1, recTabBounds.Right - 1, recTabBounds.Top - 1);
                            g.DrawLine(pen, recTabBounds.Left + 1, recTabBounds.Top - 2, recTabBounds.Right - 1, recTabBounds.Top - 2);
                            break;
                    }
                }
            }


            // draw the image of the tab
            if (tabPage.ImageIndex >= 0 && this.ImageList != null && this.ImageList.Images[tabPage.ImageIndex] != null)
            {
                // The image sits 8 px from the left and is centred vertically. The text area then
                // moves right by 8 + image width + 2; a 16 px image shifts it by 26 px and narrows
                // it by 26.
                var pd = 8;
                var imageMargin = 2;
                var image = ImageList.Images[tabPage.ImageIndex];
                var imageRect = new Rectangle(recTabBounds.X + pd, recTabBounds.Y + 1, image.Width, image.Height);
                var imageWidth = pd + image.Width + imageMargin;
                imageRect.Y += (recTabBounds.Height - image.Height) / 2;
                recFullBounds.X += imageWidth;
                recFullBounds.Width -= imageWidth;
                g.DrawImage(image, imageRect);
            }

            // draw the text of the tab
            var sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            // The selected tab's text is bold. The text is centred both ways in whatever area is
            // left.
            using (var font = new Font(this.Font, index == this.SelectedIndex ? FontStyle.Bold : FontStyle.Regular))
            {
                using (var brush = new SolidBrush(tabPage.ForeColor))
                {
                    g.DrawString(tabPage.Text, font, brush, recFullBounds, sf);
                }
            }
        }
    }
}
