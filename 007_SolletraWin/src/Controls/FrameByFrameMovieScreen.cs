/*
 * Shows a stream of still images as a movie, fitting each frame into the control at its original
 * aspect ratio and centering it. Setting Frame to null shows the "Buffering..." panel and clears
 * the image. Setting a non-null frame hides the panel and repaints. UpdateSizes recomputes the
 * drawing rectangle on load and on each resize, and OnPaint draws the current frame into it.
 * Setting OriginalSize does not trigger a recompute, so it must be set before load or before a
 * resize for scaling to apply.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Solletra.Win.Controls
{
    public partial class FrameByFrameMovieScreen : UserControl
    {
        private System.Drawing.Image _frame;
        private int _fps = 0;

        public FrameByFrameMovieScreen()
        {

            // Double buffering with all painting done in WM_PAINT avoids flicker when frames are
            // replaced in quick succession.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            InitializeComponent();

            // The panel stays hidden until Frame is set to null.
            progressPanel1.Hide();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.UpdateSizes();
        }

        public Size OriginalSize { get; set; }
        /// <summary>
        /// Stays RectangleF.Empty until UpdateSizes runs with a non-empty OriginalSize, so frames
        /// drawn before then have no area.
        /// </summary>
        private RectangleF CurrentImageRect { get; set; }

        public System.Drawing.Image Frame
        {
            get
            {
                return _frame;
            }
            set
            {
                if (value == null)
                {
                    this.HandleBuffering(true);
                    this._frame = null;
                }
                else
                {
                    this.HandleBuffering(false);
                    this._frame = value;
                    this.Invalidate();
                }
            }
        }

        public int CurrentFPS
        {
            get
            {
                return _fps;
            }
            set
            {
                _fps = value;
                this.Invalidate();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            this.UpdateSizes();

            this.Invalidate();
        }

        private void UpdateSizes()
        {
            // With no original size the previous rectangle is kept unchanged.
            if (this.OriginalSize == Size.Empty)
                return;

            var widthRatio = (double)this.ClientRectangle.Width / (double)this.OriginalSize.Width;
            var heightRatio = (double)this.ClientRectangle.Height / (double)this.OriginalSize.Height;

            // The smaller ratio lets the whole frame fit. With a 330x318 client and a 640x480
            // original, the ratios are 0.515625 and 0.6625, so the image is 330x247.5 at (0,
            // 35.25).
            var scale = widthRatio < heightRatio ? widthRatio : heightRatio;

            var newImageWidth = this.OriginalSize.Width * scale;
            var newImageHeight = this.OriginalSize.Height * scale;
            var newImageX = (this.ClientRectangle.Width - newImageWidth) / 2;
            var newImageY = (this.ClientRectangle.Height - newImageHeight) / 2;

            this.CurrentImageRect = new RectangleF(
                Convert.ToSingle(newImageX),
                Convert.ToSingle(newImageY),
                Convert.ToSingle(newImageWidth),
                Convert.ToSingle(newImageHeight));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.Frame != null)
            {
                e.Graphics.DrawImage(this.Frame, this.CurrentImageRect);
            }
        }

        public void HandleBuffering(bool buffering)
        {
            if (buffering)
                this.progressPanel1.Show();
            else
                this.progressPanel1.Hide();
        }
    }
}
