using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Contains types to display each layer in the deep viewer
/// </summary>
namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Layers
{
  public class DvImageLayer : DisposableBase, ILayer
  {
    private IEnumerable<DvViewableImageSite> _imageSiteFovs;
    private DeepViewUIState _uIState;
    
    /// <summary>
    /// Construct an instance of this class
    /// </summary>
    /// <param name="uIState">The current UI State</param>
    public DvImageLayer(DeepViewUIState uIState)
    {
      _uIState = uIState;
    }

    /// <summary>
    /// Load the context [from our UI state] needed to draw this layer
    /// </summary>
    /// <param name="uIState">The current UI State</param>
    public void LoadContext(DeepViewUIState uIState)
    {
      _uIState = uIState;
    }

    public bool LayerEnabled
    {
      get
      {
        return true;
      }
    }

    public bool NeedsPaint
    {
      get
      {
        return true;
      }
    }

    public void Paint(Graphics g)
    {
      DrawImageFovs(g);
    }

    private void DrawImageFovs(Graphics graphics)
    {
      if (_imageSiteFovs == null)
        return;

      // The clip is saved before the per-well clipping; only its bounding rectangle is put back
      // afterwards.
      Region oldClip = graphics.Clip;
      foreach (DvViewableImageSite dusf in this._imageSiteFovs)
      {
        // for whole well vessels use swell as clipping region
        if (_uIState.ScanVessel.AcquisitionType().AllWell)
          SetWholeWellTransform(graphics, dusf.ImageSite.Swell);
        DrawDvImage(graphics, dusf);
      }
      graphics.SetClip(oldClip.GetBounds(graphics));
    }

    private void SetWholeWellTransform(Graphics g, Swell s)
    {
      var region = new System.Drawing.Drawing2D.GraphicsPath();
      var provider = _uIState.ScanVessel.GeometryProvider;
      PointF upperLeftCorner = provider.SwellToPointF(s);

      // wellSize is expressed in mm, so we manipulate that
      SizeF ws = _uIState.ScanVessel.ImageSize().Size_mm;
      // The clip ellipse is the image size in mm, centred on the well point.
      float xStart = upperLeftCorner.X - ws.Width / 2;
      float yStart = upperLeftCorner.Y - ws.Height / 2;
      var rect = new RectangleF(xStart, yStart, ws.Width, ws.Height);
      // Cropping only applies to sector vessel types.  
      bool needsCropping = _uIState.ScanVessel.AcquisitionType().AllWell && _uIState.ScanVessel.VesselType().IsSectorVesselType;
      // The non-short-circuit OR evaluates both flags; wells that are neither circular nor
      // sector-cropped keep the current clip.
      if (provider.IsSwellCircular | needsCropping)
      {
        region.AddEllipse(rect.X, rect.Y, rect.Width, rect.Height);
        g.SetClip(region);
      }
    }

    private void DrawDvImage(Graphics g, DvViewableImageSite f)
    {
      f.DrawImage(g, _uIState);
    }


    /// <summary>
    /// Until this is called, Paint draws nothing; the sequence is stored by reference and
    /// enumerated on every paint.
    /// </summary>
    public void SetImageFovs(IEnumerable<DvViewableImageSite> sites)
    {
      _imageSiteFovs = sites;
    }

    public int DrawOrder
    {
      get { return 2; }
    }

    public string LayerToolTipForPoint(Point location)
    {
      return string.Empty;
    }
  }
}
