/*
 * Draws a one-line banner reading Press, an icon, Preview Current, or, an icon, Preview All, to
 * Update, centered in the control, and turns each icon-plus-label pair into a clickable link.
 * OnPaint fills the background and lays the pieces out left to right, rebuilding both hit regions
 * on every paint. OnMouseMove tests the pointer against those regions to toggle hover flags and
 * repaint only the affected link, and OnMouseClick raises PreviewCurrentClicked or
 * PreviewAllClicked. After LoadContext, the banner follows size changes of the given control's
 * DvControl, matching its width and centering on it vertically.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.VesselViewing;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Analysis.Previews.Controls
{
    public partial class PreviewViewportMessageBanner : UserControl
    {
        /// <summary>
        /// Raised on a left click inside the Preview All icon or label; handlers receive the
        /// original mouse arguments.
        /// </summary>
        public event MouseEventHandler PreviewAllClicked;

        public event MouseEventHandler PreviewCurrentClicked;

        protected virtual void OnPreviewAllClicked(MouseEventArgs e)
        {
            if (PreviewAllClicked != null)
            {
                PreviewAllClicked(this, e);
            }
        }

        protected virtual void OnPreviewCurrentClicked(MouseEventArgs e)
        {
            if (PreviewCurrentClicked != null)
            {
                PreviewCurrentClicked(this, e);
            }
        }

        /// <summary>
        /// The banner tracks a host only after this call: it stores the control and reruns
        /// UpdateConstrainedSize whenever its DvControl resizes, but does not resize the banner
        /// now; UpdateSize does that on demand.
        /// </summary>
        public void LoadContext(ScrollableDvControlFormControl dvControl)
        {
            WidthConstrainingControl = dvControl;
            WidthConstrainingControl.DvControl.SizeChanged += DvControl_SizeChanged;
        }

        public ScrollableDvControlFormControl WidthConstrainingControl { get; private set; }

        private void DvControl_SizeChanged(object sender, EventArgs e)
        {
            UpdateConstrainedSize();
        }

        /// <summary>
        /// Both fonts are 16-pixel Arial, so a hovered link differs only by its brush and text
        /// widths and hit regions stay the same in both states.
        /// </summary>
        private Font targetFont = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel);
        private Font hyperlinkFont = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// Pixels added after "Press", after "or" and after the Preview All label.
        /// </summary>
        private int _segmentSpacer = 3;

        private Brush hyperlinkHoverBrush = new SolidBrush(SolletraConstants.S3GuiBlue);
        private Brush hyperlinkNormalBrush = Brushes.White;
        private Brush normalTextBrush = new SolidBrush(Solletra.Win.SolletraWinConstants.InactiveTextColor);
        private Color hyperlinkColor = Color.White;
        private Color backgroundColor = Solletra.Win.SolletraWinConstants.BackColorNormal;

        private bool _isPreviewAllHovered = false;
        private bool _isPreviewCurrentHovered = false;

        /// <summary>
        /// Built in DrawText and null until the first paint; each covers one icon rectangle united
        /// with its label rectangle.
        /// </summary>
        private Region previewAllHitRegion = null;
        private Region previewCurrentHitRegion = null;

        private Bitmap refreshCurrent_normal = null;
        private Bitmap refreshCurrent_hovered = null;
        private Bitmap refreshAll_normal = null;
        private Bitmap refreshAll_hovered = null;

        private const string SEG1 = "Press";
        private const string SEG2 = " Preview All ";
        private const string SEG3 = "or";
        private const string SEG4 = " Preview Current ";
        private const string SEG5 = "to Update";

        /// <summary>
        /// UpdateConstrainedSize does nothing here because no constraining control is set yet; the
        /// hovered bitmaps are the resource icons passed through ChangeColor with S3GuiBlue.
        /// </summary>
        public PreviewViewportMessageBanner()
        {
            InitializeComponent();
            UpdateConstrainedSize();

            this.refreshCurrent_normal = Resources.RefreshCurrent;
            this.refreshAll_normal = Resources.RefreshMultiple;
            this.refreshCurrent_hovered = Solletra.Win.SnExtensions.ChangeColor(this.refreshCurrent_normal, SolletraConstants.S3GuiBlue);
            this.refreshAll_hovered = Solletra.Win.SnExtensions.ChangeColor(this.refreshAll_normal, SolletraConstants.S3GuiBlue);
        }

        public void UpdateSize()
        {
            UpdateConstrainedSize();
        }

        /// <summary>
        /// Hover is tested against the regions from the latest paint, and only a link whose state
        /// flipped is invalidated, so moving within one link causes no repaint.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            bool priorIsPreviewAllHovered = this._isPreviewAllHovered;
            bool priorIsPreviewCurrentHovered = this._isPreviewCurrentHovered;

            // Before the first paint both regions are null and hover tracking is skipped.
            if(previewAllHitRegion != null && previewCurrentHitRegion != null)
            {
                _isPreviewAllHovered = previewAllHitRegion.IsVisible(e.Location);
                _isPreviewCurrentHovered = previewCurrentHitRegion.IsVisible(e.Location);

                if (_isPreviewAllHovered != priorIsPreviewAllHovered)
                {
                    this.Invalidate(previewAllHitRegion);
                }

                if (_isPreviewCurrentHovered != priorIsPreviewCurrentHovered)
                {
                    this.Invalidate(previewCurrentHitRegion);
                }
            }
        }

        /// <summary>
        /// Preview All is tested first, so if both regions held the point only PreviewAllClicked
        /// would fire. The hover flag is cleared before the event so the next repaint draws that
        /// link in its normal colors.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if(e.Button == MouseButtons.Left)
            {
                bool isOverPreviewAll = previewAllHitRegion.IsVisible(e.Location);
                bool isOverPreviewCurrent = previewCurrentHitRegion.IsVisible(e.Location);

                if (isOverPreviewAll)
                {
                    _isPreviewAllHovered = false;

                    OnPreviewAllClicked(e);
                    return;
                }

                if (isOverPreviewCurrent)
                {
                    _isPreviewCurrentHovered = false;

                    OnPreviewCurrentClicked(e);
                    return;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (var bg_brush = new SolidBrush(backgroundColor))
            {
                DrawBackground(e.Graphics, bg_brush);
                DrawText(e.Graphics, bg_brush);
            }
        }

        private void DrawBackground(Graphics g, Brush backgroundBrush)
        {
            g.FillRectangle(backgroundBrush, this.ClientRectangle);
        }

        /// <summary>
        /// Example: DvControl bounds with X 10 and width 800, Center().Y of 300 and a 50-pixel
        /// banner give Bounds (10, 275, 800, 50); the banner keeps its own height.
        /// </summary>
        private void UpdateConstrainedSize()
        {
            if(WidthConstrainingControl != null)
            {
                var dvControlBounds = WidthConstrainingControl.DvControl.Bounds;
                var pt = dvControlBounds.Center();

                Bounds = new Rectangle(dvControlBounds.X, pt.Y - ClientRectangle.Height / 2, dvControlBounds.Width, ClientRectangle.Height);
            }
        }

        /// <summary>
        /// Starts at the centered X and advances by each piece's measured width, rounded to whole
        /// pixels by Convert.ToInt32. Example: client width 497 and content width 400 give 497 / 2
        /// = 248 by integer division, minus 200, so drawing starts at X 48. Pieces are drawn in the
        /// order Press, Current icon, Preview Current, or, All icon, Preview All, to Update.
        /// </summary>
        private void DrawText(Graphics g, Brush backgroundBrush)
        {
            var contentSize = GetFullContentSize(g);

            float seg1StartY = this.Height/2 - contentSize.Height/2;
            float seg1StartX = this.ClientRectangle.Width / 2 - contentSize.Width / 2;

            // Both icons use this top, centered on the control's height using the Preview All
            // icon's height.
            int imgStartY = this.Height / 2 - this.refreshAll_normal.Size.Height / 2;

            g.DrawString(SEG1, targetFont, normalTextBrush, new PointF(seg1StartX, seg1StartY));
            var sizeToMove = g.MeasureString(SEG1, targetFont);
            seg1StartX += Convert.ToInt32(sizeToMove.Width);
            seg1StartX += _segmentSpacer;

            // The hit region starts as the icon rectangle and is widened by the label rectangle
            // below, so clicking either the icon or the text counts.
            Bitmap currentRefreshBitmap = _isPreviewCurrentHovered ? this.refreshCurrent_hovered : this.refreshCurrent_normal;

            g.DrawImage(currentRefreshBitmap, new RectangleF(seg1StartX, imgStartY, currentRefreshBitmap.Width, currentRefreshBitmap.Height));

            sizeToMove = (SizeF)currentRefreshBitmap.Size;
            previewCurrentHitRegion = new Region(new RectangleF(new PointF(seg1StartX, imgStartY), sizeToMove));

            seg1StartX += Convert.ToInt32(sizeToMove.Width);

            g.DrawString(SEG4, hyperlinkFont, _isPreviewCurrentHovered ? hyperlinkHoverBrush : hyperlinkNormalBrush, new PointF(seg1StartX, seg1StartY));
            sizeToMove = g.MeasureString(SEG4, hyperlinkFont);
            previewCurrentHitRegion.Union(new RectangleF(new PointF(seg1StartX, seg1StartY), sizeToMove));
            seg1StartX += Convert.ToInt32(sizeToMove.Width);


            g.DrawString(SEG3, targetFont, normalTextBrush, new PointF(seg1StartX, seg1StartY));
            sizeToMove = g.MeasureString(SEG3, targetFont);
            seg1StartX += Convert.ToInt32(sizeToMove.Width);
            seg1StartX += _segmentSpacer;

            // Same icon-then-label pattern as the Preview Current link, this time building
            // previewAllHitRegion.
            Bitmap refresh = _isPreviewAllHovered ? this.refreshAll_hovered : this.refreshAll_normal;

            g.DrawImage(refresh, new RectangleF(seg1StartX, imgStartY, refresh.Width, refresh.Height));
            sizeToMove = (SizeF)refresh.Size;
            previewAllHitRegion = new Region(new RectangleF(new PointF(seg1StartX, imgStartY), sizeToMove));

            seg1StartX += Convert.ToInt32(sizeToMove.Width);

            g.DrawString(SEG2, hyperlinkFont, _isPreviewAllHovered ? hyperlinkHoverBrush : hyperlinkNormalBrush, new PointF(seg1StartX, seg1StartY));
            sizeToMove = g.MeasureString(SEG2, hyperlinkFont);
            previewAllHitRegion.Union(new RectangleF(new PointF(seg1StartX, seg1StartY), sizeToMove));
            seg1StartX += Convert.ToInt32(sizeToMove.Width);
            seg1StartX += _segmentSpacer;


            g.DrawString(SEG5, targetFont, normalTextBrush, new PointF(seg1StartX, seg1StartY));
            sizeToMove = g.MeasureString(SEG5, targetFont);
            seg1StartX += Convert.ToInt32(sizeToMove.Width);
        }

        /// <summary>
        /// Adds up the widths of all five text segments and both icons and takes the tallest text
        /// segment as the height; icon heights do not enter it. The widths are added in a different
        /// order from DrawText, which does not change the total.
        /// </summary>
        private SizeF GetFullContentSize(Graphics g)
        {
            SizeF contentSize = new SizeF();

            var seg1 = GetSegmentSize(g, targetFont, SEG1);
            contentSize.Height += seg1.Height;
            contentSize.Width += seg1.Width;
            contentSize.Width += this.refreshCurrent_normal.Width;

            var seg2 = GetSegmentSize(g, hyperlinkFont, SEG2);
            contentSize.Height = Math.Max(contentSize.Height, seg2.Height);
            contentSize.Width += seg2.Width;

            var seg3 = GetSegmentSize(g, targetFont, SEG3);
            contentSize.Height = Math.Max(contentSize.Height, seg3.Height);
            contentSize.Width += seg3.Width;

            contentSize.Width += this.refreshAll_normal.Width;

            var seg4 = GetSegmentSize(g, hyperlinkFont, SEG4);
            contentSize.Height = Math.Max(contentSize.Height, seg4.Height);
            contentSize.Width += seg4.Width;

            var seg5 = GetSegmentSize(g, targetFont, SEG5);
            contentSize.Height = Math.Max(contentSize.Height, seg5.Height);
            contentSize.Width += seg5.Width;

            return contentSize;
        }

        private SizeF GetSegmentSize(Graphics g, Font font, string segment)
        {
            return g.MeasureString(segment, font);
        }
    }
}
