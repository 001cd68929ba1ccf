using Solletra.Drawing;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Layers
{
  public class MeasuringToolLayer : DisposableBase, ILayer
  {
    private DeepViewUIState _uIState;     //!< Stores the current UI state

    private const float RulerThickness = 2.5f;      //!< The thickness with which we draw the line of the ruler
    private const float OutlineThickness = 4f;      //!< The thickness with which we draw the outline of our ruler
    private static readonly Color RulerColor = Color.PaleGoldenrod;   //!< Our ruler color
    private static readonly Color RulerOutline = Color.FromArgb(192, Color.Black);    //!< Our outline/stroke color, that envelops the ruler

    private Font _font = new Font("Arial", 10);

    public MeasuringToolLayer(DeepViewUIState uIState)
    {
      _uIState = uIState;
    }

    /// <summary>
    /// Sets the current UIState for this layer
    /// </summary>
    /// <param name="uiState">Current UI state</param>
    public void LoadContext(DeepViewUIState uiState)
    {
      _uIState = uiState;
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

    public int DrawOrder
    {
      get { return 9; }
    }

    public bool LayerEnabled { get; set; }

    public bool NeedsPaint
    {
      get
      {
        return LayerEnabled;
      }
    }

    /// <summary>
    /// Image Starting Point
    /// </summary>
    public PointF StartImageSpace { get; set; }

    /// <summary>
    /// Image Ending Point
    /// </summary>
    public PointF EndImageSpace { get; set; }


    public void Paint(Graphics g)
    {
      if (_font == null)
        return;

      if (!NeedsPaint)
        return;

      // if we have a null viewport we can't draw
      if (_uIState.ViewPortInfo == null)
        return;

      // Get the X and Y ratio between screen size and logical size
      SizeF pixelScale = g.Scale();

      // Scale the line widths for ruler and outline by the vertical scale
      float pen1Thickness = RulerThickness / pixelScale.Height;
      float pen2Thickness = OutlineThickness / pixelScale.Height;

      SmoothingMode oldSmoothing = g.SmoothingMode;
      g.SmoothingMode = SmoothingMode.AntiAlias;

      PointF startPt = this.StartImageSpace;
      PointF endPt = this.EndImageSpace;

      using (Pen pen1 = new Pen(RulerColor, pen1Thickness))
      using (Pen pen2 = new Pen(RulerOutline, pen2Thickness))
      {
        // Draw the outline
        g.DrawLine(pen2, startPt, endPt);
        // Each line is drawn in both directions, so the stroke looks the same at both ends.
        g.DrawLine(pen2, endPt, startPt);

        // Draw the line
        g.DrawLine(pen1, startPt, endPt);
        g.DrawLine(pen1, endPt, startPt);
      }

      // calculate distance
      float dX = this.StartImageSpace.X - this.EndImageSpace.X;
      float dY = this.StartImageSpace.Y - this.EndImageSpace.Y;
      double distance = 0;
      // Zero length skips the square root; the distance stays 0, and the prompt text is shown in
      // its place.
      if ((dX != 0) || (dY != 0))
        distance = Math.Sqrt(dX * dX + dY * dY);

      double displayedPixels = _uIState.ScanVessel.DrawingOrientedImageSize_mm.Width * _uIState.ViewPortInfo.Zoom /
                               _uIState.ScanVessel.ImageSize().Size_pixels.Width;

      // scale the resolution of the image (microns) to the zoom level of the image 
      float micronsPerPixel = _uIState.ScanVessel.ImageSize().MicronsPerPixel;
      // The distance is in image-space units; zoom and displayedPixels bring it to image pixels,
      // and micronsPerPixel turns that into microns.
      double realDistance = distance * _uIState.ViewPortInfo.Zoom * micronsPerPixel / displayedPixels;


      // do text formatting
      string s = "Click and drag on image to measure distance";
      // Values of 1000 µm or more are shown in mm with two decimals; values below that are shown
      // in whole microns.
      if (realDistance >= 1000)
      {
        realDistance = realDistance / 1000;
        s = string.Format("Measured: {0:0.00} {1}", realDistance, "mm");
      }
      else if (realDistance > 0)
      {
        s = string.Format("Measured: {0:0} {1}", realDistance, "µm");
      }

      DrawText(s, g);

      // Restores the caller's smoothing mode; this is not done if an exception is thrown before
      // this line.
      g.SmoothingMode = oldSmoothing;
    }

    private void DrawText(string text, Graphics g)
    {
      Matrix oldTransform = g.Transform;

      try
      {
        g.ResetTransform();
        SizeF layoutSize = g.MeasureString(text, _font);

        PointF layoutPositionRight = new PointF(_uIState.DeepViewerBounds.Right - layoutSize.Width - 35,
                                              _uIState.DeepViewerBounds.Bottom - layoutSize.Height - 35);
        const int extraY = 3;
        // The pill is as tall as the text plus 3 px above and below; half that height is added on
        // each side to the text width, leaving room for the rounded ends.
        int extraX = (int)(extraY + layoutSize.Height + extraY);
        int extraX2 = (int)(extraX / 2 + layoutSize.Width + extraX / 2);
        Point pos = new Point((int)(layoutPositionRight.X - extraX / 2), (int)(layoutPositionRight.Y - extraY));
        Size drawSize = new Size(extraX2, extraX);

        // the background for our string
        using (Brush b = new SolidBrush(Color.FromArgb(160, Color.Black)))
          g.FillRoundedRectangle(b, new Rectangle(pos, drawSize), int.MaxValue);

        using (Brush b = new SolidBrush(RulerColor))
          // draw the text!
          g.DrawString(text, _font, b, layoutPositionRight);
      }
      finally
      {
        g.Transform = oldTransform;
      }
    }

    public string LayerToolTipForPoint(Point location)
    {
      return string.Empty;
    }
  }
}
