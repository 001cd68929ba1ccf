/*
 * Describes a one-well, rectangular, image-sized vessel type: CreateVesselType builds a state
 * whose single swell matches the image's millimetre size and whose outline is centered on the
 * origin, and the overrides report fixed shape, swell type and category, with sizes and area
 * derived from the stored ImageSize.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Devices.Optics.Cubes;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Diagnostics.DeepView
{
    public class CalTestVesselType : VesselType
    {
        private ImageSize _imageSize;

        public static CalTestVesselType CreateVesselType(ImageSize imageSize)
        {
            // One valid swell at (0,0) in a 1 by 1 grid with no separation, so the vessel holds
            // exactly one swell the size of the image.
            var vesselType = new ImpliedTypeVesselTypeState
            {
                ID = 0,
                ManufacturerName = "solletra",
                Available = true,
                SwellSize = imageSize.Size_mm,
                SwellSeparation = new SizeF(0, 0),
                WellShape = WellShapeTypeCode.Rectangular,
                ValidSwells =  new List<SwellState>(new[] { new SwellState(0, 0) }),
                SizeInSwells = new Size(1, 1)
            };
            RectangleF bounds = new RectangleF(new PointF(0, 0), imageSize.Size_mm);

            // Offset is minus half the size: a 2 x 1.5 mm image gets offset (-1, -0.75), matching
            // the rectangle built below.
            vesselType.Offset = new PointF(-bounds.Width / 2,-bounds.Height / 2);

            bounds.Center();

            // Rectangle centered on the origin, same size as the image; inner and outer vertices
            // come from the same rectangle, so both outlines coincide.
            RectangleF rect = new RectangleF(-bounds.Width / 2, -bounds.Height / 2, bounds.Width, bounds.Height);
            IEnumerable<PointF> innerPoints = SnMath.ToPoints(rect, 0);
            vesselType.InnerVertices = new VertexList(innerPoints);

            IEnumerable<PointF> outerPoints = SnMath.ToPoints(rect, 0);
            vesselType.OuterVertices = new VertexList(outerPoints);
            return new CalTestVesselType(imageSize, vesselType);
        }

        public CalTestVesselType(ImageSize imageSize, ImpliedTypeVesselTypeState state)
            : base(state)
        {
            _imageSize = imageSize;
        }

        public override bool IsSwellCircular
        {
            get { return false; }
        }

        public override SwellTypeCode SwellType
        {
            get { return SwellTypeCode.Sector; }
        }

        public override VesselTypeCategoryCode TypeCode
        {
            get { return VesselTypeCategoryCode.Flask; }
        }

        public override SizeF VirtualSwellGridSize
        {
            // Size in pixels, not millimetres, unlike the swell size set in the factory.
            get { return (SizeF)_imageSize.Size_pixels; }
        }

        public override VesselTypePainter CreatePainter(bool isDeepView)
        {
            return new DeepViewWellVesselTypePainter();
        }

        public override RectangleF GetWholeWellBounds_mm(Swell swell)
        {
            // Any swell gets the inner outline's bounds, the same rectangle Bounds returns.
            return InnerVertices.GetBounds();
        }

        public override float GrowthArea_mmSq()
        {
            return _imageSize.Area_mmSq.Value;
        }

        public override RectangleF Bounds
        {
            get { return InnerVertices.GetBounds(); }
        }
    }
}
