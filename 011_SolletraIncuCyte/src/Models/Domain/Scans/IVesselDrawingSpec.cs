/*
 * Specifies how a scanned vessel is drawn: vessel type, image size, acquisition type, wide mode,
 * scan pattern, image site points and a millimetre image size oriented for drawing.
 * DrawScanPattern renders a given pattern onto a GDI+ Graphics from available swells, site points
 * and a painter, with an option to draw it transparent.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Scans
{
    public interface IVesselDrawingSpec
    {
        SizeF DrawingOrientedImageSize_mm { get; }
        VesselType VesselType();
        ImageSize ImageSize();
        AcquisitionType AcquisitionType();
        bool WideMode();
        ScanPattern ScanPattern();
        IEnumerable<PointF> ImageSites { get; }

        void DrawScanPattern(Graphics g,
                             ScanPattern sp, 
                             IEnumerable<Swell> availableSwells,
                             bool drawTransparent,
                             IEnumerable<PointF> imageSites,
                             VesselTypePainter painter);
    }
}
