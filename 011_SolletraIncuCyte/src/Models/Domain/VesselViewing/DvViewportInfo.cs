/*
 * Mutable holder for one vessel viewport: zoom as a percent and as a factor, scroll position as
 * percentages, a minimum-zoom flag, and source and destination rectangles.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselViewing
{
    using System.Drawing;

    public class DvViewportInfo
    {
        public double ZoomPercent { get; set; }

        public SizeF ScrollPercent { get; set; }

        public bool ForceMinZoom { get; set; }

        public RectangleF VesselSourceRectangle { get; set; }

        public double Zoom { get; set; }

        public RectangleF VesselDestinationRectangle { get; set; }
    }
}
