/*
 * Draws a measuring line between two points held in image coordinates, with a rounded label giving
 * its length in µm or mm. The points are set from outside through StartImageSpace and
 * EndImageSpace. Each Draw maps them to the screen with PointMapper and draws the outlined line,
 * then computes the length from the unmapped points scaled by unitsPerPixel. Draw also remembers
 * the last unitsPerPixel and rescales both points when it changes, and it does nothing while
 * OverlayEnabled is false.
 */
using Solletra.Drawing;
using Solletra.Win.PictureShowing.Interfaces;
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace Solletra.Win.PictureShowing
{
    public class RulerOverlay : IPictureBoxOverlay, IPictureBoxDrawingProvider
    {
        #region Class Methods
        /// <summary>
        /// A value of -1 marks that no enabled Draw has run yet, so the first draw does not rescale
        /// the points.
        /// </summary>
        float _lastUnitsPerPixel = -1;

        /// <summary>
        /// Controls Ruler allowing to measure within ImageBox
        /// </summary>
        public RulerOverlay()
        {
            _lastUnitsPerPixel = -1;
            StartImageSpace = PointF.Empty;
            EndImageSpace = PointF.Empty;
        }
        #endregion

        #region Interface IPictureBoxDrawingProvider

        public PictureBoxDrawingProviderPriority Priority
        {
            get
            {
                return PictureBoxDrawingProviderPriority.AlwaysShow;
            }
        }

        public short DrawPriority
        {
            get
            {
                return 100;
            }
        }

        public void Draw(Graphics graphics, bool finalDraw, Font font,
            RectanglePair imageViewportToScreenViewport,
            double scaleFactorOverall, bool imageSpaceFlippedAlongXYAxis, float unitsPerPixel)
        {
            // Returning here also skips updating _lastUnitsPerPixel, so a later rescale compares
            // against the value from the last enabled draw.
            if (!OverlayEnabled)
            {
                return;
            }

            // When the pixel size changes, the points are multiplied by old/new so the measured
            // length in units is kept. For example, going from 2 to 1 units per pixel gives a
            // ratio of 2, moving (10, 0) to (20, 0), and 20 × 1 equals the earlier 10 × 2.
            if (_lastUnitsPerPixel > 0 && _lastUnitsPerPixel != unitsPerPixel)
            {
                float unitsRatio = _lastUnitsPerPixel / unitsPerPixel;
                this.StartImageSpace = new PointF(this.StartImageSpace.X * unitsRatio,
                    this.StartImageSpace.Y * unitsRatio);
                this.EndImageSpace = new PointF(this.EndImageSpace.X * unitsRatio,
                    this.EndImageSpace.Y * unitsRatio);
            }

            _lastUnitsPerPixel = unitsPerPixel;

            PointF si_start = StartImageSpace;
            PointF si_end = EndImageSpace;
            // The X/Y swap applies only to the copies used for screen mapping; the distance below
            // uses the stored points, and swapping both coordinates would not change the length
            // anyway.
            if (imageSpaceFlippedAlongXYAxis)
            {
                si_start = new PointF(si_start.Y, si_start.X);
                si_end = new PointF(si_end.Y, si_end.X);
            }

            PointF startPoint = PointMapper.MapPoint(si_start, imageViewportToScreenViewport.SourceRect,
                imageViewportToScreenViewport.DestinationRect);
            PointF endPoint = PointMapper.MapPoint(si_end, imageViewportToScreenViewport.SourceRect,
                imageViewportToScreenViewport.DestinationRect);

            // The caller's smoothing mode is saved here and restored at the end of Draw.
            SmoothingMode smoothingMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            using (Pen rulerPen = new Pen(RulerColor, 2.5f))
            using (Pen rulerOutlinePen = new Pen(RulerOutline, 4))
            {
                // The wider dark line is drawn first, so the thinner colored line on top leaves a
                // dark border on each side.
                graphics.DrawLine(rulerOutlinePen, startPoint, endPoint);
                graphics.DrawLine(rulerPen, startPoint, endPoint);
            }

            // Show info display
            float rDX = StartImageSpace.X - EndImageSpace.X;
            float rDY = StartImageSpace.Y - EndImageSpace.Y;

            // Calculate distance
            double rDistance = 0;

            if (rDX != 0 || rDY != 0) rDistance = Math.Sqrt(rDX * rDX + rDY * rDY);

            // Equal points give a distance of 0, which keeps the prompt text. A distance of 1000
            // or more is shown in mm with two decimals, so 1500 becomes "Measured: 1.50 mm";
            // anything between is shown in whole µm.
            rDistance = rDistance * unitsPerPixel;

            // Build measure text to display
            string sMeasureTxt = @"Click and drag on image to measure distance";

            // If distance in mm, change units of measurement
            if (rDistance >= 1000)
            {
                // Convert to mm and display as such
                rDistance = rDistance / 1000;
                sMeasureTxt = string.Format("Measured: {0:0.00} {1}", rDistance, "mm");
            }
            else if (rDistance > 0)
            {
                // Stay in µm
                sMeasureTxt = string.Format("Measured: {0:0} {1}", rDistance, "µm");
            }

            SizeF sizeString = graphics.MeasureString(sMeasureTxt, font);
            // The label is placed so its bottom-right corner sits 35 pixels in from the
            // bottom-right corner of the destination rectangle.
            PointF ptString = new PointF(imageViewportToScreenViewport.DestinationRect.X + imageViewportToScreenViewport.DestinationRect.Width - sizeString.Width - 35,
                        imageViewportToScreenViewport.DestinationRect.Y + imageViewportToScreenViewport.DestinationRect.Height - sizeString.Height - 35);


            int iCY = (int)(3 + sizeString.Height + 3); //Diameter of the half circles
            // The box is the text height plus 3 pixels above and below, and half that height wider
            // on each side. With text 100 by 14 pixels, iCY is 20, iCX is 120, and the box starts
            // 10 pixels left of and 3 pixels above the text.
            int iCX = (int)(iCY / 2 + sizeString.Width + iCY / 2);

            var pnt = new Point((int)(ptString.X - (iCY / 2)), (int)(ptString.Y - 3));
            var size = new Size(iCX, iCY);

            using (Brush mouseMeasureInfoBoxBrush = new SolidBrush(Color.FromArgb(160, Color.Black)))
            {
                GraphicsHelper.FillRoundedRectangle(graphics, mouseMeasureInfoBoxBrush, new Rectangle(pnt, size), int.MaxValue);
            }

            using (Brush rulerBrush = new SolidBrush(RulerColor))
            {
                graphics.DrawString(sMeasureTxt, font, rulerBrush, ptString);
            }

            graphics.SmoothingMode = smoothingMode;
        }
        #endregion

        #region Public Properties
        public bool OverlayEnabled { get; set; }
        private static readonly Color RulerColor = Color.PaleGoldenrod;

        private static readonly Color RulerOutline = Color.FromArgb(192, Color.Black);
        #endregion

        #region Fields
        /// <summary>
        /// Each point has its own lock, so a single property read or write is locked, but no lock
        /// spans reading both points.
        /// </summary>
        private object _startImageSpaceLock = new object();
        private PointF _startImageSpace = PointF.Empty;

        private object _endImageSpaceLock = new object();
        private PointF _endImageSpace = PointF.Empty;
        #endregion


        #region Public Methods

        /// <summary>  
        /// Returns the colored cursor to requesting pictureBox control.<br></br>
        /// If no new Cursor Type are needed, we return a null object
        /// </summary> 
        public Cursor GetCursorOverlayActive()
        {
            return CursorOverlayActive;
        }

        /// <summary>
        /// Static, so the cursor is built from the embedded resource on the first request and then
        /// shared by every RulerOverlay instance.
        /// </summary>
        private static Cursor _CursorOverlayActive = null;

        private Cursor CursorOverlayActive
        {
            get
            {
                if (_CursorOverlayActive == null)
                {
                    using (MemoryStream strm = new MemoryStream(Properties.Resources.Cursor_NewRuler))
                    {
                        _CursorOverlayActive = new Cursor(strm);
                    }
                }
                return _CursorOverlayActive;
            }
        }
        #endregion

        #region Public Properties
        public PointF StartImageSpace
        {
            get
            {
                lock (_startImageSpaceLock)
                {
                    return _startImageSpace;
                }
            }
            set
            {
                lock (_startImageSpaceLock)
                {
                    _startImageSpace = value;
                }
            }
        }

        public PointF EndImageSpace
        {
            get
            {
                lock (_endImageSpaceLock)
                {
                    return _endImageSpace;
                }
            }
            set
            {
                lock (_endImageSpaceLock)
                {
                    _endImageSpace = value;
                }
            }
        }
        #endregion
    }
}
