/*
 * Supplies the grid arithmetic shared by vessel geometry providers. Derived providers supply the
 * offset, swell size and separation, and the virtual methods here turn a swell's zero-based column
 * and row into a centre point or a cell rectangle from those values. The outer and inner vertex
 * lists and the swell count are fixed at construction, and the parameterless constructor leaves
 * them unset.
 */
using System.Collections.Generic;
using System.Drawing;


using Solletra.IncuCyte.Models.Domain.Vessels;

using Solletra.IncuCyte.Models.Domain.Scans.Rules;

namespace Solletra.IncuCyte.Models.Domain.VesselWares.Drawing
{
  public abstract class BaseVesselGeometryProvider : IVesselGeometryProvider
  {
    protected BaseVesselGeometryProvider()
    {
    }

    protected BaseVesselGeometryProvider(VertexList outerVertices, VertexList innerVertices, Size sizeInSwells)
    {
      OuterVertices = outerVertices;
      InnerVertices = innerVertices;
      SizeInSwells = sizeInSwells;
    }

    public abstract PointF Offset { get; }
    public abstract SizeF SwellSize { get; }
    public abstract SizeF SwellSeparation { get; }
    public abstract RectangleF SwellBounds { get; }
    public abstract bool IsPackedView { get; }

    public abstract RectangleF DvBoundsConstrainedToView(RectangleF viewRect);
    public abstract SizeF VirtualSwellGridSize { get; }
    public abstract bool IsSwellCircular { get; }


    public Size SizeInSwells { get; private set; }

    public VertexList OuterVertices { get; private set; }

    public VertexList InnerVertices { get; private set; }

    public abstract RectangleF Bounds { get; }
    public virtual IEnumerable<PointF> GetImageSites(ScanImageRules Rules, int imagesPerWell)
    {
      return Rules.GetImageSites(imagesPerWell);
    }

    /// <summary>
    /// The pitch is size plus separation, plus half a size to reach the centre: with Offset.X 0,
    /// width 10, separation 2 and column 2, X is 2 * 12 + 5 = 29.
    /// </summary>
    public virtual PointF SwellToPointF(Swell s)
    {
      return new PointF(Offset.X + ((s.ColumnZeroBased * (SwellSize.Width + SwellSeparation.Width)) + (SwellSize.Width / 2.0f)), Offset.Y + ((s.RowZeroBased * (SwellSize.Height + SwellSeparation.Height)) + (SwellSize.Height / 2.0f)));
    }
    
    public virtual RectangleF SwellToRectangleF(Swell s)
    {
      return new RectangleF(Offset.X + (s.ColumnZeroBased * (SwellSize.Width + SwellSeparation.Width)), Offset.Y + (s.RowZeroBased * (SwellSize.Height + SwellSeparation.Height)), SwellSize.Width, SwellSize.Height);
    }

    /// <summary>
    /// Maps a point linearly from one rectangle to another: from (0,0,10,10) to (100,100,20,20),
    /// the point (5,5) becomes (110,110). A zero-width or zero-height source gives infinite or NaN
    /// floats rather than an exception.
    /// </summary>
    public PointF TranslatePoint(RectangleF from, RectangleF to, PointF fromPt)
    {
      float targetX = (((fromPt.X - from.X) / from.Width * to.Width) + to.X);
      float targetY = (((fromPt.Y - from.Y) / from.Height * to.Height) + to.Y);

      return new PointF(targetX, targetY);
    }

  }
}
