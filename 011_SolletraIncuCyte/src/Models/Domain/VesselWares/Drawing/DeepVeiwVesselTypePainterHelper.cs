/*
 * Applies the deep-view colour scheme to a painter. Both deep-view painters call InitializeColors
 * from their constructors, so these values are set before any drawing.
 */
using Solletra.IncuCyte.Drawing;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Solletra.IncuCyte.Models.Domain.VesselWares.Drawing
{
  public class DeepVeiwVesselTypePainterHelper
  {
    public void InitializeColors(VesselTypePainter painter)
    {
      // The settings object is created first because the following lines write into it. Both
      // gradient colours are equal, so the gradient fill renders as a flat grey.
      painter.VesselBrushSettings = new GradientBrushSettings();
      painter.VesselFillType = VesselTypeFillType.Gradient;
      painter.VesselBrushSettings.ColorOne = Color.FromArgb(221, 221, 221);
      painter.VesselBrushSettings.ColorTwo = Color.FromArgb(221, 221, 221);
      painter.VesselBrushSettings.GradientMode = LinearGradientMode.Vertical;
      painter.SwellOutlineColor = SystemColors.Control;
      painter.SwellFillColor = IncuCyteConstants.DeepView.PackedModeBackgroundColor;
      painter.WellBrushColor = IncuCyteConstants.DeepView.PackedModeBackgroundColor;
      painter.ScanPatternColor = Color.FromArgb(255, 0, 159, 0);
      painter.ScanPatternOutlineColor = Color.FromArgb(255, 40, 40, 40);
    }
  }
}
