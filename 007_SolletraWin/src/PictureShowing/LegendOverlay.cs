using Solletra.Drawing;
using Solletra.Win.PictureShowing.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.Win.PictureShowing
{
    /// <summary>
    /// Legend for Picture Box control
    /// </summary>
    public class LegendOverlay : IPictureBoxOverlay, IPictureBoxDrawingProvider
    {

        private const string MinimumUnit = "0";
        private const int LegendTickHeight = 10;
        private const double LegendDisplayWidthFraction = 0.5;

        private static readonly Color LegendColor = Color.PaleGoldenrod;

        private string _unitName;

        public LegendOverlay(string unitName, float lineThickness = 1.0f)
        {
            _unitName = unitName;
            _lineThickness = lineThickness;
        }

        public PictureBoxDrawingProviderPriority Priority
        {
            get
            {
                return PictureBoxDrawingProviderPriority.AllowHiding;
            }
        }

        public short DrawPriority
        {
            get
            {
                return 99;
            }
        }

        public float YLocAdjustment { get; set; }

        /// <summary>
        /// Calculate a round number of units as the limit on the legend
        /// </summary>
        /// <param name="units"></param>
        /// <returns></returns>
        /// <remarks>
        /// ConstrainUnits(7) -> 10
        /// ConstrainUnits(12) -> 10
        /// ConstrainUnits(17) -> 20
        /// ConstrainUnits(23) -> 20
        /// ConstrainUnits(56) -> 60
        /// ConstrainUnits(73) -> 70
        /// ConstrainUnits(85) -> 100
        /// ConstrainUnits(95) -> 100
        /// ConstrainUnits(105) -> 100
        /// ConstrainUnits(123) -> 100
        /// ConstrainUnits(155) -> 200
        /// ConstrainUnits(199) -> 200
        /// </remarks>
        private double ConstrainUnits(double units)
        {
            if (units < 10)
            {
                return 10;
            }

            if (units < 80)
            {
                // Below 80 the value is rounded to the nearest ten by adding 5 and truncating; for
                // example 56 becomes 61, then 6 tens, then 60. The tick-height constant is only
                // reused here as the number 10.
                return (int)(units + 5) / LegendTickHeight * LegendTickHeight;
            }

            // From 80 up to 100 the result is pinned at 100, so values such as 85 or 95 jump to
            // 100 instead of rounding to 80 or 90.
            if (units >= 80 && units < 100)
            {
                return 100;
            }
            // From 100 upward the value is rounded to the nearest hundred; for example 155 + 50 =
            // 205, which truncates to 200, and 123 + 50 = 173, which truncates to 100.
            return (int)(units + 50) / 100 * 100;
        }

        private float _lineThickness = 1.0f;

        public void Draw(Graphics graphics, bool finalDraw, Font font,
            RectanglePair imageViewportToScreenViewport,
            double scaleFactorOverall, bool imageSpaceFlippedAlongXYAxis, float unitsPerPixel)
        {
            // A zero scale would divide by zero when converting screen width into units further
            // down.
            if (scaleFactorOverall == 0)
            {
                return;
            }

            // Zero, negative or NaN units per pixel cannot yield a usable size, so no legend is
            // drawn at all.
            if (unitsPerPixel <= 0 || Single.IsNaN(unitsPerPixel))
            {
                return;
            }

            using (Pen linePen = new Pen(LegendColor, _lineThickness))
            using (Pen lineShadowPen = new Pen(Color.FromArgb(128, Color.Black), _lineThickness))
            using (Brush textBrush = new SolidBrush(LegendColor))
            using (Brush textShadowBrush = new SolidBrush(Color.FromArgb(192, Color.Black)))
            using (StringFormat sf = new StringFormat())
            {
                // empty space on left or right of legend
                int xLocation = Math.Max(LegendTickHeight, Convert.ToInt32(imageViewportToScreenViewport.DestinationRect.X + imageViewportToScreenViewport.DestinationRect.Width / 20.0f));

                // max allowed width of legend
                int maxAllowedDisplayWidth = (int)(imageViewportToScreenViewport.DestinationRect.Width * LegendDisplayWidthFraction);
                // The bar is never wider than 300 pixels or half the viewport, whichever is
                // smaller.
                maxAllowedDisplayWidth = Math.Min(300, maxAllowedDisplayWidth);

                // calculate image area in mm2
                double imageWidth_mm = imageViewportToScreenViewport.SourceRect.Width * unitsPerPixel / 1000f; // um -> mm
                // The SourceRect size is in image pixels. Multiplying by unitsPerPixel (µm) and
                // dividing by 1000 gives mm; for example 2000 px at 0.5 µm is 1.00 mm.
                double imageHeight_mm = imageViewportToScreenViewport.SourceRect.Height * unitsPerPixel / 1000f;   // um -> mm
                double imageArea_mm = imageWidth_mm * imageHeight_mm;
                string imageSize_mm = string.Format("{0:0.00} x {1:0.00} mm, {2:0.00} mm²", imageWidth_mm, imageHeight_mm, imageArea_mm);

                // check if image size will fit or not
                SizeF imageSizeSize = graphics.MeasureString(imageSize_mm, font);
                // The size text is drawn only when it is narrower than the bar's allowed width.
                // Otherwise it is left out and the bar moves down.
                bool canDrawImageSize = imageSizeSize.Width < maxAllowedDisplayWidth;

                // y location where legend will start
                // could ajust to always fit in window, if window is too small, or just ignore the problem and let part of it crop off
                int yLocation = Convert.ToInt32(imageViewportToScreenViewport.DestinationRect.Y +
                    imageViewportToScreenViewport.DestinationRect.Height -
                    LegendTickHeight -
                    2.0f * font.SizeInPoints -
                    SystemInformation.HorizontalScrollBarHeight);

                float yLocAdjust = YLocAdjustment;

                yLocation += (int)yLocAdjust;

                if (!canDrawImageSize)
                {
                    // When the size line is left out, the bar takes part of its place, moving down
                    // by three quarters of a text height.
                    yLocation += (int)(imageSizeSize.Height * 0.75f);
                }

                // allowed display width in units
                // which ever number is the smaller - 300 pixels or 1/2 the screen width
                // the number of µm that corresponds to this width of screen real estate
                double allowedDisplayWidth = maxAllowedDisplayWidth * unitsPerPixel / scaleFactorOverall;

                // figure out what the biggest round number is that fits
                double displayedWidth = ConstrainUnits(allowedDisplayWidth);

                // the number of screen pixels that corresponds to the maximum displayed width
                int allowedDisplayWidth_pixels = (int)((displayedWidth / unitsPerPixel) * scaleFactorOverall);

                // convert to mm if the displayed width is bigger than 1000 µm
                if (displayedWidth >= 1000)
                {
                    // The unit name given to the constructor is overwritten on every draw, so it
                    // is always "mm" or "µm" after the first draw.
                    displayedWidth = displayedWidth / 1000;
                    _unitName = "mm";
                }
                else
                {
                    _unitName = "µm";
                }

                // location where title should be shown
                SizeF unitNameSize = graphics.MeasureString(_unitName, font);
                // The title sits above the ticks, half a tick height plus two pixels higher.
                float titleYLoc = yLocation - LegendTickHeight / 2 - unitNameSize.Height - 2;

                // this will be used as the start of the ruler
                Point startLocation = new Point(xLocation, yLocation); // at the bottom

                // if there is not enough space anymore, ie. text size is larger than allowedWidth, then don't draw anything anymore
                if ((unitNameSize.Width * 2) >= allowedDisplayWidth_pixels || titleYLoc < 0)
                {
                    // Nothing is drawn when the bar is shorter than twice the unit label or when
                    // the title would go above the top edge.
                    return;
                }

                // F A T   B L A C K   P A R T
                List<Segment> segments = new List<Segment>();
                // segment to indicate size of area
                segments.Add(new Segment()
                {
                    A = startLocation,
                    B = new Point(startLocation.X + allowedDisplayWidth_pixels, startLocation.Y)
                });

                // for left
                segments.Add(new Segment()
                {
                    A = new Point(startLocation.X, startLocation.Y),
                    B = new Point(startLocation.X, startLocation.Y - LegendTickHeight)
                });

                // for right
                segments.Add(new Segment()
                {
                    A = new Point(startLocation.X + allowedDisplayWidth_pixels, startLocation.Y),
                    B = new Point(startLocation.X + allowedDisplayWidth_pixels, startLocation.Y - LegendTickHeight)
                });

                // for middle
                segments.Add(new Segment()
                {
                    A = new Point(startLocation.X + allowedDisplayWidth_pixels / 2, startLocation.Y),
                    B = new Point(startLocation.X + allowedDisplayWidth_pixels / 2, startLocation.Y - 5)
                });

                // The black shadow is drawn four times, offset one pixel diagonally each way,
                // before the light line. This order keeps the light line on top.
                foreach (Segment currentSegment in segments)
                {
                    graphics.DrawLine(lineShadowPen, currentSegment.A.X - 1, currentSegment.A.Y - 1, currentSegment.B.X - 1, currentSegment.B.Y - 1);
                    graphics.DrawLine(lineShadowPen, currentSegment.A.X - 1, currentSegment.A.Y + 1, currentSegment.B.X - 1, currentSegment.B.Y + 1);
                    graphics.DrawLine(lineShadowPen, currentSegment.A.X + 1, currentSegment.A.Y - 1, currentSegment.B.X + 1, currentSegment.B.Y - 1);
                    graphics.DrawLine(lineShadowPen, currentSegment.A.X + 1, currentSegment.A.Y + 1, currentSegment.B.X + 1, currentSegment.B.Y + 1);
                }
                // L I G H T   C O L O R E D   P A R T
                foreach (Segment currentSegment in segments)
                {
                    graphics.DrawLine(linePen, currentSegment.A, currentSegment.B);
                }

                #region Text
                // making sure to start from 0

                // title
                List<TextLayout> textLayouts = new List<TextLayout>();
                // This check always passes here, because the early return has already handled the
                // opposite case.
                if ((unitNameSize.Width * 2) < allowedDisplayWidth_pixels)
                {
                    RectangleF layoutTitle = new RectangleF(startLocation.X, titleYLoc, allowedDisplayWidth_pixels, unitNameSize.Height);
                    textLayouts.Add(new TextLayout() { Text = _unitName, Layout = layoutTitle, Alignment = StringAlignment.Center });
                }

                // ticks
                string endText = string.Format("{0}", (int)displayedWidth);
                // Millimetre values keep two decimals. Micrometre values are cut down to whole
                // numbers.
                if (_unitName == "mm")
                {
                    // two decimal places
                    endText = string.Format("{0:0.00}", displayedWidth);
                }

                SizeF szEndText = graphics.MeasureString(endText, font);
                SizeF szMinUnitText = graphics.MeasureString(MinimumUnit, font);
                // The rectangle reaches half the width of the "0" beyond the bar's left end and
                // half the end label beyond its right end, so each number centres on its tick.
                float ticksX = startLocation.X - szMinUnitText.Width / 2;
                float ticksY = startLocation.Y - LegendTickHeight - (szMinUnitText.Height) - 2;
                // add length of the bar to min number and max number
                float ticksWidth = allowedDisplayWidth_pixels + (szMinUnitText.Width + szEndText.Width) / 2;

                SizeF unitNameSize_2 = graphics.MeasureString(_unitName, font);
                RectangleF layoutRectangle = new RectangleF(ticksX, ticksY, ticksWidth, unitNameSize_2.Height);

                textLayouts.Add(new TextLayout() { Text = endText, Layout = layoutRectangle, Alignment = StringAlignment.Far });
                textLayouts.Add(new TextLayout() { Text = MinimumUnit, Layout = layoutRectangle, Alignment = StringAlignment.Near });


                foreach (TextLayout textLayout in textLayouts)
                {
                    sf.Alignment = textLayout.Alignment;

                    // L E G E N D
                    GraphicsHelper.DrawOutlinedString(graphics, textLayout.Text, font, textBrush, textShadowBrush, textLayout.Layout, sf, 1.0f);
                }

                // image size
                int yMoreLoc = Convert.ToInt32(imageViewportToScreenViewport.DestinationRect.Y +
                    imageViewportToScreenViewport.DestinationRect.Height -
                    2.0f * font.SizeInPoints -
                    SystemInformation.HorizontalScrollBarHeight);


                // The size line is placed one tick height plus any YLocAdjustment below the bar's
                // base, with no adjustment applied.
                Point moreStartLocation = new Point(xLocation, yMoreLoc);
                if (canDrawImageSize)
                {
                    // I M A G E   D I M E N S I O N S
                    GraphicsHelper.DrawOutlinedString(graphics, imageSize_mm, font, textBrush, textShadowBrush, moreStartLocation, 1);
                }

                #endregion
            }
        }

        private struct Segment
        {
            public Point A;

            public Point B;
        }

        private struct TextLayout
        {
            public string Text;

            public RectangleF Layout;

            public StringAlignment Alignment;
        }

        #region IPictureBoxOverlay
        public bool OverlayEnabled
        {
            get
            {
                // This overlay never takes mouse input: OverlayEnabled always reads false and
                // setting it has no effect.
                return false;
            }
            set
            {
            }
        }

        /// <summary>  
        /// Returns the colored cursor to requesting pictureBox control.<br></br>
        /// If no new Cursor Type are needed, we return a null object
        /// </summary> 
        public Cursor GetCursorOverlayActive()
        {
            return null;
        }
        #endregion
    }
}
