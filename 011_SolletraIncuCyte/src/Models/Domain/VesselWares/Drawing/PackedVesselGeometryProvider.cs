/*
 * Reshapes an unpacked vessel's geometry into a packed deep-view layout, where each swell takes
 * the full imaged area and the grid is recentred over the unpacked grid's span. The public
 * constructor passes the vertices and swell count to the base, stores the imaged area, and then
 * computes the offset, bounds and grid pitch once. The overriding getters return those stored
 * fields and are marked JsonIgnore, so Json.NET reads and writes the fields instead. GetImageSites
 * places image sites relative to a swell's centre, and the painters add them to SwellToPointF.
 */
using Solletra.IncuCyte.Models.Domain.Scans.Rules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.VesselWares.Drawing
{
  public class PackedVesselGeometryProvider : BaseVesselGeometryProvider
  {
    /// <summary>
    /// These fields hold the state computed once by
    /// ComputePackedGeometryFromUnpackedVesselGeometry, or restored by Json.NET through the private
    /// JsonConstructor.
    /// </summary>
    [JsonProperty]
    PointF _offset = new PointF();
    [JsonProperty]
    RectangleF _swellBounds;
    [JsonProperty]
    bool _swellCircular;
    [JsonProperty]
    SizeF _virtualGridSize = new SizeF();
    [JsonProperty]
    SizeF _totalSwellImagedArea = new SizeF();

    #region ctor

    /// <summary>
    /// Json.NET uses this constructor to create an instance before it fills the JsonProperty
    /// fields, so it does no geometry computation.
    /// </summary>
    [JsonConstructor]
    PackedVesselGeometryProvider()
      : base() // required to pacify the compiler
    { }

    /// <summary>
    /// Generate a geometry and drawing provider that displays all internal wells as one, large packed "dead volume area"
    /// </summary>
    /// <param name="unpackedGeometry">The geometry provider of the container</param>
    public PackedVesselGeometryProvider(IVesselGeometryProvider unpackedGeometry, SizeF totalSwellImagedArea)
      : base(unpackedGeometry.OuterVertices, unpackedGeometry.InnerVertices, unpackedGeometry.SizeInSwells)
    {
      // This must be stored before the computation, because SwellSize returns this field and
      // SwellSeparation derives from it.
      _totalSwellImagedArea = totalSwellImagedArea;
      ComputePackedGeometryFromUnpackedVesselGeometry(unpackedGeometry);
    }

    void ComputePackedGeometryFromUnpackedVesselGeometry(IVesselGeometryProvider unpackedGeometry)
    {
      // Example with SizeInSwells.Width 3, SwellSize.Width 10 and SwellSeparation.Width 2: dvWidth
      // is 30 and swellsTotalWidth is 30 + 6 - 2 = 34, counting gaps only between cells. The
      // centre is at the unpacked Offset.X + 17, so topLeftX is the unpacked Offset.X + 2.
      float dvWidth = SizeInSwells.Width * SwellSize.Width;
      float dvHeight = SizeInSwells.Height * SwellSize.Height;

      float swellsTotalWidth = dvWidth + ((SizeInSwells.Width * SwellSeparation.Width) - SwellSeparation.Width);
      float swellsTotalHeight = dvHeight + ((SizeInSwells.Height * SwellSeparation.Height) - SwellSeparation.Height);

      float centerXWithSpacing = unpackedGeometry.Offset.X + (swellsTotalWidth / 2.0f);
      float centerYWithSpacing = unpackedGeometry.Offset.Y + (swellsTotalHeight / 2.0f);

      float topLeftX = centerXWithSpacing - (dvWidth / 2.0f);
      float topLeftY = centerYWithSpacing - (dvHeight / 2.0f);

      _offset = new PointF(topLeftX, topLeftY);
      // This uses the packed offset assigned just above and pads one SwellSize on every side. With
      // the numbers above, the bounds start at Offset.X - 10 and are 34 + 20 = 54 wide.
      _swellBounds = new RectangleF(Offset.X - SwellSize.Width, Offset.Y - SwellSize.Height, swellsTotalWidth + SwellSize.Width + SwellSize.Width, swellsTotalHeight + SwellSize.Height + SwellSize.Height);
      _swellCircular = unpackedGeometry.IsSwellCircular;
      // One grid step, cell plus gap, on each axis.
      _virtualGridSize = new SizeF(SwellSize.Width + SwellSeparation.Width, SwellSize.Height + SwellSeparation.Height);
    }
    #endregion

    #region overrides

    [JsonIgnore]
    public override PointF Offset
    {
      get { return _offset; }
    }

    [JsonIgnore]
    public override RectangleF SwellBounds
    {
      get { return _swellBounds; }
    }

    [JsonIgnore]
    public override SizeF SwellSize
    {
      get { return _totalSwellImagedArea; }
    }

    [JsonIgnore]
    public override SizeF SwellSeparation
    {
      get
      {
        // Recomputed on every read from the current SwellSize and the spacing constant.
        return new SizeF((SwellSize.Width * IncuCyteConstants.DeepView.PackedModeWellSpacingFactor), (SwellSize.Height * IncuCyteConstants.DeepView.PackedModeWellSpacingFactor));
      }
    }

    [JsonIgnore]
    public override bool IsPackedView
    {
      get { return true; }
    }

    /// <summary>
    /// Pads SwellBounds along the view's longer axis only. A landscape view such as 800 by 600
    /// widens X by SwellSize.Height on each side, while a square or portrait view grows Y by
    /// SwellSize.Width on each side.
    /// </summary>
    public override RectangleF DvBoundsConstrainedToView(RectangleF viewRect)
    {
      RectangleF result = SwellBounds;

      if (viewRect.Width > viewRect.Height)
      {
        result.X = result.X - SwellSize.Height;
        result.Width = result.Width + (SwellSize.Height * 2.0f);
      }
      else
      {
        result.Y = result.Y - SwellSize.Width;
        result.Height = result.Height + (SwellSize.Width * 2.0f);
      }

      return result;
    }

    [JsonIgnore]
    public override SizeF VirtualSwellGridSize
    {
      get
      {
        return _virtualGridSize;
      }
    }

    [JsonIgnore]
    public override bool IsSwellCircular
    {
      get { return _swellCircular; }
    }

    [JsonIgnore]
    public override RectangleF Bounds
    {
      get { return SwellBounds; }
    }

    #endregion

    #region site positioning

    /// <summary>
    /// Runs lazily as an iterator, so Rules is first queried when the result is enumerated. The
    /// density grid is visited row by row, and only positions listed by GetImageSiteIndicies are
    /// yielded. The painters number image sites in this yield order.
    /// </summary>
    public override IEnumerable<PointF> GetImageSites(ScanImageRules Rules, int imagesPerWell)
    {
      Solletra.Drawing.Sizes.SnSize xySites = Rules.ImageDensityBoundingSize(imagesPerWell);
      SizeF imgSize = Rules.Vessel.DrawingOrientedImageSize_mm;

      var indicies = Rules.GetImageSiteIndicies(imagesPerWell);

      var wellCenter = new PointF((SwellSize.Width / 2.0f), (SwellSize.Height / 2.0f));
      var imgCenter = new SizeF(imgSize.Width / 2.0f, imgSize.Height / 2.0f);

      for (var ySite = 0; ySite < xySites.Height; ySite++)
      {
        for (var xSite = 0; xSite < xySites.Width; xSite++)
        {
          if (indicies.Where(i => i.X == xSite && i.Y == ySite).Any())
          {
            //calculate the corner of an image were it positioned in the top left corner of the well
            var cornerPlace = new PointF((xSite * imgSize.Width) + (xSite * imgSize.Width * IncuCyteConstants.DeepView.PackedModeIntraWellImageSpacingFactor), (ySite * imgSize.Height) + (ySite * imgSize.Height * IncuCyteConstants.DeepView.PackedModeIntraWellImageSpacingFactor));
            var centeredPlace = new PointF(cornerPlace.X + imgCenter.Width, cornerPlace.Y + imgCenter.Height);
            // Shifts from the swell's top-left to its centre. With image width 2, a spacing factor
            // taken as 0.5, xSite 1 and SwellSize.Width 10, the corner is 3, the image centre is 4
            // and the yielded X is 4 - 5 = -1.
            var wellRelative = new PointF(centeredPlace.X - wellCenter.X, centeredPlace.Y - wellCenter.Y);

            yield return wellRelative;
          }
        }
      }
    }
    #endregion
  }
}
