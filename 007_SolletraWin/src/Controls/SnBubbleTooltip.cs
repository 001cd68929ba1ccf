/*
 * A borderless form that acts as a bubble tooltip for one control. Hovering over that control
 * starts a 500 ms timer. When it ticks, the size is worked out from the measured title and text,
 * the form is placed near the control's screen center, and it is shown as a dialog owned by the
 * control. Moving the mouse on the bubble outside the control's screen area stops the timer and
 * hides the bubble. Showing and closing fade the window through the Win32 AnimateWindow call.
 */
namespace Solletra.Win.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Solletra.Drawing;
    using Solletra.Win.Forms;

    public class SnBubbleTooltip : SnFormBase
    {
        private Control _toolTippedControl;
        private Timer _toolTipTimer;
        
        /// <summary>
        /// The title is drawn 2 px in from the border. The text is indented 7 px and starts 2 px
        /// below the title.
        /// </summary>
        private Point _titleOffsett = new Point(2, 2);
        private Point _textOffset = new Point(7, 2);

        private Brush _titlePen;
        private Brush _textPen;
        private Font _titleFont;

        public SnBubbleTooltip(Control toolTippedControl)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = SystemColors.Window;

            _toolTippedControl = toolTippedControl;
            _toolTippedControl.MouseHover += this._toolTippedControl_MouseHover;

            this._toolTipTimer = new Timer();
            this.StartPosition = FormStartPosition.Manual;
        }

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern bool AnimateWindow(IntPtr hWnd, int time, AnimateWindowFlags flags);

        protected override void OnLoad(EventArgs e)
        {
            // Fades the window in over 250 ms and activates it.
            AnimateWindow(this.Handle, 250, AnimateWindowFlags.AW_ACTIVATE | AnimateWindowFlags.AW_BLEND);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            AnimateWindow(this.Handle, 250, AnimateWindowFlags.AW_HIDE | AnimateWindowFlags.AW_BLEND);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var rect = this.ClientRectangle;
            // The border is drawn one pixel inside the client area. The window region is then cut
            // to the same rounded shape, 4 px radius, at full size.
            rect.Inflate(-1, -1);
            GraphicsHelper.DrawRoundedRectangle(e.Graphics, Pens.Black, rect, 4);
            rect.Inflate(1, 1);
            var path = GraphicsHelper.BuildRoundedRectanglePath(rect, 4);
            this.Region = new Region(path);

            var titleSize = TextRenderer.MeasureText(this.TipTitle, this.TitleFont);
            var titleRectangle = new Rectangle(rect.X + this._titleOffsett.X, rect.Y + this._titleOffsett.Y, titleSize.Width, titleSize.Height);
            e.Graphics.DrawString(this.TipTitle, this.TitleFont, this.TitleBrush, titleRectangle);
            var txtRectangle = new Rectangle(rect.X + this._textOffset.X, titleRectangle.Bottom + this._textOffset.Y, rect.Width, rect.Height);
            e.Graphics.DrawString(this.TipText, this.TextFont, this.TextBrush, txtRectangle);
        }

        /// <summary>
        /// Each call creates a new timer with a 500 ms interval and hooks up its tick handler.
        /// </summary>
        public void ResetTimer()
        {
            this._toolTipTimer = new Timer();
            this._toolTipTimer.Interval = 500;
            this._toolTipTimer.Tick += this._toolTipTimer_Tick;
        }

        private void _toolTipTimer_Tick(object sender, EventArgs e)
        {
            this._toolTipTimer.Stop();
            this.ShowToolTip(_toolTippedControl.PointToScreen(_toolTippedControl.ClientRectangle.Center()));
        }

        private void ShowToolTip(Point p)
        {
            if (this.Visible)
            {
                return;
            }
            
            this.ComputeBestShowLocation(p);
            // Shown as a dialog owned by the tooltipped control.
            this.ShowDialog(_toolTippedControl);
        }

        private void ComputeBestShowLocation(Point pInScreenCoords)
        {
            this.ComputeBestSize();
            int y;
            // Placed above the point, unless that would go above the screen top. For example,
            // Y=300 with height 50 gives 250, but Y=30 gives 30+50=80.
            if (pInScreenCoords.Y - this.Height < 0)
            {
                y = pInScreenCoords.Y + this.Height;
            }
            else
            {
                y = pInScreenCoords.Y - this.Height;
            }

            int x;
            // Pulled left to stay on the control's screen: with the right edge at 1920, X=1850 and
            // width 150, x becomes 1770.
            if (pInScreenCoords.X + this.Width > Screen.FromControl(_toolTippedControl).Bounds.Right)
            {
                x = Screen.FromControl(_toolTippedControl).Bounds.Right - this.Width;
            }
            else
            {
                x = pInScreenCoords.X;
            }

            this.Location = new Point(x, y);
            SnTrace.WriteLine("Bubble at {0}, {1}".FormatSafe(x, y));
        }

        private void ComputeBestSize()
        {
            var titleSize = TextRenderer.MeasureText(this.TipTitle, this.TitleFont);
            var txtSize = TextRenderer.MeasureText(this.TipText, this.TextFont);

            var textWidth = txtSize.Width;
            // The text may be at most twice the title's width. If the title measures zero wide, no
            // cap applies.
            var maxWidthAllowed = titleSize.Width * 2d;
            
            if (maxWidthAllowed > 0 && textWidth + this._textOffset.X > maxWidthAllowed)
            {
                // The extra height is one text line per wrapped line, e.g. text 250 wide with cap
                // 200 adds two lines.
                this.Height = titleSize.Height + (int)Math.Ceiling(textWidth / maxWidthAllowed) * txtSize.Height;
                this.Width = (int)maxWidthAllowed;
            }
            else
            {
                this.Height = titleSize.Height + txtSize.Height;
                // Title 100 wide and text 150 wide (157 with indent, not over 200) give 150x35
                // before padding, so 159x39 after.
                this.Width = Math.Max(textWidth, titleSize.Width);
            }

            // The offsets are added to both sides as padding. For example, 200x50 becomes 209x54.
            this.Width += this._titleOffsett.X + this._textOffset.X;
            this.Height += this._titleOffsett.Y + this._textOffset.Y;
        }

        private void HideToolTip()
        {
            this.Hide();
        }

        private void _toolTippedControl_MouseHover(object sender, EventArgs e)
        {
            this.ResetTimer();
            this._toolTipTimer.Start();
        }

        private void _toolTippedControl_MouseLeave(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.HandleLeave();
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // e.Location is in tooltip client coordinates, so both it and the control's client area
            // are taken to screen coordinates before comparing.
            if (!this._toolTippedControl.RectangleToScreen(this._toolTippedControl.ClientRectangle).Contains(this.PointToScreen(e.Location)))
            {
                this.HandleLeave();
            }
        }

        private void HandleLeave()
        {
            this._toolTipTimer.Stop();
            this.HideToolTip();
        }
        /// <summary>
        /// Win32 AnimateWindow flags. Only AW_ACTIVATE, AW_HIDE and AW_BLEND are used here.
        /// </summary>
        [Flags]
        enum AnimateWindowFlags
        {
            AW_HOR_POSITIVE = 0x00000001,
            AW_HOR_NEGATIVE = 0x00000002,
            AW_VER_POSITIVE = 0x00000004,
            AW_VER_NEGATIVE = 0x00000008,
            AW_CENTER = 0x00000010,
            AW_HIDE = 0x00010000,
            AW_ACTIVATE = 0x00020000,
            AW_SLIDE = 0x00040000,
            AW_BLEND = 0x00080000
        } 

        #region Properties
        public string TipTitle { get; set; }
        public string TipText { get; set; }
        /// <summary>
        /// Brushes and the title font are created on first use and then reused.
        /// </summary>
        private Brush TitleBrush 
        {
            get
            {
                if (this._titlePen == null)
                    this._titlePen = new SolidBrush(Color.Blue);
                return this._titlePen;
            }
        }

        private Brush TextBrush 
        {
            get
            {
                if (this._textPen == null)
                    this._textPen = new SolidBrush(Color.Black);
                return this._textPen;
            }
        }

        private Font TitleFont
        {
            get
            {
                // The title uses the form font's family at 10 points. The tip text uses the form's
                // own font.
                if(this._titleFont == null)
                    this._titleFont = new Font(this.Font.FontFamily, 10);
                return this._titleFont;
            }
        }

        private Font TextFont
        {
            get
            {
                return this.Font;
            }
        }
        #endregion

      
    }
}
