using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using System;
using System.Drawing;

/// <summary>
/// Contains types to display each layer in the deep viewer
/// </summary>
namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Layers
{
  /// <summary>
  /// This layer shows gray labels on our screen with things like A1 or B2
  /// </summary>
  public class DvGridLayer : DisposableBase, ILayer
  {
    private Font _font = new Font("Arial", 80); //! All Fonts get drawn huge, then are resized appropriately below
    private DeepViewUIState _uIState;           //!< The current UI state
    private StringFormat _stringFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };    //!< describes how we draw our strings centered on the middle our our layout rectangle.
    private DvGraphicFader _fader = new DvGraphicFader(FadeTime_ms);      //!< Used to fade this layer on and off as the vessel parameters change
    private const int FadeTime_ms = 1000;                                           //!< Amount of time [in ms] to switch this layer on and out when a new vessel type is shown or we zoom out

    /// <summary>
    /// Construct an instance of this class
    /// </summary>
    /// <param name="uIState">Current UI State, such that we know what to draw where and how</param>
    public DvGridLayer(DeepViewUIState uIState)
    {
      LoadContext(uIState);
    }

    /// <summary>
    /// Load the context [from our UI state] needed to draw this layer
    /// </summary>
    /// <param name="uIState">The current UI State</param>
    public void LoadContext(DeepViewUIState uIState)
    {
      _uIState = uIState;
    }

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

    /// <summary>
    /// The Geometry provider needed to make our sizing calculations
    /// </summary>
    private IVesselGeometryProvider GeometryProvider
    {
      get
      {
        return _uIState.ScanVessel.GeometryProvider;
      }
    }

    public bool NeedsPaint
    {
      get
      {
        // Row and column labels keep painting at minimum zoom; otherwise the layer paints only
        // while the fade is running.
        return LayerEnabled && (_fader.NeedsPaint || _uIState.AtMinZoom);
      }
    }

    public bool LayerEnabled
    {
      get
      {
        return _uIState != null && _uIState.ShowLabels;
      }
    }

    public void Show()
    {
      _fader.Begin();
    }

    /// <summary>
    /// Finds a font that will fit our room in a "optimal size", so that the contents only very barely overflow the vessel space
    /// </summary>
    /// <param name="g">Graphics from which to make our measurements</param>
    /// <param name="longString">A string of typical size that we use to find our font size</param>
    /// <param name="room">The drawing room in which to fit this string</param>
    /// <returns>The calculated font for our space</returns>
    private Font FindFont(Graphics g, string longString, SizeF room)
    {
      // Measures the sample string in the 80-point base font and scales the font by the tighter of
      // the height and width ratios, so the string fits both ways. It is measured untransformed (the
      // size in world units is the same): Mono's GDI+ asks the font engine for the 80-point font
      // times the zoom squared, past its limit, and every later text of that face then fails.
      var transform = g.Transform; g.ResetTransform();
      SizeF stringSize = g.MeasureString(longString, _font);
      g.Transform = transform;
      float heightScale = (room.Height / stringSize.Height);
      float widthScale = (room.Width / stringSize.Width);
      float finalScale;

      if (heightScale < widthScale)
      {
        finalScale = heightScale * 1.0f;
      }
      else
      {
        finalScale = widthScale * 1.0f;
      }
      finalScale = finalScale * 1.0f;

      float neoFontSize = _font.Size * finalScale;


      SizeF scale = g.Scale();
      // The on-screen font height is capped at 100, then turned back into world units by dividing
      // by the vertical scale.
      float fontLimitedHeight = Math.Min(neoFontSize * scale.Height, 100f);
      neoFontSize = fontLimitedHeight / scale.Height;

      // return our measured font, which we will use for each string
      return new Font(_font.FontFamily, neoFontSize);
    }

    /// <summary>
    /// Draws the actual label on each well
    /// </summary>
    /// <param name="g">graphics with which to draw the label</param>
    private void DrawSwellIdentifier(Graphics g)
    {
      // The fade is advanced before NeedsPaint is checked, so the layer stops asking to paint once
      // the fade ends.
      _fader.CalculateFade();
      if (!NeedsPaint)
        return;

      //get the size of our swell in the current vessel
      try
      {
        // The result is unused; any exception from the geometry provider is caught below and
        // logged, and the labels are skipped.
        _uIState.ScanVessel.GeometryProvider.SwellToPointF(new Swell(0, 0));
        SizeF chamberSize = _uIState.ScanVessel.GeometryProvider.VirtualSwellGridSize;
        SizeF cellSize = new SizeF(chamberSize.Width / 2, chamberSize.Height / 2);

        // Find the best size for our font
        Font colFont = FindFont(g, "XX", chamberSize);
        Font insetFont = FindFont(g, "XXX", cellSize);

        // Add each swell identifier
        for (int j = 0; j < _uIState.ScanVessel.GeometryProvider.SizeInSwells.Height; j++)
        {
          for (int i = 0; i < _uIState.ScanVessel.GeometryProvider.SizeInSwells.Width; i++)
          {

            // Column Labels
            if (j == 0 && _uIState.AtMinZoom)
              DrawColLabel(i, g, colFont);

            // Inset Labels
            if (_fader.NeedsPaint && !_uIState.AtMinZoom)
              DrawInsetWellLabel(g, new Swell(j, i), _uIState.ScanVessel.GeometryProvider, _fader.Fade, insetFont);

            // Row Labels
            if (_uIState.AtMinZoom)
              DrawRowLabel(j, g, colFont);
          }
        }
      }
      catch (Exception ex)
      {
        SnTrace.WriteLine(ex);
        return;
      }
    }


    public void Paint(Graphics g)
    {
      if (_font == null)
        return;

      DrawSwellIdentifier(g);
    }

    /// <summary>
    /// Draws a column number at the specified column
    /// </summary>
    /// <param name="col">The column number for which to draw</param>
    /// <param name="g">The graphics with which to draw the column number</param>
    /// <param name="f">The string font with which to draw the text</param>
    private void DrawColLabel(int col, Graphics g, Font f)
    {
      Swell ws = new Swell(0, col);
      string wellString = ws.ColumnString;

      SizeF stringSize = g.MeasureString(wellString, f);

      IVesselGeometryProvider geometryProvider = _uIState.ScanVessel.GeometryProvider;
      RectangleF rect = geometryProvider.SwellToRectangleF(ws);

      float xTextLocation = geometryProvider.Offset.X + col * (geometryProvider.SwellSize.Width + geometryProvider.SwellSeparation.Width) + ((geometryProvider.SwellSize.Width - stringSize.Width) / 2f);
      float yTextLocation = rect.Y - stringSize.Height;

      // Draw the string
      g.DrawString(wellString,
                   f,
                   Brushes.DimGray,
                   xTextLocation, yTextLocation);
    }

    /// <summary>
    /// Draws a row number at the specified row
    /// </summary>
    /// <param name="row">The row number for which to draw</param>
    /// <param name="g">The graphics with which to draw the text</param>
    /// <param name="f">The string font with which to draw the label</param>
    private void DrawRowLabel(int row, Graphics g, Font f)
    {
      Swell ws = new Swell(row, 0);

      SizeF stringSize = g.MeasureString("M", f);

      IVesselGeometryProvider geometryProvider = _uIState.ScanVessel.GeometryProvider;
      RectangleF rect = geometryProvider.SwellToRectangleF(ws);

      float xTextLocation = rect.X - stringSize.Width;
      float yTextLocation = geometryProvider.Offset.Y + row * (geometryProvider.SwellSize.Height + geometryProvider.SwellSeparation.Height) + ((geometryProvider.SwellSize.Height - stringSize.Height) / 2f);

      g.DrawString(ws.RowString,
                    f,
                    Brushes.DimGray,
                    xTextLocation, yTextLocation);
    }

    /// <summary>
    /// Draws an inset well label for the well in question
    /// </summary>
    /// <param name="g">Graphics with which to draw the well labels</param>
    /// <param name="well">The well for which to write the well label </param>
    /// <param name="geometryProvider">The geometry provider with which to make our calcuations</param>
    /// <param name="fade">the amount to fade the label [0 if completely opaque, 1 if completely transparent]</param>
    private void DrawInsetWellLabel(Graphics g, Swell well, IVesselGeometryProvider geometryProvider, double fade, Font f)
    {
      // draw the labels in each well
      PointF location = geometryProvider.SwellToPointF(well);
      SizeF cellSize = geometryProvider.VirtualSwellGridSize;
      RectangleF label = new RectangleF(location.X - cellSize.Width / 2, location.Y - cellSize.Height / 2, cellSize.Width, cellSize.Height);
      RectangleF insetWell = new RectangleF(location.X - geometryProvider.SwellSize.Width / 2, location.Y - geometryProvider.SwellSize.Height / 2, geometryProvider.SwellSize.Width, geometryProvider.SwellSize.Height);

      PointF upperLeftCorner;

      // If we are at a circular well, we have to get to the point on the well boundary.
      if (geometryProvider.IsSwellCircular)
      {
        float radius = insetWell.Width / 2;
        PointF center = label.Center();
        PointF startingPoint = label.Location;
        double distance = Math.Sqrt((startingPoint.X - center.X) * (startingPoint.X - center.X) + (startingPoint.Y - center.Y) * (startingPoint.Y - center.Y));
        // A zero distance, from an empty grid cell, would make this scale infinite.
        double scale = radius / distance;
        double xDisp = scale * startingPoint.X + (1.0 - scale) * center.X;
        double yDisp = scale * startingPoint.Y + (1.0 - scale) * center.Y;
        upperLeftCorner = new PointF(Convert.ToSingle(xDisp), Convert.ToSingle(yDisp));
      }
      else
      {
        upperLeftCorner = insetWell.Location;
      }

      // Measured and drawn untransformed, at the font's on-screen size: zoomed in, Mono's GDI+ asks
      // the font engine for the font times the zoom, past its limit, and every later text of that
      // face (the Layers flyout's, the measuring tool's) then fails with a GDI+ error.
      var transform = g.Transform; float screenScale = g.Scale().Height; g.ResetTransform();
      SizeF insetFontSize = g.MeasureString(well.ToString(), f);
      PointF[] insetTextLocation = { new PointF(upperLeftCorner.X - insetFontSize.Width / 2, upperLeftCorner.Y - insetFontSize.Height / 2) };
      transform.TransformPoints(insetTextLocation);

      // draw the number in each of the wells in our vessel
      using (Font screenFont = new Font(f.FontFamily, f.Size * screenScale))
      using (SolidBrush normal = new SolidBrush(Color.FromArgb(255 - (int)(255.0 * fade), Color.White)))
        g.DrawString(well.ToString(), screenFont, normal, insetTextLocation[0]);
      g.Transform = transform;
    }

    public int DrawOrder
    {
      get { return 3; }
    }

    public string LayerToolTipForPoint(Point location)
    {
      return string.Empty;
    }
  }
}
