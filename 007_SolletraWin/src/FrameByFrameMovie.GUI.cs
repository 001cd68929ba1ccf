/*
 * A flat, one-colour progress bar that also works as a frame scrubber. A left-button press or drag
 * turns the mouse's horizontal position into a frame index, stores it in Index and EditValue, and
 * raises PropertyChanged for Index. The control swaps in FrameByFrameProgressBarPainter, which
 * draws the filled part from EditValue and Properties.Maximum. The chosen frame itself is drawn as
 * filled.
 */
using DevExpress.Utils;

namespace Solletra.Win
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Drawing;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrameByFrameMoviePlayerProgressBar : ProgressBarControl, INotifyPropertyChanged
    {
        private FrameByFrameProgressBarPainter _painter;
        private System.ComponentModel.IContainer components = null;

        public FrameByFrameMoviePlayerProgressBar()
        {
            InitializeComponent();

            this.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;

            this.Properties.StartColor = SolletraConstants.S3GuiBlue;
            this.Properties.EndColor = SolletraConstants.S3GuiBlue;
            this.Properties.Appearance.ForeColor = SolletraConstants.S3GuiBlue;

            this.ShowToolTips = true;

            _painter = new FrameByFrameProgressBarPainter(this);
        }

        /// <summary>
        /// Returning the custom painter here makes DevExpress draw through
        /// FrameByFrameProgressBarPainter.DrawContent instead of the stock progress drawing.
        /// </summary>
        protected override DevExpress.XtraEditors.Drawing.BaseControlPainter Painter
        {
            get
            {
                return _painter;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            this.HandleMouseInput(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.HandleMouseInput(e);
        }

        /// <summary>
        /// Both press and move come here, so holding the left button while dragging scrubs
        /// continuously; other buttons and plain hovering are ignored.
        /// </summary>
        private void HandleMouseInput(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;                        

            // Example: with Width 200, X 50 and Maximum 100, perc is 0.25 and newOffset is 25.
            float perc = (float)e.Location.X / this.Width;
            float newOffset = this.Properties.Maximum * perc;

            // X can fall outside the control while dragging, so the offset is clamped to
            // 0..Maximum-1; X 250 on that 200-pixel bar clamps to 99.
            if (newOffset < 0)
                newOffset = 0;
            if (newOffset > this.Properties.Maximum - 1)
                newOffset = this.Properties.Maximum - 1;

            this.Index = (int)newOffset;
            this.EditValue = this.Index;
            // Index has a plain setter, so only this path raises the notification.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Index"));
        }

        public int Index { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrameByFrameMoviePlayerProgressBar
            // 
            this.Name = "FrameByFrameMoviePlayerProgressBar";
            this.ResumeLayout(false);

        }
    }

    public class FrameByFrameProgressBarPainter : ProgressBarPainter
    {
        private FrameByFrameMoviePlayerProgressBar _progressBar;

        public FrameByFrameProgressBarPainter(FrameByFrameMoviePlayerProgressBar progressBar)
        {
            _progressBar = progressBar;
        }

        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            info.Graphics.Clear(info.ViewInfo.PaintAppearance.BackColor);

            Rectangle r = info.Bounds;
            // Adding 1 makes the chosen frame count as filled: with width 200, Maximum 100 and
            // EditValue 49, the fill is 200*50/100 = 100 pixels, and EditValue 99 fills the whole
            // width.
            r.Width = (int)((float)(r.Width * ((int)_progressBar.EditValue + 1)) / (float)_progressBar.Properties.Maximum);
            info.Graphics.FillRectangle(info.ViewInfo.PaintAppearance.GetForeBrush(info.Cache), r);
        }

    }
}
