/*
 * Geometry of a vessel drawing: offset, swell grid size, swell size, separation and bounds, outer
 * and inner vertices, and a packed-view flag. It maps a swell to a rectangle or a point,
 * constrains the bounds to a view, translates a point from one rectangle into another, and derives
 * image sites from scan rules and an images-per-well count.
 */
using Solletra.IncuCyte.Models.Domain.Scans.Rules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.VesselWares.Drawing
{
    public interface IVesselGeometryProvider
    {
        PointF Offset { get; }
        SizeF VirtualSwellGridSize { get; }
        Size SizeInSwells { get; }
        SizeF SwellSize { get; }
        SizeF SwellSeparation { get; }
        RectangleF SwellToRectangleF(Swell swell);
        bool IsSwellCircular { get; }
        PointF SwellToPointF(Swell swell);
        RectangleF SwellBounds { get; }
        VertexList OuterVertices { get; }
        VertexList InnerVertices { get; }
        RectangleF Bounds { get; }
        bool IsPackedView { get; }
        RectangleF DvBoundsConstrainedToView(RectangleF viewRect);
        PointF TranslatePoint(RectangleF from, RectangleF to, PointF fromPt);
        IEnumerable<PointF> GetImageSites(ScanImageRules Rules, int imagesPerWell);
    }
}
