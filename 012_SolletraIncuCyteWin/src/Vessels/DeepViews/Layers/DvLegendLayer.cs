using DevExpress.XtraEditors;
using Solletra.Drawing;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

/// <summary>
/// Contains types to display each layer in the deep viewer
/// </summary>
namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Layers
{
  /// <summary>
  /// Displays a legend with micron-scale measurements
  /// </summary>
  public class DvLegendLayer : DisposableBase, ILayer
  {
    private DeepViewUIState _uIState;    //!< Stores the UIState needed to check the status of the UI Elements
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

    private const float FONTHEIGHT = 10;                                                //!< The height of our font in Points on the Screen
    private const string MinimumUnit = "0";                                             //!< The label drawn at the start of the legend
    private const int LegendTickHeight = 10;                                            //!< The size of our little measuring tics
    private const double LegendDisplayWidthFraction = 0.2;                              //!< The amount of the screen to use for each legend (in Fraction)
    private static readonly Color LegendColor = Color.PaleGoldenrod;                    //!< The color with which to draw the legend

    private string _unitName;                                                           //!< The "mm" or "µm" that we show in the legend
    private Font _font = new Font("Arial", FONTHEIGHT);                                 //!< This is height in points of our writing on the screen
    private float _lineThickness = 1;


    public DvLegendLayer(DeepViewUIState uIState)
    {
      _uIState = uIState;
    }

    /// <summary>
    /// Load the layer context to the current UI State
    /// </summary>
    /// <param name="uIState">The current UI State</param>
    public void LoadContext(DeepViewUIState uIState)
    {
      _uIState = uIState;
    }

    /// <summary>
    /// The font is released only on an explicit dispose; Paint checks for a null font and skips
    /// drawing after that.
    /// </summary>
    protected override void Dispose(bool userCalled)
    {
      if (!IsDisposed)
      {
        if (userCalled)
        {
          using (Font f = _font)
            _font = null;
        }
      }

      base.Dispose(userCalled);
    }

    public bool NeedsPaint
    {
      get
      {
        return LayerEnabled;
      }
    }

    public bool LayerEnabled
    {
      get
      {
        return _uIState != null && _uIState.ShowLegend;
      }
    }

    private double GetScaleFactorOverall(Graphics g)
    {
      SizeF scale = g.Scale();
      return Convert.ToDouble(scale.Width) / Convert.ToDouble(_uIState.ScanVessel.ImageSize().Size_mm.Width);
    }

    /// <summary>
    /// This constrains the number of microns displayed in the legend to a user reasonable scale so that regardless of the scale of the well we have a nice round number
    /// </summary>
    /// <param name="units">The raw unit number to be constrained</param>
    /// <returns>The constrained value of the number of units displayed</returns>
    private double ConstrainUnits(double units)
    {
      // Anything under ten units is raised to 10, so the bar never shows less than 10 µm, even
      // when that makes it wider than the target width.
      if (units < LegendTickHeight)
        return 10;

      if (units < 80)
      {
        // Rounds to the nearest multiple of ten, e.g. 37 becomes (42 / 10) * 10 = 40 and 74
        // becomes 70; the integer division does the rounding.
        return (int)(units + 5) / LegendTickHeight * LegendTickHeight;
      }
      else if (units >= 80 && units < 100)
        return 100;
      else
      {
        // Rounds to the nearest hundred, e.g. 1234 becomes (1284 / 100) * 100 = 1200, so a value
        // of 1000 or more later shows as "1.20" mm.
        return (int)(units + 50) / 100 * 100;
      }
    }

    public void Paint(Graphics g)
    {
      if (_font == null)
        return;

      // Get the X and Y ratio between screen size and logical size
      SizeF pixelScale = g.Scale();

      if (!NeedsPaint)
        return;

      Matrix oldTransform = g.Transform;

      try
      {
        // The legend is drawn in screen pixels, so the world transform is cleared here and put
        // back in the finally block.
        g.ResetTransform();

        Font f = _font;         // don't need to clone, as we are single threaded UI app

        // scale the resolution of the image (microns) to the zoom level of the image
        float micronsPerPixel = _uIState.ScanVessel.ImageSize().MicronsPerPixel;
        // Displayed pixels per image pixel at the current zoom; a zero width or zoom gives zero,
        // and the check below skips drawing.
        double displayedPixels = _uIState.ScanVessel.DrawingOrientedImageSize_mm.Width * _uIState.ViewPortInfo.Zoom /
                                 _uIState.ScanVessel.ImageSize().Size_pixels.Width;

        // nothing is displayed
        if (displayedPixels == 0)
          return;

        // if the microns per pixel is undefined, we cannot draw this
        if (micronsPerPixel <= 0 || float.IsNaN(micronsPerPixel))
          return;

        using (Pen p = new Pen(LegendColor, _lineThickness))
        using (Pen outlinePen = new Pen(Color.FromArgb(128, Color.Black), _lineThickness))
        using (Brush b = new SolidBrush(LegendColor))
        using (Brush outlineBrush = new SolidBrush(Color.FromArgb(192, Color.Black)))
        using (StringFormat fm = new StringFormat())
        {
          // Put our legend near the lower left corner of the viewer
          Size clientSize = _uIState.DeepViewerSize_pixels;

          // Indents the bar by one twentieth of the viewer width and lifts it by one tick height
          // plus two font heights, so the labels above it fit on screen.
          int leftPixels = Convert.ToInt32(clientSize.Width / 20);
          int baselinePixels = Convert.ToInt32(clientSize.Height - LegendTickHeight - (2 * f.SizeInPoints));
          Point pos = new Point(leftPixels, baselinePixels);

          // The raw length that would fill a fifth of the viewer width, e.g. 1000 px * 0.2 = 200
          // px; at 0.5 microns per displayed pixel this gives 100 units.
          double unitsToDisplay = ((int)(clientSize.Width * LegendDisplayWidthFraction)) * micronsPerPixel / displayedPixels;
          double displayUnits = ConstrainUnits(unitsToDisplay);
          // Converts the rounded unit count back to pixels, so the drawn bar matches the label and
          // not the raw fifth of the screen.
          int displayPixels = (int)(displayUnits / micronsPerPixel * displayedPixels);
          // The switch to millimetres happens after displayPixels is computed, so the bar length
          // is still worked out in microns.
          if (displayUnits >= 1000)
          {
            displayUnits = displayUnits / 1000;
            _unitName = "mm";
          }
          else
            _unitName = "µm";

          #region Make Line and Tick Marks
          List<Segment> segments = new List<Segment>();

          segments.Add(new Segment()
          {
            A = pos,
            B = new Point(pos.X + displayPixels, pos.Y)
          });
          segments.Add(new Segment()
          {
            A = new Point(pos.X, pos.Y),
            B = new Point(pos.X, pos.Y - LegendTickHeight)
          });
          segments.Add(new Segment()
          {
            A = new Point(pos.X + displayPixels, pos.Y),
            B = new Point(pos.X + displayPixels, pos.Y - LegendTickHeight)
          });
          segments.Add(new Segment()
          {
            A = new Point(pos.X + displayPixels / 2, pos.Y),
            B = new Point(pos.X + displayPixels / 2, pos.Y - 5)
          });

          // Each segment is first drawn four times, offset one pixel diagonally in dark
          // translucent ink, so that the pale line drawn over it stays visible on light images.
          foreach (Segment seg in segments)
          {
            g.DrawLine(outlinePen, seg.A.X - 1, seg.A.Y - 1, seg.B.X - 1, seg.B.Y - 1);
            g.DrawLine(outlinePen, seg.A.X - 1, seg.A.Y + 1, seg.B.X - 1, seg.B.Y + 1);

            g.DrawLine(outlinePen, seg.A.X + 1, seg.A.Y - 1, seg.B.X + 1, seg.B.Y - 1);
            g.DrawLine(outlinePen, seg.A.X + 1, seg.A.Y + 1, seg.B.X + 1, seg.B.Y + 1);
          }

          foreach (Segment seg in segments)
          {
            g.DrawLine(p, seg.A, seg.B);
          }
          #endregion Make Line and Tick Marks

          #region Measure and Layout all the strings
          List<TextLayout> layouts = new List<TextLayout>();   //!< Stores all the text we are about to draw

          // first measure our unit string
          SizeF unitStringSize = g.MeasureString(_unitName, f);

          // only do this if the unit string fits
          if (unitStringSize.Width * 2 < displayPixels)
          {
            RectangleF unitStringLayout = new RectangleF(pos.X, pos.Y - 5f - unitStringSize.Height - 2, displayPixels, unitStringSize.Height);
            layouts.Add(new TextLayout()
            {
              Text = _unitName,
              Layout = unitStringLayout,
              Alignment = StringAlignment.Center
            });
          }

          // create our numeric string that we are displaying
          string numUnits = string.Format("{0}", (int)displayUnits);
          // Millimetre values keep two decimals, while micron values are cut to an integer.
          if (_unitName == "mm")
          {
            numUnits = string.Format("{0:0.00}", displayUnits);
          }

          // calculate the layouts for the other string
          SizeF numUnitsSize = g.MeasureString(numUnits, f);

          // add the zero
          SizeF zeroSize = g.MeasureString(MinimumUnit, f);
          // One rectangle is shared by "0" (near alignment) and the value (far alignment); it is
          // widened by half of each label so both sit centred on the end ticks.
          RectangleF zeroLayout = new RectangleF(pos.X - zeroSize.Width / 2f, pos.Y - LegendTickHeight - zeroSize.Height - 2f, displayPixels + (zeroSize.Width + numUnitsSize.Width) / 2f, g.MeasureString(_unitName, f).Height);
          layouts.Add(new TextLayout() { Text = numUnits, Layout = zeroLayout, Alignment = StringAlignment.Far });
          layouts.Add(new TextLayout() { Text = MinimumUnit, Layout = zeroLayout, Alignment = StringAlignment.Near });
          #endregion Measure and Layout all the strings

          foreach (TextLayout layout in layouts)
          {
            fm.Alignment = layout.Alignment;
            g.DrawOutlinedString(layout.Text, f, b, outlineBrush, layout.Layout, fm, 1f);
          }
        }
      }
      finally
      {
        g.Transform = oldTransform;
      }
    }

    public int DrawOrder
    {
      get { return 11; }
    }

    public string LayerToolTipForPoint(Point location)
    {
      return string.Empty;
    }
  }
}
