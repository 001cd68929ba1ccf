/*
 * Well painter for deep view. Its constructor applies the shared deep-view colours through the
 * helper. Its three overrides have empty bodies, so scan pattern images, whole-well acquisition
 * fills and swell legends draw nothing, while the other drawing is inherited from
 * WellVesselTypePainter.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.VesselWares.Drawing
{
  public class DeepViewWellVesselTypePainter : WellVesselTypePainter
  {
    DeepVeiwVesselTypePainterHelper _helper;

    public DeepViewWellVesselTypePainter()
    {
      _helper = new DeepVeiwVesselTypePainterHelper();
      _helper.InitializeColors(this);
    }

    protected override void DrawScanPatternImage(Graphics g, Pen pen, Brush brush, PointF pt, SizeF imageSize_mm, ImageSite site)
    {
    }

    public override void DrawForWholeWellAcquisitionType(Graphics g, ScanPattern scanPattern, IEnumerable<Swell> availableSwells, bool drawTransparent, IVesselGeometryProvider geometryProvider)
    {
    }

    public override void DrawSwellLegend(Graphics g, Color labelColor, IVesselGeometryProvider geometryProvider)
    {
    }
  }
}
